/*
 * Handles print requests whose report parameters are stored with the print queue itself. Report
 * and label parameters are read from the queue's parameter rows, using the queue id and the queue
 * document id. Marking a request as printed updates that queue document. Print settings come from
 * the unit's parameters for the document type. Listing unprinted documents by unit is not
 * supported, and PDF saving is always answered as false.
 */
namespace DrateVio.Virtual.Services.FennoNia
{
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.Util.Structs.WebRPT;
    using System.Collections.Generic;

    public class DocumentoGenerico : Documento
    {

        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            // Reads the stored parameter rows for this exact queue entry, so the report gets
            // whatever names and values were saved when the entry was queued.
            List<Types.Arquivo.FilaImpressao_Parametro> lista = new BLL.Arquivo.FilaImpressao_Parametro().SelectByIDFilaImpressaoDocumento(pObject.idFilaImpresao, pObject.idFilaImpresaoDocumento);

            var retorno = new List<Param>();
            // Each stored row becomes one Param in the order the query returns them, and duplicate
            // names are kept as separate entries.
            foreach (Types.Arquivo.FilaImpressao_Parametro param in lista)
            {
                retorno.Add(new Param() { Nome = param.Nome, Value = param.Valor });
            }
            return retorno;
        }

        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            List<Types.Arquivo.FilaImpressao_Parametro> lista = new BLL.Arquivo.FilaImpressao_Parametro().SelectByIDFilaImpressaoDocumento(pObject.idFilaImpresao, pObject.idFilaImpresaoDocumento);

            IDictionary<string, object> retorno = new Dictionary<string, object>();
            foreach (Types.Arquivo.FilaImpressao_Parametro param in lista)
            {
                // Unlike geraParametros, a dictionary is built here, so two stored rows with the
                // same Nome make Add throw ArgumentException.
                retorno.Add(param.Nome, param.Valor);
            }
            return retorno;
        }

        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, System.DateTime pApartirDe)
        {
            // Generic documents come only from the print queue; no table lists them by unit.
            throw new System.NotSupportedException();
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string cnpj, int pTipoDocumento)
        {
            // The unit's parameters for the document type, as NotaFiscalSaida reads them.
            ParametroImpressao lParametro = new ParametroImpressao();
            lParametro.Convert(new BLL.Unidade_Parametro().porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento));
            return lParametro;
        }

        /// <summary>
        /// Passes the queue id, the document id and this service's cVersaoServico to the queue BLL,
        /// along with the fixed 1 and two nulls shown.
        /// </summary>
        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            // The queue entry is the generic document's only record, so it is the one marked.
            new BLL.Arquivo.FilaImpressao_Documento().MarcaDocumentoComoImpresso(pObject.idFilaImpresao, pObject.idFilaImpresaoDocumento, 1, null, null, this.cVersaoServico);
        }

        /// <summary>
        /// Always answers false for generic documents, whatever the connection.
        /// </summary>
        public override bool salvarPDF(PelvivioConnection pConexao)
        {
           return false;
        }
    }
}
