using System;

namespace DrateVio.Virtual.Services.Maintenance
{
    /// <summary>
    /// The codes the maintenance settings (EDIWS) compare with stored values. The stored ones are
    /// those the other parts write: the document types of Types.Enums.TipoDocumento, the batch
    /// situations of Types.Enums.SituacaoLote (an event's situation is written into its batch's)
    /// and the processing situations of Types.DrateVioVirtual2.Enums.SituacaoProcessamento.
    /// </summary>
    public class Enums
    {
        #region Enumeradores
        /// <summary>The document types of a batch (documentoeletronicolote_documento.tipodocumento).</summary>
        public enum enuTipoDocumento
        {
            EmissaoCte = Types.Enums.TipoDocumento.CTe,
            EmissaoNfe = Types.Enums.TipoDocumento.NFe
        }

        /// <summary>The situation of a document in a batch (documentoeletronicolote_documento.situacao).</summary>
        public enum enuDocumentoEletronicoLote_DocumentoSituacao
        {
            Autorizada = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Autorizado
        }

        /// <summary>The situation of a registered event (documentoeletronicoeventoregistrado.situacaoevento).</summary>
        public enum enuDocumentoEletronicoEvento_RegistradoSituacaoEvento
        {
            OK = Types.Enums.SituacaoLote.Concluido
        }

        /// <summary>The party whose CNPJ/CPF names a CTe's folder (setting XMLDistribuicao_PastaPorCliente_CTe).</summary>
        public enum enuXMLDistribuicao_PastaPorCliente_CTe
        {
            CNPJCPF_Remetente = 1,
            CNPJCPF_Destinatario = 2
        }

        /// <summary>The format of a service parameter (manutencao.gerenciamentoservico_parametro.formatoparametro), as QuickConfigParametro reads it.</summary>
        public enum enuFormatoCampo
        {
            Varchar = 2,
            Integer = 1,
            Boolean = 3
        }
        #endregion
    }
}
