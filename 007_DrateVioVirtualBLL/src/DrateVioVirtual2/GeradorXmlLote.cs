/*
 * Reads the stored XML of each document in the batch, for the configured document type and in
 * sequence order. It wraps their root elements in an envi<Sigla> root, with the batch number as
 * idLote, and parses the whole text into the result.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// Builds a batch's sending XML (envi&lt;NFe|CTe|MDFe&gt;) from the documents' XML stored for the
    /// batch (xmldocumentoeletronicolote_documento), in their order.
    /// </summary>
    public class GeradorXmlLote : BaseBLL
    {
        private readonly Services.DrateVioVirtual2.Configuracao configuracao;

        public GeradorXmlLote(PelvivioConnection pConexao, Services.DrateVioVirtual2.Configuracao pConfiguracao) : base(pConexao)
        {
            this.configuracao = pConfiguracao;
        }

        /// <summary>The batch's XML; ContemErros with the reason when the batch has no document XML.</summary>
        public RetornoGeracaoXml GerarXml(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            var lRetorno = new RetornoGeracaoXml(FormaGeracaoXml.ViaBllGeneratorXml);
            // Rows whose xmldocumento is null are skipped, so a batch with no XML generated yet
            // returns the error below.
            List<string> lDocumentos = this.Consultar<string>("select xmldocumento from xmldocumentoeletronicolote_documento where grupo = @grupo and empresa = @empresa " +
                "and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote and xmldocumento is not null order by sequencia",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF), Parametro("tipodocumento", (int)this.configuracao.TipoDocumento), Parametro("numerolote", pNumeroLote));
            if (lDocumentos.Count == 0)
            {
                lRetorno.ContemErros = true;
                lRetorno.MensagemErro = string.Format("Nenhum documento com XML gerado no lote {0}.", pNumeroLote);
                return lRetorno;
            }

            string lSigla = DocumentoEletronicoLote.SiglaDocumento(this.configuracao.TipoDocumento);
            var lXml = new StringBuilder();
            lXml.AppendFormat("<envi{0} xmlns=\"http://www.portalfiscal.inf.br/{1}\" versao=\"{2}\">", lSigla, lSigla.ToLower(), this.configuracao.Versao);
            lXml.AppendFormat("<idLote>{0}</idLote>", pNumeroLote);
            // Only NF-e gets indSinc, fixed at 0, which asks for asynchronous processing.
            if (lSigla == "NFe")
                lXml.Append("<indSinc>0</indSinc>");
            foreach (string lDocumento in lDocumentos)
            {
                var lDocumentoXml = new XmlDocument();
                // Reparsing each document and taking its root's OuterXml drops any XML declaration
                // in the stored text, which could not sit inside envi<Sigla>. A stored document
                // that cannot be parsed throws XmlException.
                lDocumentoXml.LoadXml(lDocumento);
                lXml.Append(lDocumentoXml.DocumentElement.OuterXml);
            }
            lXml.AppendFormat("</envi{0}>", lSigla);

            lRetorno.XmlGerado = new XmlDocument();
            // The assembled text is parsed again, so a malformed result throws instead of being
            // returned.
            lRetorno.XmlGerado.LoadXml(lXml.ToString());
            return lRetorno;
        }
    }
}
