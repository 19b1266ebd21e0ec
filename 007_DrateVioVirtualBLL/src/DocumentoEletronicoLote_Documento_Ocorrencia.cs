using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The occurrences the tax authority reported for a document of a batch (documentoeletronicolote_documento_ocorrencia). Its Sequencia comes from DAL.DocumentoEletronicoLote_Documento_Ocorrencia.GeraSequencia.
    /// </summary>
    public class DocumentoEletronicoLote_Documento_Ocorrencia : BaseBLL
    {
        #region Construtores
        public DocumentoEletronicoLote_Documento_Ocorrencia(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Writes the occurrence as a new row.</summary>
        public void Insert(Types.DocumentoEletronicoLote_Documento_Ocorrencia pOcorrencia)
        {
            this.Inserir("documentoeletronicolote_documento_ocorrencia", pOcorrencia);
        }
        #endregion
    }
}
