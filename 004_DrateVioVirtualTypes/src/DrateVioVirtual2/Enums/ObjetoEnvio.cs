/*
 * Nenhum is 0, so an ObjetoEnvio property that was never set reads as Nenhum.
 */
using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2.Enums
{
	public enum ObjetoEnvio
	{
		Lote = 1,
		Documento = 2,
		Evento = 3,
		Nenhum = 0
	}
}
