using System;

namespace DrateVio.Virtual.Types.CotacaoEletronica.Enums
{
	/// <summary>State of an electronic quotation: sent to the portal when Pendente, then Autorizado, then Fechado.</summary>
	public enum SituacaoCotacaoEletronica
	{
		Pendente = 0,
		Autorizado = 1,
		Fechado = 2
	}
}
