using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
	/// <summary>
	/// The state of a toll voucher (valepedagio.situacaointerno) that the integrations store: 4 once
	/// the administrator issued it (the state handed to the external system), 6 once cancelled (the
	/// numbers the code writes as literals), 7 once a tag purchase is confirmed (SucessoTAG1). The
	/// code gives no number for the voucher still being typed (EmDigitacao, taken as the first) nor
	/// for its trip released (Liberado, the one left between issued and cancelled).
	/// </summary>
	public enum SituacaoInterno
	{
		EmDigitacao = 1,
		Emitido = 4,
		Liberado = 5,
		Cancelado = 6,
		SucessoTAG1 = 7
	}
}
