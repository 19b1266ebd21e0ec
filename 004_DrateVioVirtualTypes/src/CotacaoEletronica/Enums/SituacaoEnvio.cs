using System;

namespace DrateVio.Virtual.Types.CotacaoEletronica.Enums
{
	/// <summary>Outcome of a call to the quotation portal.</summary>
	public enum SituacaoEnvio
	{
		Enviado = 0,
		ErroNoEnvio = 1
	}
}
