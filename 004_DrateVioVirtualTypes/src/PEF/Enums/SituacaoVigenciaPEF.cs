using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Where a freight contract's CIOT stands at its administrator after a closing (RetornoWSDrateVio.CodigoSituacaoDrateVio).</summary>
	public enum SituacaoVigenciaPEF
	{
		Gerada = 1,
		Encerrada = 2
	}
}
