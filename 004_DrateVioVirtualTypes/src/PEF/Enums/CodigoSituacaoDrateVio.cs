using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Where a freight contract stands after an administrator's answer (RetornoWSDrateVio.CodigoSituacaoDrateVio).</summary>
	public enum CodigoSituacaoDrateVio
	{
		Aberta = 1,
		Integrada = 2,
		Baixada = 3,
		Liquidada = 4,
		Cancelada = 5
	}
}
