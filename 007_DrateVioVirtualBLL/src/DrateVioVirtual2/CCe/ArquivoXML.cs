using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CCe
{
    /// <summary>
    /// XML da Carta de Correção Eletrônica da NF-e (evento 110110): a distribuição do evento com o seu
    /// retorno (procEventoNFe), montada do XML trocado com o SEFAZ nos lotes de CC-e
    /// (xmldocumentoeletronicolote).
    /// </summary>
    public partial class ArquivoXML : BaseBLL
    {
        #region Constantes
        private const string NamespaceNFe = "http://www.portalfiscal.inf.br/nfe";
        #endregion

        #region Construtores
        public ArquivoXML(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// O procEventoNFe da última Carta de Correção registrada para a NF-e do grupo, empresa, filial,
        /// unidade, diferenciador e número dados: o evento enviado no seu lote e o retEvento que o SEFAZ
        /// deu para ele; vazio quando a nota não tem carta enviada com retorno.
        /// </summary>
        public string ExportarProcCCeNFe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero)
        {
            List<Types.XmlDocumentoEletronicoLote> lLotes = this.Consultar<Types.XmlDocumentoEletronicoLote>(
                "select x.* from documentoeletronicoeventoregistrado e join xmldocumentoeletronicolote x on x.grupo = e.grupodocumento " +
                "and x.empresa = e.empresadocumento and x.uf = e.ufemissordocumento and x.numerolote = e.numerolote and x.tipodocumento = @tipodocumento " +
                "where e.grupodocumento = @grupo and e.empresadocumento = @empresa and e.filialdocumento = @filial and e.unidadedocumento = @unidade " +
                "and e.diferenciadornumerodocumento = @diferenciador and e.numerosequenciadocumento = @numero and e.idevento like 'ID110110%' " +
                "and x.xmlenvio is not null and x.xmlretornoprocessamento is not null order by e.sequenciaevento desc, e.sequencia desc",
                Parametro("tipodocumento", (int)Types.Enums.TipoDocumento.CCe), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa),
                Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("diferenciador", pDiferenciadorNumero), Parametro("numero", pNumero));

            foreach (Types.XmlDocumentoEletronicoLote lLote in lLotes)
            {
                XmlDocument lEnvio = new XmlDocument();
                lEnvio.LoadXml(lLote.XmlEnvio);
                XmlDocument lRetorno = new XmlDocument();
                lRetorno.LoadXml(lLote.XmlRetornoProcessamento);

                foreach (XmlElement lEvento in lEnvio.SelectNodes("//*[local-name()='evento'][*[local-name()='infEvento']/*[local-name()='tpEvento']='110110']"))
                {
                    string lChave = Valor(lEvento, "chNFe");
                    string lSequencia = Valor(lEvento, "nSeqEvento");
                    XmlElement lRetEvento = (XmlElement)lRetorno.SelectSingleNode(string.Format(
                        "//*[local-name()='retEvento'][*[local-name()='infEvento'][*[local-name()='chNFe']='{0}' and *[local-name()='nSeqEvento']='{1}']]", lChave, lSequencia));
                    if (lRetEvento == null)
                        continue;

                    XmlDocument lProc = new XmlDocument();
                    XmlElement lRaiz = lProc.CreateElement("procEventoNFe", NamespaceNFe);
                    lRaiz.SetAttribute("versao", lEvento.GetAttribute("versao"));
                    lProc.AppendChild(lRaiz);
                    lRaiz.AppendChild(lProc.ImportNode(lEvento, true));
                    lRaiz.AppendChild(lProc.ImportNode(lRetEvento, true));
                    return lProc.OuterXml;
                }
            }
            return string.Empty;
        }
        #endregion

        #region Métodos Privados
        /// <summary>O texto do filho pNome do infEvento de pEvento; vazio quando não há.</summary>
        private static string Valor(XmlElement pEvento, string pNome)
        {
            XmlNode lNo = pEvento.SelectSingleNode("*[local-name()='infEvento']/*[local-name()='" + pNome + "']");
            return lNo == null ? string.Empty : lNo.InnerText;
        }
        #endregion
    }
}
