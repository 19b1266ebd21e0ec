using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The code a failed administrator call leaves in RetornoWSDrateVio.CodigoSituacaoDrateVio (1, as the other error paths set it).</summary>
	public enum SituacaoRetornoDrateVio
	{
		ErroCritico = 1
	}
}
