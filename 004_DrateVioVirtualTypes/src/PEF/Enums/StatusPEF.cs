using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Where a freight contract stands after PagBem's answer (RetornoWSDrateVio.CodigoSituacaoDrateVio).</summary>
	public enum StatusPEF
	{
		CANCELADO = 5,
		ENCERRADO = 6
	}
}
