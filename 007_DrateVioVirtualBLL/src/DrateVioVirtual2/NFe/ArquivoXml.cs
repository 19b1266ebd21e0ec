using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.NFe
{
    /// <summary>
    /// XML de distribuição da NF-e: a NF-e com o seu protocolo de autorização (nfeProc) e o evento de
    /// cancelamento com o seu retorno (procEventoNFe), montados do XML trocado com o SEFAZ nos lotes
    /// (xmldocumentoeletronicolote).
    /// </summary>
    public class ArquivoXml : BaseBLL
    {
        #region Constantes
        private const string NamespaceNFe = "http://www.portalfiscal.inf.br/nfe";
        #endregion

        #region Construtores
        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// O nfeProc da NF-e pChaveAcesso: a NF-e enviada no lote mais recente que trouxe o seu protocolo
        /// (protNFe) no retorno; vazio quando nenhum lote trouxe protocolo para a chave.
        /// </summary>
        public string ExportarNFeProc(string pChaveAcesso)
        {
            List<Types.XmlDocumentoEletronicoLote> lLotes = this.Consultar<Types.XmlDocumentoEletronicoLote>(
                "select x.* from documentoeletronicolote_documento d join xmldocumentoeletronicolote x on x.grupo = d.grupo and x.empresa = d.empresa " +
                "and x.uf = d.uf and x.tipodocumento = d.tipodocumento and x.numerolote = d.numerolote " +
                "where d.chaveacesso = @chaveacesso and x.xmlenvio is not null and x.xmlretornoprocessamento is not null order by x.dtinc desc, x.numerolote desc",
                Parametro("chaveacesso", pChaveAcesso));

            foreach (Types.XmlDocumentoEletronicoLote lLote in lLotes)
            {
                XmlElement lCTe = Elemento(lLote.XmlEnvio, "//*[local-name()='NFe'][*[local-name()='infNFe'][@Id='NFe" + pChaveAcesso + "']]");
                XmlElement lProtocolo = Elemento(lLote.XmlRetornoProcessamento, "//*[local-name()='protNFe'][*[local-name()='infProt']/*[local-name()='chNFe']='" + pChaveAcesso + "']");
                if (lCTe != null && lProtocolo != null)
                    return MontarProc("nfeProc", lProtocolo.GetAttribute("versao"), lCTe, lProtocolo);
            }
            return string.Empty;
        }

        /// <summary>
        /// O procEventoNFe do cancelamento (evento 110111) da NF-e pChaveAcesso: o evento enviado e o
        /// retorno do SEFAZ do registro mais recente; vazio quando a NF-e não foi cancelada.
        /// </summary>
        public string ExportarProcEventoCancNFe(string pChaveAcesso)
        {
            List<Types.XmlDocumentoEletronicoLote> lLotes = this.Consultar<Types.XmlDocumentoEletronicoLote>(
                "select x.* from documentoeletronicoeventoregistrado e join xmldocumentoeletronicolote x on x.grupo = e.grupodocumento " +
                "and x.empresa = e.empresadocumento and x.uf = e.ufemissordocumento and x.numerolote = e.numerolote " +
                "where e.idevento like 'ID110111' || @chaveacesso || '%' and x.xmlenvio is not null and x.xmlretornoprocessamento is not null order by e.sequencia desc",
                Parametro("chaveacesso", pChaveAcesso));

            foreach (Types.XmlDocumentoEletronicoLote lLote in lLotes)
            {
                XmlElement lEvento = Elemento(lLote.XmlEnvio, "//*[local-name()='evento'][*[local-name()='infEvento']/*[local-name()='chNFe']='" + pChaveAcesso + "']");
                XmlElement lRetorno = Elemento(lLote.XmlRetornoProcessamento, "//*[local-name()='retEvento']");
                if (lEvento != null && lRetorno != null)
                    return MontarProc("procEventoNFe", lEvento.GetAttribute("versao"), lEvento, lRetorno);
            }
            return string.Empty;
        }
        #endregion

        #region Métodos Privados
        /// <summary>O primeiro elemento de pXml que pCaminho acha; null quando não há.</summary>
        private static XmlElement Elemento(string pXml, string pCaminho)
        {
            XmlDocument lXml = new XmlDocument();
            lXml.LoadXml(pXml);
            return (XmlElement)lXml.SelectSingleNode(pCaminho);
        }

        /// <summary>O elemento pRaiz (namespace da NF-e, atributo versao) com cópias de pFilhos, como texto.</summary>
        private static string MontarProc(string pRaiz, string pVersao, params XmlElement[] pFilhos)
        {
            XmlDocument lProc = new XmlDocument();
            XmlElement lRaiz = lProc.CreateElement(pRaiz, NamespaceNFe);
            lRaiz.SetAttribute("versao", pVersao);
            lProc.AppendChild(lRaiz);
            foreach (XmlElement lFilho in pFilhos)
                lRaiz.AppendChild(lProc.ImportNode(lFilho, true));
            return lProc.OuterXml;
        }
        #endregion
    }
}
