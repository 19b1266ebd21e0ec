using System;
using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using static DrateVio.Virtual.BLL.DrateVioVirtual2.XmlExtractorSefaz;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.MDe
{
    /// <summary>
    /// Os pedidos da Manifestação do Destinatário em nome de uma filial: a consulta das NF-e destinadas
    /// (consNFeDest), o download das NF-e (downloadNFe) e o registro de um evento de manifestação (envEvento).
    /// O ambiente é o dos parâmetros de MD-e da filial (EmitirManifestacaoDestinatario) e o CNPJ o da filial.
    /// </summary>
    public class ArquivoXML : BaseBLL
    {
        #region Constantes
        private const string OrgaoAmbienteNacional = "91";
        private const int MaximoChavesDownload = 10;
        #endregion

        #region Construtores
        private ArquivoXML(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>O consNFeDest de todas as NF-e destinadas à filial a partir do NSU pUltimoNSU.</summary>
        public static Types.LoteExportacaoEdi ConsultaMDe(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, string pVersao, string pUltimoNSU)
        {
            Types.LoteExportacaoEdi lLote = new Types.LoteExportacaoEdi();
            XmlElement lRaiz = Pedido(pConexao, lLote, "consNFeDest", pVersao, pGrupo, pEmpresa, pFilial, "CONSULTAR NFE DEST");
            pXml = null;
            if (lLote.ChildLog.Count > 0)
                return lLote;
            Filho(lRaiz, "indNFe", "0");
            Filho(lRaiz, "indEmi", "0");
            Filho(lRaiz, "ultNSU", string.IsNullOrEmpty(pUltimoNSU) ? "0" : pUltimoNSU);
            pXml = lRaiz.OwnerDocument.OuterXml;
            return lLote;
        }

        /// <summary>O downloadNFe das NF-e (até 10) que o usuário pUsuarioMark marcou para download e ainda não vieram.</summary>
        public static Types.LoteExportacaoEdi DownloadMDe(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, int pUsuarioMark, string pVersao)
        {
            return Download(pConexao, out pXml, pGrupo, pEmpresa, pFilial, pVersao, "usuariomarcadownload = @filtro and dtdownload is null", pUsuarioMark);
        }

        /// <summary>O downloadNFe da NF-e de sequência pSequencia.</summary>
        public static Types.LoteExportacaoEdi DownloadMDe_Sequencia(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, int pSequencia, string pVersao)
        {
            return Download(pConexao, out pXml, pGrupo, pEmpresa, pFilial, pVersao, "sequencia = @filtro", pSequencia);
        }

        /// <summary>
        /// O envEvento do evento de manifestação registrado sob pSequencia (documentoeletronicoeventoregistrado):
        /// o tipo e a chave da NF-e vêm do Id do evento, o autor é a filial do registro e o órgão o Ambiente
        /// Nacional; a Operação não Realizada (210240) leva a descrição do registro como justificativa.
        /// </summary>
        public static Types.LoteExportacaoEdi EventoMDe(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, long pSequencia, string pVersao)
        {
            Types.LoteExportacaoEdi lLote = new Types.LoteExportacaoEdi();
            Types.DocumentoEletronicoEventoRegistrado lRegistro = new DocumentoEletronicoEventoRegistrado(pConexao).Select(pSequencia);
            string lId = lRegistro.IDEvento ?? string.Empty;
            if (lId.Length != 54)
                throw new Exception(string.Format("O evento {0} não tem o Id de um evento de NF-e.", pSequencia));
            string lTipoEvento = lId.Substring(2, 6);
            XmlElement lEnvEvento = Pedido(pConexao, lLote, "envEvento", pVersao, pGrupo, pEmpresa, lRegistro.FilialDocumento ?? 0, null);
            if (lLote.ChildLog.Count > 0)
                throw new Exception(BLL.LoteExportacaoEdi.GeraMsgLote(lLote));
            string lCnpj = lEnvEvento.SelectSingleNode("*[local-name()='CNPJ']").InnerText;
            string lAmbiente = lEnvEvento.SelectSingleNode("*[local-name()='tpAmb']").InnerText;
            lEnvEvento.RemoveAll();
            lEnvEvento.SetAttribute("versao", pVersao);
            Filho(lEnvEvento, "idLote", (lRegistro.NumeroLote ?? pSequencia).ToString());

            XmlElement lEvento = Filho(lEnvEvento, "evento", null);
            lEvento.SetAttribute("versao", pVersao);
            XmlElement lInfEvento = Filho(lEvento, "infEvento", null);
            lInfEvento.SetAttribute("Id", lId);
            Filho(lInfEvento, "cOrgao", OrgaoAmbienteNacional);
            Filho(lInfEvento, "tpAmb", lAmbiente);
            Filho(lInfEvento, "CNPJ", lCnpj);
            Filho(lInfEvento, "chNFe", lId.Substring(8, 44));
            Filho(lInfEvento, "dhEvento", Generico.DataHoraServidor(pConexao).ToString("yyyy-MM-ddTHH:mm:sszzz"));
            Filho(lInfEvento, "tpEvento", lTipoEvento);
            Filho(lInfEvento, "nSeqEvento", Convert.ToInt32(lId.Substring(52, 2)).ToString());
            Filho(lInfEvento, "verEvento", pVersao);
            XmlElement lDetalhe = Filho(lInfEvento, "detEvento", null);
            lDetalhe.SetAttribute("versao", pVersao);
            Filho(lDetalhe, "descEvento", DescricaoEvento(lTipoEvento));
            if (lTipoEvento == "210240")
                Filho(lDetalhe, "xJust", (lRegistro.Descricao ?? string.Empty).Trim());

            pXml = lEnvEvento.OwnerDocument.OuterXml;
            return lLote;
        }
        #endregion

        #region Métodos Privados
        private static Types.LoteExportacaoEdi Download(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, string pVersao, string pFiltro, int pValorFiltro)
        {
            Types.LoteExportacaoEdi lLote = new Types.LoteExportacaoEdi();
            XmlElement lRaiz = Pedido(pConexao, lLote, "downloadNFe", pVersao, pGrupo, pEmpresa, pFilial, "DOWNLOAD NFE");
            pXml = null;
            List<string> lChaves;
            using (ArquivoXML lBll = new ArquivoXML(pConexao))
                lChaves = lBll.Consultar<string>("select chaveacesso from manifestacaodestinatario where grupo = @grupo and empresa = @empresa and filial = @filial and " + pFiltro +
                    " order by sequencia limit " + MaximoChavesDownload, Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("filtro", pValorFiltro));
            if (lChaves.Count == 0)
                lLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = "Nenhuma NF-e a baixar.", Complemento = null });
            if (lLote.ChildLog.Count > 0)
                return lLote;
            foreach (string lChave in lChaves)
                Filho(lRaiz, "chNFe", lChave);
            pXml = lRaiz.OwnerDocument.OuterXml;
            return lLote;
        }

        /// <summary>
        /// A raiz pRaiz (versão pVersao) com tpAmb, xServ (quando dado) e o CNPJ da filial; uma filial sem CNPJ ou
        /// sem parâmetros de MD-e vai para o log do lote.
        /// </summary>
        private static XmlElement Pedido(PelvivioConnection pConexao, Types.LoteExportacaoEdi pLote, string pRaiz, string pVersao, int pGrupo, int pEmpresa, int pFilial, string pServico)
        {
            Types.Filial lFilial = new Filial(pConexao).Select(pGrupo, pEmpresa, pFilial);
            Types.Filial_Parametro lParametro = new Filial_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial);
            if (string.IsNullOrEmpty(lFilial.Cnpj))
                pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = string.Format("A filial {0} não tem CNPJ.", pFilial), Complemento = null });
            if (lParametro.EmitirManifestacaoDestinatario != 1 && lParametro.EmitirManifestacaoDestinatario != 2)
                pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = string.Format("A filial {0} não tem o ambiente de Manifestação do Destinatário.", pFilial), Complemento = null });

            XmlDocument lXml = new XmlDocument();
            XmlElement lRaiz = lXml.CreateElement(pRaiz, NamespaceNFe);
            lRaiz.SetAttribute("versao", pVersao);
            lXml.AppendChild(lRaiz);
            Filho(lRaiz, "tpAmb", Convert.ToString(lParametro.EmitirManifestacaoDestinatario));
            if (pServico != null)
                Filho(lRaiz, "xServ", pServico);
            Filho(lRaiz, "CNPJ", lFilial.Cnpj);
            return lRaiz;
        }

        private static string DescricaoEvento(string pTipoEvento)
        {
            switch (pTipoEvento)
            {
                case "210200": return "Confirmacao da Operacao";
                case "210210": return "Ciencia da Operacao";
                case "210220": return "Desconhecimento da Operacao";
                case "210240": return "Operacao nao Realizada";
                default: throw new Exception(string.Format("O evento {0} não é de Manifestação do Destinatário.", pTipoEvento));
            }
        }

        #endregion
    }
}
