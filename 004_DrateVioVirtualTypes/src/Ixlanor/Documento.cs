using System;

namespace DrateVio.Virtual.Types.Ixlanor
{
	/// <summary>
	/// Kinds of document of a batch (documentoeletronicolote.tipodocumento) outside those of
	/// Types.Enums.TipoDocumento, numbered after them.
	/// </summary>
	public enum Documento
	{
		/// <summary>Guia Nacional de Recolhimento de Tributos Estaduais.</summary>
		GNRE = 35
	}
}
