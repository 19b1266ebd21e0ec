using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de documentoeletronicoeventoregistrado que um Select de BLL pode pedir (AddColumn).</summary>
	public enum DocumentoEletronicoEventoRegistrado
	{
		AmbienteEmissao,
		CnpjCpfCodigoEmissorDocumento,
		DiferenciadorNumeroDocumento,
		DocumentoEletronicoEvento,
		EmpresaDocumento,
		FilialDocumento,
		GrupoDocumento,
		IDEvento,
		NumeroLote,
		NumeroSequenciaDocumento,
		Sequencia,
		SequenciaEvento,
		SerieDocumento,
		TipoDocumento,
		UfEmissorDocumento,
		UnidadeDocumento
	}
}
