/*
 * Builds, signs and transmits a request to void a numbering range, then hands the reply to the
 * subclass. InutilizarDocumento and InutilizarLote turn a document, or each document of a batch,
 * into a one-number range and call InutilizarFaixa. InutilizarFaixa stores the range in
 * Parametros, checks the handlers, TagAssinar and the range, then loads the configuration. It then
 * generates the XML from Parametros and the configuration, signs and transmits it, saves both
 * files under the request Id, and lets ProcessarRetorno produce the result. Parametros is
 * overwritten on each call, so an instance works on one range at a time.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Voids unused document numbers at the authority (inutNFe, inutCTe): a range, the number of
    /// an access key, or the numbers of a batch's documents. A subclass sets the document type,
    /// services and TagAssinar and attaches Transmitir and ProcessarRetorno; Parametros holds the
    /// range being voided while ProcessarRetorno stores the answer.
    /// </summary>
    public abstract class InutilizacaoBase : ServiceBase
    {
        #region Propriedades
        /// <summary>
        /// Names the element the enveloped signature covers; InutilizarFaixa refuses to run while
        /// it is empty.
        /// </summary>
        public string TagAssinar { get; set; }
        /// <summary>
        /// Replaced as a whole by each InutilizarFaixa call, before validation, so a
        /// ProcessarRetorno handler reading it sees the range being processed.
        /// </summary>
        public ParametrosInutilizacao Parametros { get; private set; }
        #endregion

        #region Eventos
        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoInutilizacaoSefazEventArgs e);
        public event TransmitirXmlGenericoAddHandler Transmitir;
        /// <summary>
        /// Required. It receives the sent and received XML and the configuration, and may replace
        /// RetornoProcessamento, which InutilizarFaixa returns.
        /// </summary>
        public event ProcessarRetornoAddHandler ProcessarRetorno;
        #endregion

        #region Construtores
        protected InutilizacaoBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            // Starts empty so that Parametros is not null before the first range.
            this.Parametros = new ParametrosInutilizacao();
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Voids the number of the document of the access key (its year from the key's AAMM).</summary>
        public RetornoDrateVioVirtual2Simples InutilizarDocumento(string pChaveAcesso, string pJustificativa)
        {
            // The document found by key gives group, company, branch, unit, series and number; the
            // user code passed on is 0.
            Types.DocumentoEletronicoGenerico lDocumento = BLL.DocumentoEletronicoLote_Documento.DocumentoGenericoByChaveAcesso(this.Conexao, pChaveAcesso);
            if (!lDocumento.HasRow)
                return new RetornoDrateVioVirtual2Simples(false, string.Format("Documento de chave de acesso {0} não localizado.", pChaveAcesso));
            // A one-number range: first and last are both the document's own number.
            return this.InutilizarFaixa(lDocumento.Grupo, lDocumento.Empresa, lDocumento.Filial, lDocumento.Unidade, lDocumento.Serie, 0, AnoChaveAcesso(pChaveAcesso),
                lDocumento.NumeroSequencia, lDocumento.NumeroSequencia, pJustificativa);
        }

        /// <summary>Voids the number of each document of the batch, one answer a document.</summary>
        public List<RetornoDrateVioVirtual2Simples> InutilizarLote(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pJustificativa)
        {
            var lRetorno = new List<RetornoDrateVioVirtual2Simples>();
            foreach (Types.DocumentoEletronicoLote_Documento lDocumento in new BLL.DocumentoEletronicoLote_Documento(this.Conexao).SelectDocumentos(pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote))
            {
                // A missing number becomes 0, which the range check in InutilizarFaixa rejects.
                // That document then gets an error entry while the others still run. The long
                // number is narrowed to int.
                int lNumero = (int)lDocumento.NumeroSequenciaDocumento.GetValueOrDefault();
                // Without an access key the current year is used instead of the key's year.
                int lAno = string.IsNullOrEmpty(lDocumento.ChaveAcesso) ? DateTime.Now.Year : AnoChaveAcesso(lDocumento.ChaveAcesso);
                lRetorno.Add(this.InutilizarFaixa(pGrupo, pEmpresa, lDocumento.FilialDocumento.GetValueOrDefault(), lDocumento.UnidadeDocumento.GetValueOrDefault(),
                    lDocumento.SerieDocumento.GetValueOrDefault(), 0, lAno, lNumero, lNumero, pJustificativa));
            }
            return lRetorno;
        }

        /// <summary>Voids the numbers pNumeroInicial to pNumeroFinal of the series in the year pAno.</summary>
        public RetornoDrateVioVirtual2Simples InutilizarFaixa(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSerie, int pCodigoUsuario, int pAno, int pNumeroInicial, int pNumeroFinal, string pJustificativa)
        {
            // Starts as success and is handed to ProcessarRetorno through RetornoProcessamento,
            // where the final outcome is decided.
            var lRetorno = new RetornoDrateVioVirtual2Simples { Sucesso = true };
            this.Parametros = new ParametrosInutilizacao
            {
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, Serie = pSerie, CodigoUsuario = pCodigoUsuario,
                Ano = pAno, NumeroInicial = pNumeroInicial, NumeroFinal = pNumeroFinal, Justificativa = pJustificativa
            };

            // Every missing prerequisite and a bad range are collected so that one return lists
            // all problems. For example, 5 to 3 or a start of 0 is refused, while 5 to 5 voids one
            // number.
            var lErros = new StringBuilder();
            if (this.Transmitir == null)
                lErros.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            if (this.ProcessarRetorno == null)
                lErros.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");
            if (string.IsNullOrEmpty(this.TagAssinar))
                lErros.AppendLine("A Propriedade \"TagAssinar\" precisa ser informado.");
            if (pNumeroInicial <= 0 || pNumeroFinal < pNumeroInicial)
                lErros.AppendLine(string.Format("Faixa de numeração {0} a {1} inválida.", pNumeroInicial, pNumeroFinal));
            if (lErros.Length > 0)
                return new RetornoDrateVioVirtual2Simples(false, lErros.ToString());

            try
            {
                // Loaded before the XML is generated, because the Id and body take the state code,
                // CNPJ, version and environment from it.
                this.Configuracao.Carregar(this.TipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, this.ServicoEnvio);
            }
            catch (Exception ex)
            {
                lRetorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                return lRetorno;
            }

            XmlDocument lXmlEnvio;
            XmlDocument lXmlResposta;
            string lId;
            try
            {
                // Generation, signing and transmission share one try, so a failure in any of them
                // ends with the same transmission message and nothing is saved.
                lXmlEnvio = this.GerarXmlInutilizacao(out lId);
                var lCertificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);
                using (var lAssinatura = new AssinaturaDigital())
                    lXmlEnvio = lAssinatura.AssinaDocumento(lCertificado, this.TagAssinar, lXmlEnvio, TipoAssinatura.Envelopada);
                lXmlResposta = this.ValidarTransmitir(this.Transmitir, lCertificado, lXmlEnvio);
            }
            catch (Exception ex)
            {
                lRetorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return lRetorno;
            }

            // Both files are named from the Id: the request gets the suffix -ped-inu.xml and the
            // reply -inu.xml.
            using (var lArquivos = new BLL.DrateVioVirtual2.FileSystem(pGrupo, pEmpresa))
            {
                lArquivos.Save(this.ServicoEnvio, lId + "-ped-inu.xml", lXmlEnvio);
                lArquivos.Save(this.ServicoRetorno, lId + "-inu.xml", lXmlResposta);
            }

            var lProcessar = new ProcessarRetornoInutilizacaoSefazEventArgs(lXmlEnvio, lXmlResposta, this.Configuracao) { RetornoProcessamento = lRetorno };
            // The handler was checked above. It may replace RetornoProcessamento, and whatever it
            // leaves there is what the caller gets.
            this.ProcessarRetorno(lProcessar);
            return lProcessar.RetornoProcessamento;
        }
        #endregion

        #region Métodos Privados
        /// <summary>The year of an access key: its characters 3 and 4 (AA of AAMM).</summary>
        private static int AnoChaveAcesso(string pChaveAcesso)
        {
            // Indexes 2 and 3 hold the year's last two digits, so "07" gives 2000 + 7. A key
            // shorter than four characters throws ArgumentOutOfRangeException, and non-digits
            // throw FormatException.
            return 2000 + Convert.ToInt32(pChaveAcesso.Substring(2, 2));
        }

        /// <summary>
        /// inut&lt;NFe|CTe&gt; with infInut Id "ID" + cUF + AA + CNPJ + model + series (3) + first and
        /// last number (9 each), in the configured version and environment.
        /// </summary>
        private XmlDocument GerarXmlInutilizacao(out string pId)
        {
            // NF-e gets model 55 and nNF tags; every other type gets model 57 and nCT tags.
            string lSigla = BLL.DocumentoEletronicoLote.SiglaDocumento(this.TipoDocumento);
            string lModelo = lSigla == "NFe" ? "55" : "57";
            string lTagNumero = lSigla == "NFe" ? "nNF" : "nCT";
            // Only the year's last two digits are sent; a year ending in 7 gives "07".
            string lAno = (this.Parametros.Ano % 100).ToString("00");
            // For example, cUF 35, year digits "07", model 55, series 1 and numbers 10 to 12 give
            // ID3507, then the CNPJ, then 55001000000010000000012. The CNPJ is inserted as
            // configured, without padding.
            pId = string.Format("ID{0:00}{1}{2}{3}{4:000}{5:000000000}{6:000000000}", this.Configuracao.CodigoIBGEEstado, lAno, this.Configuracao.CnpjEmissor, lModelo,
                this.Parametros.Serie, this.Parametros.NumeroInicial, this.Parametros.NumeroFinal);

            var lXml = new StringBuilder();
            // The root is inutNFe or inutCTe, in the namespace named by the lowercase sigla and
            // with the configured layout version.
            lXml.AppendFormat("<inut{0} xmlns=\"http://www.portalfiscal.inf.br/{1}\" versao=\"{2}\">", lSigla, lSigla.ToLower(), this.Configuracao.Versao);
            lXml.AppendFormat("<infInut Id=\"{0}\">", pId);
            lXml.AppendFormat("<tpAmb>{0}</tpAmb><xServ>INUTILIZAR</xServ><cUF>{1}</cUF><ano>{2}</ano>", (int)this.Configuracao.AmbienteEmissao, this.Configuracao.CodigoIBGEEstado, lAno);
            lXml.AppendFormat("<CNPJ>{0}</CNPJ><mod>{1}</mod><serie>{2}</serie>", this.Configuracao.CnpjEmissor, lModelo, this.Parametros.Serie);
            lXml.AppendFormat("<{0}Ini>{1}</{0}Ini><{0}Fin>{2}</{0}Fin>", lTagNumero, this.Parametros.NumeroInicial, this.Parametros.NumeroFinal);
            // The justification is escaped because it is free text placed inside the markup. The
            // root is closed with the same sigla it was opened with.
            lXml.AppendFormat("<xJust>{0}</xJust></infInut></inut{1}>", SecurityElement.Escape(this.Parametros.Justificativa), lSigla);

            var lDocumento = new XmlDocument();
            // Parsing the built string gives the document the signer and the transmitter take.
            // Malformed markup throws here, inside the try in InutilizarFaixa.
            lDocumento.LoadXml(lXml.ToString());
            return lDocumento;
        }
        #endregion

        #region Classes
        /// <summary>The range being voided and who asked for it.</summary>
        public class ParametrosInutilizacao
        {
            public int Grupo { get; set; }
            public int Empresa { get; set; }
            public int Filial { get; set; }
            public int Unidade { get; set; }
            public int Serie { get; set; }
            /// <summary>
            /// 0 when the range comes from InutilizarDocumento or InutilizarLote.
            /// </summary>
            public int CodigoUsuario { get; set; }
            public int Ano { get; set; }
            public int NumeroInicial { get; set; }
            public int NumeroFinal { get; set; }
            public string Justificativa { get; set; }
        }
        #endregion
    }
}
