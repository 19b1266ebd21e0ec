using System;
using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using static DrateVio.Virtual.BLL.DrateVioVirtual2.XmlExtractorSefaz;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CCe
{
    /// <summary>
    /// XML da Carta de Correção Eletrônica da NF-e (evento 110110): o pedido de registro dos eventos de
    /// um lote (envEvento) e a distribuição do evento com o seu retorno (procEventoNFe), montada do XML
    /// trocado com o SEFAZ nos lotes de CC-e (xmldocumentoeletronicolote).
    /// </summary>
    public class ArquivoXML : BaseBLL
    {
        #region Constantes
        private const string TipoEventoCCe = "110110";
        private const string CondicaoUso = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 " +
            "e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: " +
            "I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; " +
            "II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";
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

        /// <summary>
        /// O envEvento das Cartas de Correção registradas no lote pNumeroLote (documentoeletronicoeventoregistrado),
        /// em pXml: um evento por registro, com o órgão e o CNPJ tirados da chave da NF-e, o ambiente do
        /// registro e a correção (descricao, de 15 a 1000 caracteres). Um lote sem eventos, uma chave que não
        /// tem 44 dígitos ou uma correção fora do tamanho vão para o log do lote, e pXml fica null.
        /// </summary>
        public static Types.LoteExportacaoEdi EnvCCe(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pVersao)
        {
            Types.LoteExportacaoEdi lLote = new Types.LoteExportacaoEdi();
            pXml = null;

            List<Types.DocumentoEletronicoEventoRegistrado> lEventos;
            DateTime lAgora;
            using (ArquivoXML lBll = new ArquivoXML(pConexao))
            {
                lEventos = lBll.Consultar<Types.DocumentoEletronicoEventoRegistrado>(
                    "select * from documentoeletronicoeventoregistrado where grupodocumento = @grupo and empresadocumento = @empresa and ufemissordocumento = @uf " +
                    "and numerolote = @numerolote order by sequencia", Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF), Parametro("numerolote", pNumeroLote));
                lAgora = Generico.DataHoraServidor(pConexao);
            }
            if (lEventos.Count == 0)
                lLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = "Nenhuma Carta de Correção registrada no lote " + pNumeroLote + ".", Complemento = null });

            XmlDocument lXml = new XmlDocument();
            XmlElement lEnvEvento = lXml.CreateElement("envEvento", NamespaceNFe);
            lEnvEvento.SetAttribute("versao", pVersao);
            lXml.AppendChild(lEnvEvento);
            Filho(lEnvEvento, "idLote", pNumeroLote.ToString());

            foreach (Types.DocumentoEletronicoEventoRegistrado lRegistro in lEventos)
            {
                string lChave = DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(lRegistro.IDEvento) ?? string.Empty;
                string lCorrecao = (lRegistro.Descricao ?? string.Empty).Trim();
                if (lChave.Length != 44)
                    lLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = "Evento sem chave de acesso da NF-e.", Complemento = lRegistro.IDEvento });
                if (lCorrecao.Length < 15 || lCorrecao.Length > 1000)
                    lLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = "A correção deve ter de 15 a 1000 caracteres.", Complemento = lRegistro.IDEvento });
                if (lLote.ChildLog.Count > 0)
                    continue;

                XmlElement lEvento = Filho(lEnvEvento, "evento", null);
                lEvento.SetAttribute("versao", pVersao);
                XmlElement lInfEvento = Filho(lEvento, "infEvento", null);
                lInfEvento.SetAttribute("Id", "ID" + TipoEventoCCe + lChave + lRegistro.SequenciaEvento.ToString("00"));
                Filho(lInfEvento, "cOrgao", lChave.Substring(0, 2));
                Filho(lInfEvento, "tpAmb", ((int)lRegistro.AmbienteEmissao).ToString());
                Filho(lInfEvento, "CNPJ", lChave.Substring(6, 14));
                Filho(lInfEvento, "chNFe", lChave);
                Filho(lInfEvento, "dhEvento", lAgora.ToString("yyyy-MM-ddTHH:mm:sszzz"));
                Filho(lInfEvento, "tpEvento", TipoEventoCCe);
                Filho(lInfEvento, "nSeqEvento", lRegistro.SequenciaEvento.ToString());
                Filho(lInfEvento, "verEvento", pVersao);
                XmlElement lDetalhe = Filho(lInfEvento, "detEvento", null);
                lDetalhe.SetAttribute("versao", pVersao);
                Filho(lDetalhe, "descEvento", "Carta de Correcao");
                Filho(lDetalhe, "xCorrecao", lCorrecao);
                Filho(lDetalhe, "xCondUso", CondicaoUso);
            }

            if (lLote.ChildLog.Count == 0)
                pXml = lXml.OuterXml;
            return lLote;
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
