using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>
	/// Where a freight contract stands after an administrator's operation (RetornoWSDrateVio.CodigoSituacaoDrateVio):
	/// the values of CodigoSituacaoDrateVio and StatusPEF; an error is below zero, so that callers that
	/// apply only a situation of zero or more leave the record as it was.
	/// </summary>
	public enum SituacaoDrateVioFretePagamento
	{
		Erro = -1,
		Aberta = 1,
		Cancelada = 5,
		Encerrada = 6
	}
}
