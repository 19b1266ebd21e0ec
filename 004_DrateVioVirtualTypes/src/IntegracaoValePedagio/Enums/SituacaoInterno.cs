using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
	/// <summary>
	/// The state of a toll voucher (valepedagio.situacaointerno) that the integrations store: 4 once
	/// the administrator issued it (the state handed to the external system), 6 once cancelled.
	/// </summary>
	public enum SituacaoInterno
	{
		Emitido = 4,
		Liberado = 5,
		Cancelado = 6
	}
}
