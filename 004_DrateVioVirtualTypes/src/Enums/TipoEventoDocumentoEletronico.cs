/*
 * Electronic document event kinds: ICMS document cancellation 1, bank event 2.
 */
using System;

namespace DrateVio.Virtual.Types.Enums
{
	public enum TipoEventoDocumentoEletronico
	{
		CancelamentoDocumentoICMS = 1,
		EventoBanco = 2
	}
}
