using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The code a freight payment call answers with when the administrator could not be reached or answered nothing known (RetornoWSDrateVio.CodigoSituacaoDrateVio).</summary>
	public enum CodigoRetornoWSDrateVio
	{
		ErroDesconhecido = 0
	}
}
