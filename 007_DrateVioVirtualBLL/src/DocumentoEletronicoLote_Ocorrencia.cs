using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The occurrences the tax authority reported for a batch (documentoeletronicolote_ocorrencia). Its Sequencia comes from DAL.DocumentoEletronicoLote_Ocorrencia.GeraSequencia.
    /// </summary>
    public class DocumentoEletronicoLote_Ocorrencia : BaseBLL
    {
        #region Construtores
        public DocumentoEletronicoLote_Ocorrencia(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Writes the occurrence as a new row.</summary>
        public void Insert(Types.DocumentoEletronicoLote_Ocorrencia pOcorrencia)
        {
            this.Inserir("documentoeletronicolote_ocorrencia", pOcorrencia);
        }
        #endregion
    }
}
