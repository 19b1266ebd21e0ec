using System;

namespace DrateVio.Virtual.Types.Enums.PEF
{
	/// <summary>The state an administrator call leaves in RetornoWSDrateVio.CodigoSituacaoDrateVio when the application fails (1, as the other error paths set it).</summary>
	public enum Status_XP15
	{
		Falha_Aplicação = 1
	}
}
