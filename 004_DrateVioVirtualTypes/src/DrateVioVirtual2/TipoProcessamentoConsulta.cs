using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	/// <summary>
	/// What a situation query records of the answer (flags): the document, its cancellation, its
	/// events, or all of them (Completo, or the three together). Nenhum records nothing; it has its
	/// own bit, so no other value carries it.
	/// </summary>
	[Flags]
	public enum TipoProcessamentoConsulta
	{
		Cancelamento = 1,
		Documento = 2,
		Eventos = 4,
		Completo = 8,
		Nenhum = 16
	}
}
