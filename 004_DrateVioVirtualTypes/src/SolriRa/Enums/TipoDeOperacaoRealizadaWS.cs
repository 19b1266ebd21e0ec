using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// What a call to the platform did with a driver's or vehicle's registration: looked it up
	/// (Verificar) or sent it (Cadastrar).
	/// </summary>
	public enum TipoDeOperacaoRealizadaWS
	{
		Verificar = 1,
		Cadastrar = 2
	}
}
