/*
 * How a document is processed at SEFAZ: asynchronous 1, batch 2, online 3.
 */
using System;

namespace DrateVio.Virtual.Types.Enums
{
	public enum TipoProcessamentoSEFAZ
	{
		Assincrono = 1,
		Lote = 2,
		Online = 3
	}
}
