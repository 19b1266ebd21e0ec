using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// XML de distribuição de um documento (NF-e, CT-e): o documento com o seu protocolo de autorização
    /// (nfeProc, cteProc) e o evento de cancelamento com o seu retorno (procEventoNFe, procEventoCTe),
    /// montados do XML trocado com o SEFAZ nos lotes (xmldocumentoeletronicolote).
    /// </summary>
    public abstract class ArquivoXmlProc : BaseBLL
    {
        #region Atributos
        private readonly string sigla;
        private readonly string infDocumento;
        private readonly string sufixoEvento;
        #endregion

        #region Construtores
        /// <param name="pSigla">A sigla do documento no leiaute: "NFe" ou "CTe".</param>
        /// <param name="pInfDocumento">O elemento que leva o Id do documento: "infNFe" ou "infCte".</param>
        /// <param name="pSufixoEvento">O sufixo de evento e retEvento: "" na NF-e, "CTe" no CT-e.</param>
        protected ArquivoXmlProc(PelvivioConnection pConexao, string pSigla, string pInfDocumento, string pSufixoEvento) : base(pConexao)
        {
            this.sigla = pSigla;
            this.infDocumento = pInfDocumento;
            this.sufixoEvento = pSufixoEvento;
        }
        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// O proc do documento pChaveAcesso: o documento enviado no lote mais recente que trouxe o seu
        /// protocolo no retorno; vazio quando nenhum lote trouxe protocolo para a chave.
        /// </summary>
        protected string ExportarProc(string pChaveAcesso)
        {
            List<Types.XmlDocumentoEletronicoLote> lLotes = this.Consultar<Types.XmlDocumentoEletronicoLote>(
                "select x.* from documentoeletronicolote_documento d join xmldocumentoeletronicolote x on x.grupo = d.grupo and x.empresa = d.empresa " +
                "and x.uf = d.uf and x.tipodocumento = d.tipodocumento and x.numerolote = d.numerolote " +
                "where d.chaveacesso = @chaveacesso and x.xmlenvio is not null and x.xmlretornoprocessamento is not null order by x.dtinc desc, x.numerolote desc",
                Parametro("chaveacesso", pChaveAcesso));

            foreach (Types.XmlDocumentoEletronicoLote lLote in lLotes)
            {
                XmlElement lDocumento = Elemento(lLote.XmlEnvio, "//*[local-name()='" + this.sigla + "'][*[local-name()='" + this.infDocumento + "'][@Id='" + this.sigla + pChaveAcesso + "']]");
                XmlElement lProtocolo = Elemento(lLote.XmlRetornoProcessamento, "//*[local-name()='prot" + this.sigla + "'][*[local-name()='infProt']/*[local-name()='ch" + this.sigla + "']='" + pChaveAcesso + "']");
                if (lDocumento != null && lProtocolo != null)
                    return this.MontarProc(this.sigla.ToLower() + "Proc", lProtocolo.GetAttribute("versao"), lDocumento, lProtocolo);
            }
            return string.Empty;
        }

        /// <summary>
        /// O procEvento do cancelamento (evento 110111) do documento pChaveAcesso: o evento enviado e o
        /// retorno do SEFAZ do registro mais recente, num lote ou direto (xmldocumentoeletronicocancelamento);
        /// vazio quando o documento não foi cancelado.
        /// </summary>
        protected string ExportarProcEventoCanc(string pChaveAcesso)
        {
            List<Types.XmlDocumentoEletronicoLote> lLotes = this.Consultar<Types.XmlDocumentoEletronicoLote>(
                "select x.xmlenvio, x.xmlretornoprocessamento, e.sequencia from documentoeletronicoeventoregistrado e join xmldocumentoeletronicolote x on x.grupo = e.grupodocumento " +
                "and x.empresa = e.empresadocumento and x.uf = e.ufemissordocumento and x.numerolote = e.numerolote " +
                "where e.idevento like 'ID110111' || @chaveacesso || '%' and x.xmlenvio is not null and x.xmlretornoprocessamento is not null " +
                "union all select c.xmlenvio, c.xmlretorno, e.sequencia from documentoeletronicoeventoregistrado e join xmldocumentoeletronicocancelamento c on c.idevento = @chaveacesso " +
                "where e.idevento like 'ID110111' || @chaveacesso || '%' and c.xmlenvio is not null and c.xmlretorno is not null order by 3 desc",
                Parametro("chaveacesso", pChaveAcesso));

            foreach (Types.XmlDocumentoEletronicoLote lLote in lLotes)
            {
                XmlElement lEvento = Elemento(lLote.XmlEnvio, "//*[local-name()='evento" + this.sufixoEvento + "'][*[local-name()='infEvento']/*[local-name()='ch" + this.sigla + "']='" + pChaveAcesso + "']");
                XmlElement lRetorno = Elemento(lLote.XmlRetornoProcessamento, "//*[local-name()='retEvento" + this.sufixoEvento + "']");
                if (lEvento != null && lRetorno != null)
                    return this.MontarProc("procEvento" + this.sigla, lEvento.GetAttribute("versao"), lEvento, lRetorno);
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

        /// <summary>O elemento pRaiz (namespace do documento, atributo versao) com cópias de pFilhos, como texto.</summary>
        private string MontarProc(string pRaiz, string pVersao, params XmlElement[] pFilhos)
        {
            XmlDocument lProc = new XmlDocument();
            XmlElement lRaiz = lProc.CreateElement(pRaiz, "http://www.portalfiscal.inf.br/" + this.sigla.ToLower());
            lRaiz.SetAttribute("versao", pVersao);
            lProc.AppendChild(lRaiz);
            foreach (XmlElement lFilho in pFilhos)
                lRaiz.AppendChild(lProc.ImportNode(lFilho, true));
            return lProc.OuterXml;
        }
        #endregion
    }
}
