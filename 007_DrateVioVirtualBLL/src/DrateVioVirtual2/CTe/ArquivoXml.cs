using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CTe
{
    /// <summary>
    /// XML de distribuição do CT-e: o CT-e com o seu protocolo de autorização (cteProc) e o evento de
    /// cancelamento com o seu retorno (procEventoCTe), montados do XML trocado com o SEFAZ nos lotes
    /// (xmldocumentoeletronicolote).
    /// </summary>
    public class ArquivoXml : BaseBLL
    {
        #region Constantes
        private const string NamespaceCTe = "http://www.portalfiscal.inf.br/cte";
        #endregion

        #region Construtores
        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// O cteProc do CT-e pChaveAcesso: o CT-e enviado no lote mais recente que trouxe o seu protocolo
        /// (protCTe) no retorno; vazio quando nenhum lote trouxe protocolo para a chave.
        /// </summary>
        public string ExportarCTeProc(string pChaveAcesso)
        {
            List<Types.XmlDocumentoEletronicoLote> lLotes = this.Consultar<Types.XmlDocumentoEletronicoLote>(
                "select x.* from documentoeletronicolote_documento d join xmldocumentoeletronicolote x on x.grupo = d.grupo and x.empresa = d.empresa " +
                "and x.uf = d.uf and x.tipodocumento = d.tipodocumento and x.numerolote = d.numerolote " +
                "where d.chaveacesso = @chaveacesso and x.xmlenvio is not null and x.xmlretornoprocessamento is not null order by x.dtinc desc, x.numerolote desc",
                Parametro("chaveacesso", pChaveAcesso));

            foreach (Types.XmlDocumentoEletronicoLote lLote in lLotes)
            {
                XmlElement lCTe = Elemento(lLote.XmlEnvio, "//*[local-name()='CTe'][*[local-name()='infCte'][@Id='CTe" + pChaveAcesso + "']]");
                XmlElement lProtocolo = Elemento(lLote.XmlRetornoProcessamento, "//*[local-name()='protCTe'][*[local-name()='infProt']/*[local-name()='chCTe']='" + pChaveAcesso + "']");
                if (lCTe != null && lProtocolo != null)
                    return MontarProc("cteProc", lProtocolo.GetAttribute("versao"), lCTe, lProtocolo);
            }
            return string.Empty;
        }

        /// <summary>
        /// O procEventoCTe do cancelamento (evento 110111) do CT-e pChaveAcesso: o evento enviado e o
        /// retorno do SEFAZ do registro mais recente; vazio quando o CT-e não foi cancelado.
        /// </summary>
        public string ExportarProcEventoCancCTE(string pChaveAcesso)
        {
            List<Types.XmlDocumentoEletronicoLote> lLotes = this.Consultar<Types.XmlDocumentoEletronicoLote>(
                "select x.* from documentoeletronicoeventoregistrado e join xmldocumentoeletronicolote x on x.grupo = e.grupodocumento " +
                "and x.empresa = e.empresadocumento and x.uf = e.ufemissordocumento and x.numerolote = e.numerolote " +
                "where e.idevento like 'ID110111' || @chaveacesso || '%' and x.xmlenvio is not null and x.xmlretornoprocessamento is not null order by e.sequencia desc",
                Parametro("chaveacesso", pChaveAcesso));

            foreach (Types.XmlDocumentoEletronicoLote lLote in lLotes)
            {
                XmlElement lEvento = Elemento(lLote.XmlEnvio, "//*[local-name()='eventoCTe'][*[local-name()='infEvento']/*[local-name()='chCTe']='" + pChaveAcesso + "']");
                XmlElement lRetorno = Elemento(lLote.XmlRetornoProcessamento, "//*[local-name()='retEventoCTe']");
                if (lEvento != null && lRetorno != null)
                    return MontarProc("procEventoCTe", lEvento.GetAttribute("versao"), lEvento, lRetorno);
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

        /// <summary>O elemento pRaiz (namespace do CT-e, atributo versao) com cópias de pFilhos, como texto.</summary>
        private static string MontarProc(string pRaiz, string pVersao, params XmlElement[] pFilhos)
        {
            XmlDocument lProc = new XmlDocument();
            XmlElement lRaiz = lProc.CreateElement(pRaiz, NamespaceCTe);
            lRaiz.SetAttribute("versao", pVersao);
            lProc.AppendChild(lRaiz);
            foreach (XmlElement lFilho in pFilhos)
                lRaiz.AppendChild(lProc.ImportNode(lFilho, true));
            return lProc.OuterXml;
        }
        #endregion
    }
}
