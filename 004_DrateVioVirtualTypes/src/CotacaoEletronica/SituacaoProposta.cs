using System;

namespace DrateVio.Virtual.Types.CotacaoEletronica
{
	/// <summary>State of a supplier's proposal to a quotation.</summary>
	public enum SituacaoProposta
	{
		AguardandoAnalise = 0,
		Aprovada = 1,
		Entregue = 2
	}
}
