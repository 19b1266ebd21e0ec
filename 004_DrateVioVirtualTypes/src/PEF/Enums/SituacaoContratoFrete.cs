using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Where a freight contract stands at e-frete, as EFrete3 reports it in RetornoWSDrateVio.CodigoSituacaoDrateVio:
	/// waiting for integration (no CIOT or a failed call), open, closed (closing protocol) or cancelled (cancelling protocol).</summary>
	public enum SituacaoContratoFrete
	{
		ESperarIntegracao = 0,
		Aberta = 1,
		Encerrada = 2,
		Cancelada = 3
	}
}
