using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using static DrateVio.Virtual.BLL.DrateVioVirtual2.XmlExtractorSefaz;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.MDe
{
    /// <summary>
    /// Os retornos do SEFAZ à Manifestação do Destinatário: a consulta das NF-e destinadas (retConsNFeDest),
    /// gravada em manifestacaodestinatario, e o download das NF-e (retDownloadNFe), cujo XML vai para
    /// xmldocumentoeletronico.
    /// </summary>
    public class Retorno : BaseBLL
    {
        #region Constantes
        private const int NenhumDocumento = 137;
        private const int DocumentosLocalizados = 138;
        private const int DownloadProcessado = 139;
        private const int DownloadDisponivel = 140;
        private const int OrigemSefaz = 3;
        #endregion

        #region Construtores
        public Retorno(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Propriedades
        /// <summary>Se o SEFAZ tem mais NF-e a informar (indCont 1) depois da última consulta processada.</summary>
        public bool indicadorContinuacao { get; private set; }

        /// <summary>O último NSU que a última consulta processada informou, de onde a próxima continua.</summary>
        public string ultNSU { get; private set; }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Grava cada NF-e informada (resNFe e resCanc, pela chave: NSU, emitente, emissão, valor, situação da NF-e e
        /// da manifestação) e guarda indCont e ultNSU. Sucesso quando o SEFAZ respondeu com ou sem documentos
        /// (cStat 138 ou 137); senão a consulta não continua.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ProcessarRetconsNFeDest(int pGrupo, int pEmpresa, int pFilial, int pUnidade, XmlDocument pXmlResposta, string pVersao)
        {
            XmlElement lRaiz = Raiz(pXmlResposta, "retConsNFeDest");
            int lStatus = Convert.ToInt32(Valor(lRaiz, "cStat"));
            string lDescricao = lStatus + " - " + Valor(lRaiz, "xMotivo");
            this.indicadorContinuacao = false;
            this.ultNSU = Valor(lRaiz, "ultNSU");
            if (lStatus != DocumentosLocalizados && lStatus != NenhumDocumento)
                return new RetornoDrateVioVirtual2Simples(false, lDescricao);

            this.indicadorContinuacao = Valor(lRaiz, "indCont") == "1";
            int lQuantidade = 0;
            foreach (XmlElement lResumo in lRaiz.SelectNodes("*[local-name()='ret']/*[local-name()='resNFe' or local-name()='resCanc']"))
            {
                string lDocumento = Valor(lResumo, "CNPJ");
                this.Executar("insert into manifestacaodestinatario (grupo, empresa, filial, chaveacesso, nsu, cnpjcpfemitente, nomeemitente, inscricaoestadualemitente, dtemissao, " +
                              "tiponf, valornf, situacaonfe, situacaomanifestacao) values (@grupo, @empresa, @filial, @chave, @nsu, @emitente, @nome, @ie, @emissao, @tiponf, @valor, @sitnfe, @sitconf) " +
                              "on conflict (grupo, empresa, filial, chaveacesso) do update set nsu = excluded.nsu, situacaonfe = excluded.situacaonfe, " +
                              "situacaomanifestacao = coalesce(excluded.situacaomanifestacao, manifestacaodestinatario.situacaomanifestacao)",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("chave", Valor(lResumo, "chNFe")),
                    Parametro("nsu", Convert.ToInt64(lResumo.GetAttribute("NSU"))), Parametro("emitente", lDocumento.Length > 0 ? lDocumento : Valor(lResumo, "CPF")),
                    Parametro("nome", Valor(lResumo, "xNome")), Parametro("ie", Valor(lResumo, "IE")), Parametro("emissao", Data(Valor(lResumo, "dEmi"))),
                    Parametro("tiponf", Numero(Valor(lResumo, "tpNF"))), Parametro("valor", Valor(lResumo, "vNF").Length > 0 ? (object)decimal.Parse(Valor(lResumo, "vNF"), CultureInfo.InvariantCulture) : null),
                    Parametro("sitnfe", Numero(Valor(lResumo, "cSitNFe"))), Parametro("sitconf", Numero(Valor(lResumo, "cSitConf"))));
                lQuantidade++;
            }
            return new RetornoDrateVioVirtual2Simples(true, string.Format("{0} ({1} NF-e)", lDescricao, lQuantidade));
        }

        /// <summary>
        /// Grava o XML de cada NF-e disponibilizada (retNFe com cStat 140) e marca a sua linha como baixada. Sucesso
        /// quando o pedido foi processado (cStat 139) e ao menos uma NF-e veio; a descrição lista o retorno de cada chave.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ProcessarRetDownloadNFe(int pGrupo, int pEmpresa, int pFilial, XmlDocument pXmlResposta, string pVersao)
        {
            XmlElement lRaiz = Raiz(pXmlResposta, "retDownloadNFe");
            int lStatus = Convert.ToInt32(Valor(lRaiz, "cStat"));
            string lDescricao = lStatus + " - " + Valor(lRaiz, "xMotivo");
            if (lStatus != DownloadProcessado)
                return new RetornoDrateVioVirtual2Simples(false, lDescricao);

            List<string> lMensagens = new List<string>();
            bool lBaixou = false;
            foreach (XmlElement lRetNFe in lRaiz.SelectNodes("*[local-name()='retNFe']"))
            {
                string lChave = Valor(lRetNFe, "chNFe");
                int lStatusNFe = Convert.ToInt32(Valor(lRetNFe, "cStat"));
                lMensagens.Add(lChave + ": " + lStatusNFe + " - " + Valor(lRetNFe, "xMotivo"));
                XmlNode lProc = lRetNFe.SelectSingleNode("*[local-name()='procNFe']/*");
                if (lStatusNFe != DownloadDisponivel || lProc == null)
                    continue;

                Util.ArquivoTexto lArquivo = new Util.ArquivoTexto() { Nome = lChave + "-procNFe.xml", Conteudo = lProc.OuterXml };
                Types.XmlDocumentoEletronico lImportado = new Types.XmlDocumentoEletronico();
                if (XmlDocumentoEletronico.ImportaXmlDocumentoEletronicoSEFAZ(this.Conexao, pGrupo, pEmpresa, pFilial, lArquivo, ref lImportado, OrigemSefaz) > 0)
                {
                    this.Executar("update manifestacaodestinatario set dtdownload = localtimestamp where grupo = @grupo and empresa = @empresa and filial = @filial and chaveacesso = @chave",
                        Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("chave", lChave));
                    lBaixou = true;
                }
            }
            return new RetornoDrateVioVirtual2Simples(lBaixou, lDescricao + Environment.NewLine + string.Join(Environment.NewLine, lMensagens.ToArray()));
        }

        /// <summary>O retorno ao envio de um lote de eventos de manifestação (retEnvEvento), gravado como o da CC-e (ver CCe.Retorno) sob o tipo NFeMDe.</summary>
        public RetornoDrateVioVirtual2 RecepcaoEvento(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao)
        {
            using (CCe.Retorno lRetorno = new CCe.Retorno(this.Conexao))
                return lRetorno.ProcessarRetEnvEvento(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta, Types.Enums.TipoDocumento.NFeMDe);
        }
        #endregion

        #region Métodos Privados
        private static XmlElement Raiz(XmlDocument pXml, string pNome)
        {
            XmlElement lRaiz = (XmlElement)pXml.SelectSingleNode("//*[local-name()='" + pNome + "']");
            if (lRaiz == null)
                throw new XmlException("O retorno do SEFAZ não contém o elemento " + pNome + ".");
            return lRaiz;
        }

        private static object Numero(string pTexto)
        {
            return pTexto.Length > 0 ? (object)Convert.ToInt32(pTexto) : null;
        }

        private static object Data(string pTexto)
        {
            return pTexto.Length > 0 ? (object)DateTime.ParseExact(pTexto.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture) : null;
        }
        #endregion
    }
}
