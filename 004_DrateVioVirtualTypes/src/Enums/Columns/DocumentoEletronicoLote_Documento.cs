using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de documentoeletronicolote_documento que um Select de BLL pode pedir (AddColumn).</summary>
	public enum DocumentoEletronicoLote_Documento
	{
		ChaveAcesso,
		Empresa,
		Grupo,
		NumeroLote,
		NumeroSequenciaDocumento,
		TipoDocumento,
		TipoProcessamento,
		Uf
	}
}
