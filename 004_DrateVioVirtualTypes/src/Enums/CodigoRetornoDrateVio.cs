using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// The code an integration hands back (CodigoSituacaoDrateVio) when it failed: the
	/// administrator's answer could not be had or read, or any other error (99, as the exchanges
	/// stored with an error).
	/// </summary>
	public enum CodigoRetornoDrateVio
	{
		ErroRetornoWS = 98,
		ErroGenerico = 99
	}
}
