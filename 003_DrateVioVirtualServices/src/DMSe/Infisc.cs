/*
 * Runs DMS-e lot exchanges with a city tax web service: sending a lot, querying its status,
 * querying its rejection report, and requesting its payment guide. Each public method follows the
 * same chain. It loads the configuration into the shared configuracao field, has DMSe100 build the
 * request XML, and sends it through a ServicosService proxy that authenticates with a client
 * certificate. It then stores the request and reply with GravaXMLEnvioRetorno and parses the reply
 * into a RetornoWSDMSe, in some branches also saving the lot situation. The Transmitir methods
 * read configuracao, so it must be loaded before they run, and a sent lot that is accepted chains
 * straight into the rejection-report query.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types.DMSe.XML.v100.retornoXml;
using System.Xml;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DMSe.Enums;
using DrateVio.Virtual.Types.DMSe;
using System.Text.RegularExpressions;
using DrateVio.Virtual.Types.IxlaNor;
using DrateVio.Virtual.BLL.DMSe;
using DrateVio.Virtual.Types.DMSe.XML.v100.envioXML;
using DrateVio.Virtual.BLL.DMSe.v100;
using DrateVio.Virtual.Services.WS.INFISC.DMSe;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace DrateVio.Virtual.Services.DMSe {
    /// <summary>
    /// Classe que processa informações do Infisc
    /// </summary>
    public class Infisc {

        #region Atributos

        /// <summary>
        /// Database connection passed to every BLL call and used by the outer catch blocks for
        /// logging. The constructor sets it once.
        /// </summary>
        PelvivioConnection conexao;
        /// <summary>
        /// Holds the certificate serial and web service URL for the current group, company and lot,
        /// and all operations of this instance share it. The Transmitir methods read it, so a null
        /// value makes them throw.
        /// </summary>
        Configuracao configuracao;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Construtor do serviço do DMSe INFISC
        /// </summary>
        /// <param name="pConexao">Conexão ativa</param>
        public Infisc(PelvivioConnection pConexao) {
            // The configuration is not loaded here. Each public operation loads it with the lot
            // keys it receives.
            this.conexao = pConexao;
        }

        #region Operaçao de Consulta de Critica de DMSe

        /// <summary>
        /// Método que envia a solicitação de consulta de critcia de DMS-e (XML) para a prefeitura
        /// </summary>
        /// <param name="pGrupo">Grupo da empresa</param>
        /// <param name="pEmpresa">Codigo Empresa</param>
        /// <param name="pUf">UF Empresa</param>
        public RetornoWSDMSe ConsultarCriticaDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) {

            // Created first with the lot keys, so every early return and the outer catch still
            // hand back a result that names the lot.
            RetornoWSDMSe lRetorno = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            XmlDocument xmlEnvio = new XmlDocument();

            try {
                string lRetornoxml, retornoWS;

                try {
                    // Loaded only while still null, unlike the other operations, which reload it
                    // on every call. This lets the call chained from EnviarDMSe reuse the
                    // configuration just set. It also means a reused instance keeps whatever
                    // configuration an earlier operation left.
                    if (this.configuracao == null)
                        this.configuracao = DrateVio.Virtual.BLL.DMSe.DMSe.ObterConfiguracao(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                } catch (Exception ex) {
                    // Each part falls back to an empty string, so the log format below never
                    // receives null.
                    string strMessage = ex.Message == null ? string.Empty : ex.Message.ToString();
                    string strInnerException = ex.InnerException == null ? string.Empty : ex.InnerException.ToString();
                    string strStackTrace = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

                    // The caller gets only the short message. The full text, with inner exception
                    // and stack trace, goes to the log.
                    string saidaErroLog = string.Format("{0}", strMessage);
                    string LogErroLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);

                    LogProvider.LogAtual.AddMensagem(LogErroLog, TipoMensagemLog.Erro);

                    // A configuration failure ends the operation as Inconsistente before any
                    // request is built or sent.
                    lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                    lRetorno.Mensagem = saidaErroLog;
                    return lRetorno;
                }

                try {
                    // Builds the request from the lot's stored data and parses it into xmlEnvio. A
                    // generation failure and malformed XML both land in the catch below.
                    lRetornoxml = new DrateVio.Virtual.BLL.DMSe.v100.DMSe100(conexao).GerarXmlConsultarCriticaLote(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                    xmlEnvio.LoadXml(lRetornoxml);
                } catch (Exception ex) {
                    string strMessage = ex.Message == null ? string.Empty : ex.Message.ToString();
                    string strInnerException = ex.InnerException == null ? string.Empty : ex.InnerException.ToString();
                    string strStackTrace = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

                    string saidaErroLog = string.Format("{0}", strMessage);
                    string LogErroLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);

                    LogProvider.LogAtual.AddMensagem(LogErroLog, TipoMensagemLog.Erro);

                    lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                    lRetorno.Mensagem = saidaErroLog;
                    return lRetorno;
                }

                // Certificate lookup or network errors thrown here skip storing and parsing and go
                // to the outer catch.
                retornoWS = this.TransmitirConsultaCriticaDMSe(xmlEnvio);

                // Stores the exchange before the reply is parsed, so request and reply are kept
                // even when parsing later throws. Storage errors are logged inside
                // GravaXMLEnvioRetorno and never stop this flow.
                this.GravaXMLEnvioRetorno(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, lRetornoxml, retornoWS, Operacao.Consulta);
                // Replaces the prepared result with the one the processor builds from the same lot
                // keys.
                lRetorno = this.ProcessarRetornoConsultaCriticaDMSe(retornoWS, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

            } catch (Exception ex) {
                // Catches anything the inner blocks do not, such as transmission or parsing
                // failures. The result keeps the lot keys set at the start, and the error is
                // logged through the connection rather than LogProvider.
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                lRetorno.Mensagem = ex.Message;
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return lRetorno;
        }

        /// <summary>
        /// Efetua a transmissao para a prefeitura da solicitação de consulta de critica de DMS-e
        /// </summary>
        private string TransmitirConsultaCriticaDMSe(XmlDocument pXml) {

            string lensaioxml = "";
            
            // The proxy method takes a string, so the parsed document is serialised back to text.
            lensaioxml = pXml.OuterXml;

            // The proxy is disposed as soon as the call returns.
            using (ServicosService ws = new ServicosService()) {
                // Looks up the client certificate by the serial stored in the configuration.
                ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.configuracao.SerialCertificadoDigital));
                // ServicePointManager.SecurityProtocol is a process-wide static setting, so this
                // forces TLS 1.2 for every later connection the process opens, not just this
                // proxy. It must be set before the call below opens the connection.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ws.Url = this.configuracao.UrlWebService;

                // Returns the raw reply unparsed, for ProcessarRetornoConsultaCriticaDMSe to clean
                // and read.
                return ws.obterCriticaLoteDms(lensaioxml);
            }
        }

        /// <summary>
        /// Processa o retorno da consulta de critica do lote de DMS-e na prefeitura
        /// </summary>
        private RetornoWSDMSe ProcessarRetornoConsultaCriticaDMSe(string pXml, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) {
            RetornoWSDMSe lRetorno = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

            string lRetornoXml = pXml;

            // Each <mot> body has '<' and '>' stripped and '&' escaped as &amp; so that free text
            // from the city service can be parsed as XML. An existing "&amp;" also becomes
            // "&amp;amp;", so the message shown later keeps a literal "&amp;".
            Regex tagRegex = new Regex(@"<mot>(?<motgroup>.*?)</mot>");

            // Example: the body of "<mot>valor < 10 & outro</mot>" becomes "valor  10 &amp;
            // outro". The regex's "." does not match line breaks, so a body that spans lines is
            // not matched and stays as it is.
            foreach (Match u in tagRegex.Matches(lRetornoXml)) {

                string valueXml = u.Groups["motgroup"].Value.Replace("<", "").Replace(">", "").Replace(@"&", "&amp;");

                // An empty search text would make Replace throw, and this check skips it. Bodies
                // made only of angle brackets also become empty and are left unchanged.
                if (valueXml!="")
                    lRetornoXml = lRetornoXml.Replace(u.Groups["motgroup"].Value, valueXml);
            }
                            
            // A reply that is still not well-formed after cleaning throws here and ends in the
            // caller's outer catch.
            retornoCriticaLoteDms lret = retornoCriticaLoteDms.Deserialize(lRetornoXml);
            

            // The status is compared in upper case, so the service's casing does not matter. Only
            // these two texts change the stored situation.
            if (lret.sit.ToUpper() == "PROCESSADO COM REJEICAO") {

                string lmens = "";
                int i = 1;

                // Builds one line per service entry. Documents 10 and 11 give "Documento: 10 x:
                // a", then "\n", then "Documento: 11 y: b". The counter keeps a newline from
                // starting the text.
                foreach (ServicoTomado s in lret.ServicosTomados.ServicoTomado){ 

                    string linha = i > 1 ? "\n" : "";

                    lmens = lmens + linha + "Documento: " + s.documento + " " + s.sit + ": " + s.mot;

                    i++;
                }

                // Saves DocumentosInconsistentes with the joined text, so the stored situation
                // matches what is returned.
                DrateVio.Virtual.BLL.DMSe.DMSe.ProcessaSituacaoDmse(this.conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, SituacaoLoteDmse.DocumentosInconsistentes, 0, lmens);
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.DocumentosInconsistentes;
                lRetorno.Mensagem = lmens;
                           
            } else if (lret.sit.ToUpper() == "PROCESSADO COM SUCESSO") {
                // Success is stored with the text "Autorizado", while the caller receives "Lote
                // processado".
                DrateVio.Virtual.BLL.DMSe.DMSe.ProcessaSituacaoDmse(this.conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, SituacaoLoteDmse.Autorizado, 0, "Autorizado");
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Autorizado;
                lRetorno.Mensagem = "Lote processado";
            }
            else {

                // Any other status text is returned as Pendente with the raw status and nothing is
                // stored, so the query can be repeated.
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Pendente;
                lRetorno.Mensagem = lret.sit;
            }
            return lRetorno;
        }

        #endregion

        #region Operaçao de Consulta de DMSe

        /// <summary>
        /// Consulta a situaçao do lote de DMS-e na prefeitura
        /// </summary>
        /// <param name="pGrupo">Grupo da empresa</param>
        /// <param name="pEmpresa">Codigo Empresa</param>
        /// <param name="pUf">UF Empresa</param>
        public RetornoWSDMSe ConsultarDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, int pNumerolote) {
            // pNumerolote is an int here and widens to long for the helpers that take long.
            RetornoWSDMSe lRetorno = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            XmlDocument xmlEnvio = new XmlDocument();

            try {
                string lensaio, retornoWS;

                try {
                    // Reloaded on every call, replacing whatever an earlier operation left in
                    // configuracao.
                    this.configuracao = DrateVio.Virtual.BLL.DMSe.DMSe.ObterConfiguracao(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                } catch (Exception ex) {
                    string strMessage = ex.Message == null ? string.Empty : ex.Message.ToString();
                    string strInnerException = ex.InnerException == null ? string.Empty : ex.InnerException.ToString();
                    string strStackTrace = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

                    string saidaErroLog = string.Format("{0}", strMessage);
                    string LogErroLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);

                    LogProvider.LogAtual.AddMensagem(LogErroLog, TipoMensagemLog.Erro);

                    lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                    lRetorno.Mensagem = saidaErroLog;
                    return lRetorno;
                }

                try {
                    // Builds the status-query request for the lot.
                    lensaio = new DrateVio.Virtual.BLL.DMSe.v100.DMSe100(conexao).GerarXmlConsultaLote(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                    xmlEnvio.LoadXml(lensaio);
                } catch (Exception ex) {
                    string strMessage = ex.Message == null ? string.Empty : ex.Message.ToString();
                    string strInnerException = ex.InnerException == null ? string.Empty : ex.InnerException.ToString();
                    string strStackTrace = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

                    string saidaErroLog = string.Format("{0}", strMessage);
                    string LogErroLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);

                    LogProvider.LogAtual.AddMensagem(LogErroLog, TipoMensagemLog.Erro);

                    lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                    lRetorno.Mensagem = saidaErroLog;
                    return lRetorno;
                }

                retornoWS = this.TransmitirConsultaDMSe(xmlEnvio);

                // Stored under Operacao.Consulta, the same operation tag the rejection-report
                // query uses.
                this.GravaXMLEnvioRetorno(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, lensaio, retornoWS, Operacao.Consulta);
                lRetorno = this.ProcessarRetornoConsultaDMSe(retornoWS, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

            } catch (Exception ex) {
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                lRetorno.Mensagem = ex.Message;
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return lRetorno;
        }

        /// <summary>
        /// Efetua a transmissao para a prefeitura da solicitao de consulta de DMS-e
        /// </summary>
        private string TransmitirConsultaDMSe(XmlDocument pXml) {
            string lensaioxml = "";

            lensaioxml = pXml.OuterXml;

            using (ServicosService ws = new ServicosService()) {
                // Same certificate, TLS setting and URL handling as TransmitirConsultaCriticaDMSe,
                // including the process-wide protocol change.
                ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.configuracao.SerialCertificadoDigital));
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ws.Url = this.configuracao.UrlWebService;

                // Returns the raw status reply for ProcessarRetornoConsultaDMSe.
                return ws.obterStatusLoteDms(lensaioxml);

            }
        }
        /// <summary>
        /// Processa o retorno da consulta de DMS-e e retorna o lote em questao
        /// </summary>
        private RetornoWSDMSe ProcessarRetornoConsultaDMSe(string pXml, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) {

            // Built without the lot keys, unlike the caller's first result, so the returned object
            // carries no group, company or lot.
            RetornoWSDMSe lRetorno = new RetornoWSDMSe();

            retornoStatusLoteDms lret = retornoStatusLoteDms.Deserialize(pXml);

            // Only code 200 triggers an action: its reason text is saved as
            // DocumentosInconsistentes and returned.
            if (lret.sit == 200) {
                DrateVio.Virtual.BLL.DMSe.DMSe.ProcessaSituacaoDmse(this.conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, SituacaoLoteDmse.DocumentosInconsistentes, 0, lret.mot);
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.DocumentosInconsistentes;
                lRetorno.Mensagem = lret.mot;
                return lRetorno;
            }

            // Every other code is reported as still processing and nothing is stored. A code of
            // 100, for example, lands here.
            lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.AguardandoProcessamento;
            lRetorno.Mensagem = "Lote em processamento";
            return lRetorno;



        }

        #endregion
        #region Operacao de Envio de Lote de DMSe

        /// <summary>
        /// Efetua o envio de um lote de DMS-e para a prefeitura
        /// </summary>
        /// <returns>objeto do tipo RetornoWSDMSe</returns>
        public RetornoWSDMSe EnviarDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) {
            RetornoWSDMSe lRetorno = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            XmlDocument xmlEnvio = new XmlDocument();

            try {
                // Unlike the other operations, a configuration failure here has no catch of its
                // own. The outer catch reports it through the connection log.
                this.configuracao = DrateVio.Virtual.BLL.DMSe.DMSe.ObterConfiguracao(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                string lensaio, retornoWS;

                try {
                    // Builds the lot submission XML.
                    lensaio = new DrateVio.Virtual.BLL.DMSe.v100.DMSe100(conexao).GerarXmlEnvioLote(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                    xmlEnvio.LoadXml(lensaio);
                } catch (Exception ex) {
                    string strMessage = ex.Message == null ? string.Empty : ex.Message.ToString();
                    string strInnerException = ex.InnerException == null ? string.Empty : ex.InnerException.ToString();
                    string strStackTrace = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

                    string saidaErroLog = string.Format("{0}", strMessage);
                    string LogErroLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);

                    LogProvider.LogAtual.AddMensagem(LogErroLog, TipoMensagemLog.Erro);

                    lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                    lRetorno.Mensagem = saidaErroLog;
                    return lRetorno;
                }

                retornoWS = this.TransmitirEnvioDMSe(xmlEnvio);
                
                // Stored under Operacao.EnvioLote before the confirmation is examined.
                this.GravaXMLEnvioRetorno(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, lensaio, retornoWS, Operacao.EnvioLote);

                // When the lot is accepted, this result comes from the chained rejection-report
                // query, so its situation reflects that query rather than the send itself.
                lRetorno = this.ProcessarRetornoDMSe(retornoWS, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);                
            } catch (Exception ex) {
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                lRetorno.Mensagem = ex.Message;
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return lRetorno;
        }

        /// <summary>
        /// Transmite para a prefeitura o lote de DMS-e
        /// </summary>
        private string TransmitirEnvioDMSe(XmlDocument pXml) {
            string lensaioxml = "";

            lensaioxml = pXml.OuterXml;
            

            using (ServicosService ws = new ServicosService()) {
                // Same certificate, TLS setting and URL handling as the other Transmitir methods.
                ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.configuracao.SerialCertificadoDigital));
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ws.Url = this.configuracao.UrlWebService;

                // Sends the lot and returns the raw confirmation reply.
                return ws.enviarLoteDms(lensaioxml);
            }

        }

        /// <summary>
        /// Processa o retorno do envio de DMS-e
        /// </summary>
        /// <returns>RetornoWSDMSe</returns>
        private RetornoWSDMSe ProcessarRetornoDMSe(string pXml, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) {
            RetornoWSDMSe lRetorno = new RetornoWSDMSe();

            // The confirmation carries accepted and rejected lots, and only the accepted lot
            // number decides the branch.
            confirmaLoteDms lret = confirmaLoteDms.Deserialize(pXml);

            if (!string.IsNullOrEmpty(lret.lotesAceitos.lote.numeroLote)) {
                // Saves AguardandoProcessamento with the protocol returned by the service. If no
                // protocol is returned, Value throws and the caller's outer catch reports
                // Inconsistente.
                DrateVio.Virtual.BLL.DMSe.DMSe.ProcessaSituacaoDmse(this.conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, SituacaoLoteDmse.AguardandoProcessamento, lret.lotesAceitos.lote.protocolo.Value, "");
                // Asks for the rejection report straight away. configuracao is already set, so
                // ConsultarCriticaDMSe does not reload it. If the status text matches neither
                // processed value, the result is Pendente.
                lRetorno = this.ConsultarCriticaDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            } else {
                // With no accepted lot number, the rejection reason is returned as Inconsistente
                // and nothing is stored.
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                lRetorno.Mensagem = lret.lotesRejeitados.lote.motivo;
            }

            return lRetorno;
        }

        #endregion

        #region Metodo que Grava XMl envio e Retorno do DMSe
        /// <summary>
        /// Saves the request and reply XML against the DMS declaration behind the lot. The lot
        /// document selected with the lot keys and 1 supplies the group, company, branch and
        /// sequence that identify the declaration.
        /// </summary>
        private void GravaXMLEnvioRetorno(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, string pXmlEnvio, string pXmlRetorno, Operacao pOperacao) {

            // Any failure here is logged and swallowed, so a storage problem never stops the
            // caller from processing the reply. This includes a missing document or a null branch
            // or sequence read through Value.
            try {

                // Both BLL objects are disposed by their using blocks once the declaration is
                // saved.
                using (DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento documento = new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(conexao)) {
                    DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento _doumento = documento.Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, 1);

                    using (DrateVio.Virtual.BLL.DmsDeclaracao _DMS = new DrateVio.Virtual.BLL.DmsDeclaracao(conexao)) {

                        DrateVio.Virtual.Types.IxlaNor.DmsDeclaracao _dms = _DMS.Select(_doumento.Grupo, _doumento.Empresa, _doumento.FilialDocumento.Value, _doumento.NumeroSequenciaDocumento.Value);

                        DrateVio.Virtual.BLL.DMSe.DMSe.GravaXmlDeclaracao(_dms.Grupo, _dms.Empresa, _dms.Filial, _dms.Sequencia, pXmlEnvio, pXmlRetorno, pOperacao, null);
                    }
                }

            } catch (Exception ex) {

                string strMessage = ex.Message == null ? string.Empty : ex.Message.ToString();
                string strInnerException = ex.InnerException == null ? string.Empty : ex.InnerException.ToString();
                string strStackTrace = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

                string LogErroLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);

                // The error is only logged. There is no short message because nothing is returned.
                LogProvider.LogAtual.AddMensagem(LogErroLog, TipoMensagemLog.Erro);
            }       
        }
#endregion

        #region Operaçao Solicitação da Guia de DMSe

        /// <summary>
        /// Solicita a guia de DMSe a prefeitura
        /// </summary>
        public RetornoWSDMSe SolicitarGuiaDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, int pNumerolote) {
            // Takes the same int lot number as ConsultarDMSe.
            RetornoWSDMSe lRetorno = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            XmlDocument xmlEnvio = new XmlDocument();

            try {
                string lensaio, retornoWS;

                try {
                    // Reloaded on every call.
                    this.configuracao = DrateVio.Virtual.BLL.DMSe.DMSe.ObterConfiguracao(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                } catch (Exception ex) {
                    string strMessage = ex.Message == null ? string.Empty : ex.Message.ToString();
                    string strInnerException = ex.InnerException == null ? string.Empty : ex.InnerException.ToString();
                    string strStackTrace = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

                    string saidaErroLog = string.Format("{0}", strMessage);
                    string LogErroLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);

                    LogProvider.LogAtual.AddMensagem(LogErroLog, TipoMensagemLog.Erro);

                    lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                    lRetorno.Mensagem = saidaErroLog;
                    return lRetorno;
                }

                try {
                    // Builds the guide request XML for the lot.
                    lensaio = new DrateVio.Virtual.BLL.DMSe.v100.DMSe100(conexao).GerarXmlSolicitacaoGuia(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                    xmlEnvio.LoadXml(lensaio);
                } catch (Exception ex) {
                    string strMessage = ex.Message == null ? string.Empty : ex.Message.ToString();
                    string strInnerException = ex.InnerException == null ? string.Empty : ex.InnerException.ToString();
                    string strStackTrace = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

                    string saidaErroLog = string.Format("{0}", strMessage);
                    string LogErroLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);

                    LogProvider.LogAtual.AddMensagem(LogErroLog, TipoMensagemLog.Erro);

                    lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                    lRetorno.Mensagem = saidaErroLog;
                    return lRetorno;
                }

                retornoWS = this.TransmitirSolicitacaoGuiaDMSe(xmlEnvio);

                // Stored under Operacao.SolicitacaoGuia.
                this.GravaXMLEnvioRetorno(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, lensaio, retornoWS, Operacao.SolicitacaoGuia);

                lRetorno = this.ProcessarRetornoSolicitacaoGuiaDMSe(retornoWS, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            } catch (Exception ex) {
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Inconsistente;
                lRetorno.Mensagem = ex.Message;
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return lRetorno;
        }

        /// <summary>
        /// Efetua a transmissao para a prefeitura da solicitao de guia de DMS-e
        /// </summary>
        private string TransmitirSolicitacaoGuiaDMSe(XmlDocument pXml) {
            string lensaioxml = "";
            
             lensaioxml = pXml.OuterXml;

            using (ServicosService ws = new ServicosService()) {
                // Same certificate, TLS setting and URL handling as the other Transmitir methods.
                ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.configuracao.SerialCertificadoDigital));
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                ws.Url = this.configuracao.UrlWebService;

                // Returns the raw guide reply.
                string l = ws.pedidoGuia(lensaioxml); 

                return l;
            }
        }

        /// <summary>
        /// Processa o retorno da solicitao da Guia de DMS-e
        /// </summary>
        /// <returns>RetornoWSDMSe</returns>
        private RetornoWSDMSe ProcessarRetornoSolicitacaoGuiaDMSe(string pXml, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, int pNumerolote) {
            RetornoWSDMSe lRetorno = new RetornoWSDMSe();
            

            retornoGuia lret = retornoGuia.Deserialize(pXml);

            // Only code 100 counts as a delivered guide. Neither branch stores a lot situation;
            // only the guide file is saved.
            if (lret.sit == 100) {
                // The guide arrives as Base64 text. Invalid Base64 throws FormatException, which
                // SolicitarGuiaDMSe's outer catch reports as Inconsistente.
                byte[] arquivoimg = Convert.FromBase64String(lret.guia);

                // Stores the decoded bytes for the lot.
                DrateVio.Virtual.BLL.DMSe.DMSe.SalvarGuiaDmse(this.conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, arquivoimg);


                // Reported as Autorizado, with the service's reason text as the message.
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.Autorizado;
                lRetorno.Mensagem = lret.mot;
            } else {
                // Any other code is reported as DocumentosInconsistentes with the reason text, and
                // nothing is stored.
                lRetorno.SituacaoLoteDmse = SituacaoLoteDmse.DocumentosInconsistentes;
                lRetorno.Mensagem = lret.mot;
            }

            return lRetorno;
        }

        #endregion

        #endregion
    }
}
