using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de documentoeletronicolote que um Select de BLL pode pedir (AddColumn).</summary>
	public enum DocumentoEletronicoLote
	{
		AmbienteEmissao,
		CodigoSituacaoDocumentoTransmitido,
		DtInc,
		Filial,
		NumeroReciboEntrega,
		NumeroSequenciaDocumento,
		ServicoVirtualContingencia,
		Situacao,
		Unidade
	}
}
