/*
 * Builds, signs and sends a lot of tax declarations of taken services to a SOAP web service, then
 * queries the service for the lot's review result and records each outcome. EnviarDMSTe loads the
 * configuration and turns the lot's declaration and entries into a request. It serializes the
 * request, signs it with the configured certificate, deserializes it and transmits it. It stores
 * the sent and returned XML, then reads the reply. When the reply accepts the lot, it saves the
 * protocol and calls ConsultarCriticaDMSTe, which runs the same stages for the review query. Both
 * paths share the connection and the cached configuration, and report every failure through a
 * returned RetornoWSDMSe rather than by throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.Services;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.OpenAccess;
using OpenAccess = DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DMSe;
using DrateVio.Virtual.Types.DMSe.Enums;
using DrateVio.Virtual.Util;
using Types = DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL.DMSe;
using System.Text.RegularExpressions;
using System.Net;
using System.Xml;
using DrateVio.Virtual.Util.Helpers;
using System.Security.Cryptography;
using BLL = DrateVio.Virtual.BLL;
using DrateVio.Virtual.Services.WS.INFISC.DMSTE;
using DrateVio.Helpers.Extensions;

namespace DrateVio.Virtual.Services.DMSe
{
    /// <summary>
    /// Holds one database connection and a configuration loaded on first use, so one instance
    /// serves the send and the review query of the same lot.
    /// </summary>
    public class Infisc400
    {
        /// <summary>
        /// Used for every database read, for status updates and for the connection log; it is set
        /// once in the constructor.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Holds the certificate serial and service URL that signing and transmission read, so it
        /// must be loaded before AssinarXML or either Transmitir method runs. EnviarDMSTe always
        /// reloads it, while ConsultarCriticaDMSTe loads it only when it is still null and
        /// otherwise reuses whatever an earlier call left here.
        /// </summary>
        private Configuracao configuracao;

        /// <summary>
        /// Runs five stages in order: configuration, request building, signing, transmission and
        /// reply processing. Each stage has its own handler, which logs the full exception and
        /// returns at once with ClienteException and only the exception's message. Storing the
        /// exchanged XML sits between transmission and reply processing and cannot stop the flow.
        /// </summary>
        public RetornoWSDMSe ConsultarCriticaDMSTe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            // Created up front with the lot's keys, so an early failure still returns an object
            // that identifies the lot.
            RetornoWSDMSe oRetornoDMSe = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            obterCriticaLoteDmsRequest oObterCriticaLoteDmsRequestWS = null;
            string sXmlEnvio = null;
            string sXmlRetorno = null;

            try
            {
                try
                {
                    // When called from ProcessarRetornoDMSe the send has just loaded the
                    // configuration, so this lookup is skipped and the same certificate and URL
                    // are reused.
                    if (configuracao == null)
                    {
                        configuracao = BLL.DMSe.DMSe.ObterConfiguracao(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                    }
                }
                catch (Exception ex)
                {
                    // Null parts become empty strings, so the long log text always has all three
                    // sections: message, inner exception and stack trace.
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    // The caller sees only the short message; the inner exception and the stack
                    // trace go to the log alone.
                    oRetornoDMSe.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    oRetornoDMSe.Mensagem = sMensagemErroShort;

                    return oRetornoDMSe;
                }

                // The request carries the protocol and the sender's CNPJ read from the lot's
                // declaration; a missing document or declaration fails here.
                try
                {
                    oObterCriticaLoteDmsRequestWS = GerarConsultaCriticaLote(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    oRetornoDMSe.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    oRetornoDMSe.Mensagem = sMensagemErroShort;

                    return oRetornoDMSe;
                }

                try
                {
                    // Signing works on XML, so the request is serialized, the pedidoCriticaLoteDms
                    // element is signed, and the signed document is turned back into the request
                    // object that is transmitted.
                    var oXml = Serializacao.Serialize(oObterCriticaLoteDmsRequestWS);
                    oXml = AssinarXML(oXml, "pedidoCriticaLoteDms", TipoAssinatura.EnvelopadaParaBaixo);
                    oObterCriticaLoteDmsRequestWS = Serializacao.DeSerialize<obterCriticaLoteDmsRequest>(oXml);

                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    oRetornoDMSe.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    oRetornoDMSe.Mensagem = sMensagemErroShort;

                    return oRetornoDMSe;
                }

                try
                {
                    // Returns the raw reply string; network, certificate and SOAP faults surface
                    // here as exceptions.
                    sXmlRetorno = TransmitirDMSTeObterCriticaLote(oObterCriticaLoteDmsRequestWS);
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    oRetornoDMSe.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    oRetornoDMSe.Mensagem = sMensagemErroShort;

                    return oRetornoDMSe;
                }

                try
                {
                    // Serialized again only so that the stored copy is what was actually sent; if
                    // this fails, sXmlEnvio stays null and is stored that way.
                    sXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(oObterCriticaLoteDmsRequestWS).OuterXml;
                }
                catch (Exception ex) { }

                // Runs even when the reply is empty, because the reply is examined only after
                // this; failures are logged inside and never reach here.
                GravaXMLEnvioRetorno(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, sXmlEnvio, sXmlRetorno, Types.DMSe.Enums.Operacao.ObterCriticas);

                try
                {
                   // Replaces the pre-built result, so the returned object is the one built by the
                   // reply parser.
                   oRetornoDMSe = ProcessarRetornoConsultaCriticaDMSe(sXmlRetorno, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    oRetornoDMSe.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    oRetornoDMSe.Mensagem = sMensagemErroShort;

                    return oRetornoDMSe;
                }
            }
            catch (Exception ex)
            {
                // Anything that escapes the staged handlers ends here; the failure is written to
                // the connection log instead of LogProvider.
                if (ex.Message != null)
                    ex.Message.ToString();

                if (ex.InnerException != null)
                    ex.InnerException.ToString();

                if (ex.StackTrace != null)
                    ex.StackTrace.ToString();

                oRetornoDMSe.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                oRetornoDMSe.Mensagem = ex.Message;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Excessao);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Excessao);
            }

            return oRetornoDMSe;
        }

        /// <summary>
        /// Processa o retorno da ConsultarCriticaLote DMS-e
        /// </summary>
        /// <param name="pRetornoWS">xml de retorno do webservice</param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUf"></param>
        /// <param name="pTipodocumento"></param>
        /// <param name="pNumerolote"></param>
        /// <returns></returns>
        private RetornoWSDMSe ProcessarRetornoConsultaCriticaDMSe(string pRetornoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            // Starts with no state or message set; the "EM PROCESSAMENTO" branch below returns it
            // unchanged.
            var retorno = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

            // Se não tiver retornado nada, gera erro.
            if (string.IsNullOrEmpty(pRetornoWS))
            {
                retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: Não foi possível obter o retorno.";
            }
            else
            {
                var xmlRetorno = pRetornoWS;
                // The pattern has no Singleline option, so a mot body that spans a line break is
                // not matched and goes to the deserializer unchanged.
                Regex regex = new Regex("<mot>(?<motgroup>.*?)</mot>");
                // Each match body loses its angle brackets and has its ampersands escaped before
                // deserializing. For example, "<mot>Valor <x> & y</mot>" has the body "Valor <x> &
                // y", which becomes "Valor x &amp; y".
                foreach (Match item in regex.Matches(pRetornoWS))
                {
                    // A body that already holds an entity such as "&amp;" becomes "&amp;amp;",
                    // which still parses but changes the displayed text.
                    var mensagemCorrigida = item.Groups["motgroup"].Value.Replace("<", "")
                        .Replace(">", "")
                        .Replace("&", "&amp;");

                    // A body that is empty after stripping, such as "<>", is left alone. The
                    // replacement is a plain string Replace on the whole document, so it rewrites
                    // every place that same text appears, not only inside this mot element.
                    if (mensagemCorrigida != "")
                        xmlRetorno = xmlRetorno.Replace(item.Groups["motgroup"].Value, mensagemCorrigida);
                }

                // Parses into the v400 review-reply type; malformed XML throws, and
                // ConsultarCriticaDMSTe reports that as ClienteException.
                Types.DMSe.XML.v400.retornoXml.retornoCriticaLoteDms objRetorno = Types.DMSe.XML.v400.retornoXml.retornoCriticaLoteDms.Deserialize(xmlRetorno);


                // Matching is case-insensitive through ToUpper, so "Processado com Rejeicao" also
                // selects this branch. A null sit throws here, so the later mot fallback applies
                // only to an empty sit.
                if (objRetorno.sit.ToUpper() == "PROCESSADO COM REJEICAO")
                {
                    // Joins one line per rejected document. Two items give "Documento: 10
                    // REJEITADO: motivo A" and "Documento: 11 REJEITADO: motivo B", separated by
                    // "\n" because i is above 1 from the second item on.
                    string sMensagemErro = "";
                    int i = 1;
                    foreach (var item in objRetorno.ServicosTomados.ServicoTomado)
                    {
                        var br = i > 1 ? "\n" : "";
                        sMensagemErro += br + "Documento: " + item.documento + " " + item.sit + ": " + item.mot;
                        i++;
                    }
                    // The joined text is saved with the CriticadoRejeitado state and a protocol of
                    // 0, and the same text is returned as the message.
                    BLL.DMSe.DMSe.ProcessaSituacaoDmse(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, SituacaoLoteDmse.CriticadoRejeitado, 0L, sMensagemErro);
                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.CriticadoRejeitado;
                    retorno.Mensagem = sMensagemErro;
                }
                else if (objRetorno.sit.ToUpper() == "PROCESSADO COM SUCESSO")
                {
                    // Saves the Processado state with the text "Autorizado", but returns "Lote
                    // processado" as the message.
                    BLL.DMSe.DMSe.ProcessaSituacaoDmse(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, SituacaoLoteDmse.Processado, 0L, "Autorizado");
                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.Processado;
                    retorno.Mensagem = "Lote processado";
                }
                else if (objRetorno.sit.ToUpper() == "EM PROCESSAMENTO")
                {
                    // Records that the lot is still being processed. The returned object keeps
                    // whatever state and message its constructor gave it.
                    BLL.DMSe.DMSe.ProcessaSituacaoDmse(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, SituacaoLoteDmse.EmProcessamento, 0L, "");
                }
                else
                {
                    // An unrecognised sit is treated as still in processing without any database
                    // update, and the service's own text is passed back.
                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.EmProcessamento;
                    retorno.Mensagem = !string.IsNullOrEmpty(objRetorno.sit) ? objRetorno.sit : objRetorno.mot;
                }
            }

            return retorno;
        }

        /// <summary>
        ///  Método para a transmissão do DMS-e.
        /// </summary>
        /// <param name="pConexao"></param>
        public Infisc400(PelvivioConnection pConexao)
        {
            // Only the connection is set; the configuration stays null until one of the public
            // operations loads it.
            this.conexao = pConexao;
        }

        /// <summary>
        /// Transmite o lote de DMS-e ao webservice e processa o retorno.
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUf"></param>
        /// <param name="pTipodocumento"></param>
        /// <param name="pNumerolote"></param>
        /// <returns></returns>
        public RetornoWSDMSe EnviarDMSTe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            // Same staged pattern as ConsultarCriticaDMSTe: each stage returns ClienteException on
            // failure and later stages do not run.
            var retorno = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            enviarLoteDmsRequest oEnviarLoteDmseRequestWS = null;
            string sXmlEnvio = null;
            string sXmlRetorno = null;

            try
            {
                // Always reloads, even when an earlier call on this instance already cached a
                // configuration, so each send uses the configuration of its own lot.
                try
                {
                    // Busca a configuração para uso do certificado digital e url do webservice.
                    configuracao = BLL.DMSe.DMSe.ObterConfiguracao(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    retorno.Mensagem = sMensagemErroShort;

                    return retorno;
                }

                try
                {
                    // Fails when the lot has no declaration row. With more than one row this
                    // yields null, and that null goes on to the signing stage.
                    oEnviarLoteDmseRequestWS = GerarEnvioDMSTe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    retorno.Mensagem = sMensagemErroShort;

                    return retorno;
                }

                try
                {
                    // The whole declaracoes element is signed, with the same serialize, sign and
                    // deserialize round trip that the review query uses.
                    var oXml = Serializacao.Serialize(oEnviarLoteDmseRequestWS);
                    //Envelopada para baixo
                    oXml = AssinarXML(oXml, "declaracoes", TipoAssinatura.EnvelopadaParaBaixo);
                    oEnviarLoteDmseRequestWS = Serializacao.DeSerialize<enviarLoteDmsRequest>(oXml);
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    retorno.Mensagem = sMensagemErroShort;

                    return retorno;
                }

                try
                {
                    // Sends the signed lot and returns the raw reply; the review query happens
                    // later, inside ProcessarRetornoDMSe.
                    sXmlRetorno = TransmitirDMSTeEnviarLote(oEnviarLoteDmseRequestWS);
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    retorno.Mensagem = sMensagemErroShort;

                    return retorno;
                }

                try
                {
                    // Re-serialized only for storage; a failure leaves the stored send XML null
                    // without stopping the flow.
                    sXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(oEnviarLoteDmseRequestWS).OuterXml;

                }
                catch (Exception ex) { }

                // Stored under the TransmitirLote operation, so this exchange stays apart from the
                // ObterCriticas record that the review query writes.
                GravaXMLEnvioRetorno(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, sXmlEnvio, sXmlRetorno, Types.DMSe.Enums.Operacao.TransmitirLote);

                try
                {
                    // On acceptance this call also runs the review query, so the returned state
                    // can already be the review result rather than the send result.
                    retorno = ProcessarRetornoDMSe(sXmlRetorno, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string sMensagemErroShort = string.Format("{0}", message);
                    string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                    LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);

                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    retorno.Mensagem = sMensagemErroShort;

                    return retorno;
                }
            }
            catch (Exception ex)
            {
                // A last catch for anything the staged handlers let through; the caller still
                // receives ClienteException with the message.
                if (ex.Message != null)
                    ex.Message.ToString();

                if (ex.InnerException != null)
                    ex.InnerException.ToString();

                if (ex.StackTrace != null)
                    ex.StackTrace.ToString();

                retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                retorno.Mensagem = ex.Message;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Excessao);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Excessao);
            }
            return retorno;
        }

        #region Retorno

        /// <summary>
        /// Método para realizar a transmissão utilizando o webservice da provedor.
        /// </summary>
        /// <param name="pEnvioWS"></param>
        /// <returns>XML de Retorno.</returns>
        private string TransmitirDMSTeEnviarLote(enviarLoteDmsRequest pEnvioWS)
        {
            // Each call builds a new client, points it at the configured URL, attaches the
            // certificate and returns the service's reply text as is.
            var stringRetorno = string.Empty;

            // The using block disposes the client after the single call, so no connection state
            // carries over between sends.
            using (var oGerarDMS = new ServicosPortService())
            {
                oGerarDMS.Url = configuracao.UrlWebService;
                // The certificate is looked up by the serial in the configuration, so configuracao
                // must already be loaded or this line throws.
                oGerarDMS.ClientCertificates.Add((X509Certificate)CertificadoDigital.GetCertificado(configuracao.SerialCertificadoDigital));
                // This is a process-wide setting on ServicePointManager, so it also applies to
                // every other HTTP call the process makes afterwards.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // Returns the reply as a string and not as a typed object, so callers can sanitize
                // it before deserializing.
                stringRetorno = oGerarDMS.enviarLoteDms(pEnvioWS);
            }
            return stringRetorno;
        }

        /// <summary>
        /// Método para realizar a transmissão utilizando o webservice da provedor.
        /// </summary>
        /// <param name="pEnvioWS"></param>
        /// <returns>XML de Retorno.</returns>
        private string TransmitirDMSTeObterCriticaLote(obterCriticaLoteDmsRequest pEnvioWS)
        {
            // Mirrors TransmitirDMSTeEnviarLote but calls the review operation; the same
            // configuration, certificate and TLS setting apply.
            var stringRetorno = string.Empty;
            using (var oGerarDMS = new ServicosPortService())
            {
                oGerarDMS.Url = configuracao.UrlWebService;
                oGerarDMS.ClientCertificates.Add((X509Certificate)CertificadoDigital.GetCertificado(configuracao.SerialCertificadoDigital));
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                stringRetorno = oGerarDMS.obterCriticaLoteDms(pEnvioWS);
            }
            return stringRetorno;
        }

        /// <summary>
        /// Método que assina o Documento com o Certificado.
        /// </summary>
        /// <param name="pXmlAssinar">Documento digital que será assinado.</param>
        /// <returns>XmlDocument Documento assinado.</returns>
        private XmlDocument AssinarXML(XmlDocument pXmlAssinar, string pTagAssinar, TipoAssinatura pTipoAssinatura = TipoAssinatura.Envelopada)
        {
            // Needs configuracao to be loaded, because the certificate serial comes from it.
            using (var oAssinaturaDigital = new AssinaturaDigital())
            {
                var oCertificado = CertificadoDigital.GetCertificado(configuracao.SerialCertificadoDigital);
                // Writes the certificate, the tag name and the full unsigned XML to the connection
                // log at information level before signing.
                conexao.WriteLineLog("Chama metodo assinaturaDigital.\n" + oCertificado + "\nURI:" + pTagAssinar + "\nXML:\n" + pXmlAssinar.InnerXml, TipoMensagemLog.Informacao);

                // Signs the element named by pTagAssinar with SHA-1, using the type the caller
                // passes. Both callers in this class pass EnvelopadaParaBaixo, so the default
                // Envelopada is not used here.
                return oAssinaturaDigital.AssinaDocumento(oCertificado, pTagAssinar, pXmlAssinar, pTipoAssinatura, true, "", TipoAlgoritmoAssinatura.Sha1, true);
            }
        }

        /// <summary>
        /// Processa o retorno do DMS-e
        /// </summary>
        /// <param name="pRetornoWS">xml de retorno do webservice</param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUf"></param>
        /// <param name="pTipodocumento"></param>
        /// <param name="pNumerolote"></param>
        /// <returns></returns>
        private RetornoWSDMSe ProcessarRetornoDMSe(string pRetornoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            // Created without the lot's keys, unlike the review parser; on acceptance it is
            // replaced by the review result.
            var retorno = new RetornoWSDMSe();

            // Se não tiver retornado nada, gera erro.
            if (string.IsNullOrEmpty(pRetornoWS))
            {
                retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: Não foi possível obter o retorno.";
            }
            else
            {
                var xmlCorrigido = pRetornoWS;
                // Same sanitizing as the review parser, but applied to mensagem elements, because
                // this reply carries its free text there.
                Regex regex = new Regex("<mensagem>(?<motgroup>.*?)</mensagem>");
                foreach (Match item in regex.Matches(pRetornoWS))
                {
                    var mensagemCorrigida = item.Groups["motgroup"].Value.Replace("<", "")
                        .Replace(">", "")
                        .Replace("&", "&amp;");
                    // Bodies that are empty after stripping are skipped, and each replacement
                    // covers the whole document text.
                    if (mensagemCorrigida != "")
                        xmlCorrigido = xmlCorrigido.Replace(item.Groups["motgroup"].Value, mensagemCorrigida);

                }

                // Parses into the v100 confirmation type, a different schema version from the v400
                // review reply.
                Types.DMSe.XML.v100.retornoXml.confirmaLoteDms oRetornoConfirmaLoteDms = Types.DMSe.XML.v100.retornoXml.confirmaLoteDms.Deserialize(xmlCorrigido);


                // When neither accepted nor rejected lots are present, the service refused the
                // request as a whole, and its general message is returned.
                if (oRetornoConfirmaLoteDms.lotesAceitos == null && oRetornoConfirmaLoteDms.lotesRejeitados == null)
                {
                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    retorno.Mensagem = oRetornoConfirmaLoteDms.mensagem;
                }
                else if (oRetornoConfirmaLoteDms.lotesAceitos != null && !string.IsNullOrEmpty(oRetornoConfirmaLoteDms.lotesAceitos.lote.numeroLote))
                {
                    // The protocol from the accepted lot is what the review request later sends;
                    // .Value throws if the reply has a lot number but no protocol.
                    var numeroProtocolo = oRetornoConfirmaLoteDms.lotesAceitos.lote.protocolo.Value;

                    // The protocol and the EnviadoAguardandoRetorno state are saved before the
                    // query, so pedidoCriticaLoteDms can read the protocol from the declaration.
                    BLL.DMSe.DMSe.ProcessaSituacaoDmse(conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, SituacaoLoteDmse.EnviadoAguardandoRetorno, numeroProtocolo, "");
                    // Queries the review result right after acceptance; this result, which may
                    // still be in processing, becomes the value of EnviarDMSTe.
                    retorno = ConsultarCriticaDMSTe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                }
                else
                {
                    // Reports the rejected lot's reason as a client-side failure; no state is
                    // written to the database in this branch.
                    retorno.SituacaoLoteDmse = SituacaoLoteDmse.ClienteException;
                    retorno.Mensagem = oRetornoConfirmaLoteDms.lotesRejeitados.lote.motivo;
                }
            }

            return retorno;
        }

        #endregion

        /// <summary>
        /// Grava o XML de envio e o retorno do WebService na declaração do Lote.
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUf"></param>
        /// <param name="pTipoDocumento"></param>
        /// <param name="pNumeroLote"></param>
        /// <param name="pXmlEnvio"></param>
        /// <param name="pXmlRetorno"></param>
        /// <param name="pOperacao"></param>
        private void GravaXMLEnvioRetorno(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, string pXmlEnvio, string pXmlRetorno, Types.DMSe.Enums.Operacao pOperacao)
        {
            // Finds the lot's first document (index 1), then its declaration by branch and
            // sequence, and stores both XML texts on that declaration.
            try
            {
                using (var nDocumentoEletronicoLote_Documento = new BLL.DocumentoEletronicoLote_Documento(conexao))
                {
                    var oDocumentoEletronicoLote_Documento = nDocumentoEletronicoLote_Documento.Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, 1);

                    using (var nDmsDeclaracao = new BLL.DmsDeclaracao(conexao))
                    {
                        var oDmsDeclaracao = nDmsDeclaracao.Select(oDocumentoEletronicoLote_Documento.Grupo, oDocumentoEletronicoLote_Documento.Empresa, oDocumentoEletronicoLote_Documento.FilialDocumento.Value, (long)oDocumentoEletronicoLote_Documento.NumeroSequenciaDocumento.Value);

                        // Passes a null protocol, so this call stores only the XML texts and the
                        // operation and supplies no protocol number.
                        BLL.DMSe.DMSe.GravaXmlDeclaracao(oDmsDeclaracao.Grupo, oDmsDeclaracao.Empresa, oDmsDeclaracao.Filial, oDmsDeclaracao.Sequencia, pXmlEnvio, pXmlRetorno, pOperacao, (long?)null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged but not rethrown, so a failed store never changes what the
                // caller returns.
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string sMensagemErroLong = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(sMensagemErroLong, TipoMensagemLog.Excessao);
            }
        }

        /// <summary>
        /// Wraps the review request body in the SOAP request type that
        /// ServicosPortService.obterCriticaLoteDms takes.
        /// </summary>
        public obterCriticaLoteDmsRequest GerarConsultaCriticaLote(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            var oObterCriticaLoteDmsRequestWS = new obterCriticaLoteDmsRequest();
            oObterCriticaLoteDmsRequestWS.pedidoCriticaLoteDms = pedidoCriticaLoteDms(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
            return oObterCriticaLoteDmsRequestWS;
        }

        /// <summary>
        /// Uses the same lookup chain as GravaXMLEnvioRetorno: lot document 1, then its
        /// declaration, then the declaration's branch.
        /// </summary>
        internal pedidoCriticaLoteDms pedidoCriticaLoteDms(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            pedidoCriticaLoteDms oPedidoCriticaLoteDms = new pedidoCriticaLoteDms();
            using (var nDocumentoEletronicoLote_Documento = new BLL.DocumentoEletronicoLote_Documento(conexao))
            {
                var oDocumentoEletronicoLote_Documento = nDocumentoEletronicoLote_Documento.Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, 1);

                using (var nDmsDeclaracao = new BLL.DmsDeclaracao(conexao))
                {
                    var oDmsDeclaracao = nDmsDeclaracao.Select(oDocumentoEletronicoLote_Documento.Grupo, oDocumentoEletronicoLote_Documento.Empresa, oDocumentoEletronicoLote_Documento.FilialDocumento.Value, (long)oDocumentoEletronicoLote_Documento.NumeroSequenciaDocumento.Value);

                    using (var nFilial = new BLL.Filial(conexao))
                    {
                        var objFilial = nFilial.Select(oDmsDeclaracao.Grupo, oDmsDeclaracao.Empresa, oDmsDeclaracao.Filial);

                        // The declaration's protocol number is sent as text; it holds the value
                        // that ProcessarRetornoDMSe recorded on acceptance.
                        oPedidoCriticaLoteDms.protocolo = oDmsDeclaracao.Numeroprotocolo.ToString();
                        // The sender is identified by the CNPJ of the declaration's branch.
                        oPedidoCriticaLoteDms.docRemetente = objFilial.Cnpj;
                    }
                }
            }
            return oPedidoCriticaLoteDms;
        }

        /// <summary>
        /// Monta o envelope do soap
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string MontaXmlSoapEnvio(string xml)
        {
            // Strips only the exact declaration written with double quotes and lowercase utf-8;
            // any other form stays inside the Body. Default namespaces are then removed from the
            // whole envelope.
            return DrateVio.Virtual.Util.Helpers.Xml.RemoveDefaultNamespaces("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns=\"http://ws.pc.gif.com.br/\"><soapenv:Body>" + xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "</soapenv:Body></soapenv:Envelope>");
        }

        #region DMSe - Metodos para Transmissão

        /// <summary>
        /// Método para gerar a transmissão da declaração ao prefeitura.
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUf"></param>
        /// <param name="pTipodocumento"></param>
        /// <param name="pNumerolote"></param>
        /// <returns></returns>
        public enviarLoteDmsRequest GerarEnvioDMSTe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            // Builds the send request from one declaration row of the lot.
            var oEnviarDMSTeWebService = new enviarLoteDmsRequest();

            var oDMSe = new BLL.DmsDeclaracao(conexao).SelectEnvioDMSe100(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            // More than one row returns null and no request; with no rows, First throws and
            // EnviarDMSTe reports that as ClienteException.
            if (oDMSe.Count() > 1)
            {
                return null;
            }

            oEnviarDMSTeWebService.declaracoes = declaracoes(oDMSe.First());

            return oEnviarDMSTeWebService;
        }

        /// <summary>
        /// The lot is the only content of declaracoes, and this is the element that AssinarXML
        /// signs.
        /// </summary>
        internal declaracoes declaracoes(DrateVio.Virtual.Types.DMSe.DMSeSelect1Retorno pDMSe)
        {
            return new declaracoes()
            {
                lote = lote(pDMSe)
            };
        }

        internal lote lote(DrateVio.Virtual.Types.DMSe.DMSeSelect1Retorno pDMSe)
        {
            // The transmission time comes from the branch's local-time function. Both the remitter
            // and the taker registration take the branch's municipal registration.
            return new lote()
            {
                numeroLote = pDMSe.Numerolote.ToString(),
                dhTrans = BLL.Filial_Configuracao.Fnc_Define_HorarioLocal(conexao, pDMSe.Grupo, pDMSe.Empresa, pDMSe.Filial, 1, null, 1, 1, 1),
                imRemetente = pDMSe.Inscricaomunicipalfilial,
                imTomador = pDMSe.Inscricaomunicipalfilial,
                competencia = pDMSe.Anoapuracao + pDMSe.Mesapuracao,
                servicosTomados = servicosTomados(pDMSe)
            };
        }
        /// <summary>
        /// Sets dmsSemMovimento to an empty string when there are no entries and to null once
        /// services exist, so exactly one of the two is filled.
        /// </summary>
        internal servicosTomados servicosTomados(DMSeSelect1Retorno pDMSe)
        {
            var oServicosTomados = new servicosTomados();

            List<servicoTomado> lista = servicoTomado(pDMSe);
            // A null or empty list leaves servicoTomado null, which is the condition tested below.
            if (lista != null && lista.Count() > 0)
            {
                oServicosTomados.servicoTomado = lista.ToArray();
            }
            oServicosTomados.dmsSemMovimento = "";

            if (oServicosTomados.servicoTomado != null)
                oServicosTomados.dmsSemMovimento = null;

            return oServicosTomados;
        }
        /// <summary>
        /// Returns null rather than an empty list when the declaration has no entries;
        /// servicosTomados relies on that check.
        /// </summary>
        internal List<servicoTomado> servicoTomado(DMSeSelect1Retorno pDMSe)
        {
            List<servicoTomado> listaServicoTomado = null;
            List<DMSeSelectEntradas1Retorno> oDMSeEntradas = new BLL.DmsDeclaracao(conexao).SelectEnvioEntradasDMSe100(pDMSe.Grupo, pDMSe.Empresa, pDMSe.Filial, pDMSe.Sequencia);
            foreach (DMSeSelectEntradas1Retorno oDMSeEntrada in oDMSeEntradas)
            {
                // The list is created only when the first entry arrives, which keeps the result
                // null when there are none.
                if (listaServicoTomado == null) listaServicoTomado = new List<servicoTomado>();
                var oServicoTomado = new servicoTomado();
                // Each entry maps to one service with its provider, document and totals, all read
                // from the same row.
                oServicoTomado.prestador = prestador(oDMSeEntrada);
                oServicoTomado.documento = documento(oDMSeEntrada);
                oServicoTomado.totais = totais(oDMSeEntrada);
                listaServicoTomado.Add(oServicoTomado);

            }
            return listaServicoTomado;
        }

        internal prestador prestador(DMSeSelectEntradas1Retorno pDMSeEntradas)
        {
            // The state text is converted to the TUf enum, which throws on an unknown value.
            // ufSpecified is forced true, so the uf element is always serialized.
            return new prestador()
            {
                nome = pDMSeEntradas.Razaosocialfornecedor,
                cpfCnpj = pDMSeEntradas.Cnpjcpfcodigofornecedor,
                codigoMunicipio = pDMSeEntradas.Codigoibgecidadefornecedor,
                nomeMunicipio = pDMSeEntradas.Cidadefornecedor,
                uf = EnumHelper.EnumValueOf<TUf>(pDMSeEntradas.Uffornecedor),
                ufSpecified = true,
                pais = pDMSeEntradas.Paisfornecedor,
                inscricaoEstadual = pDMSeEntradas.Inscricaoestadualfornecedor,
                inscricaoMunicipal = pDMSeEntradas.Inscricaomunicipalfornecedor,
                logradouro = pDMSeEntradas.Enderecofornecedor,
                numeroLogradouro = pDMSeEntradas.Numeroenderecofornecedor,
                complementoLogradouro = pDMSeEntradas.Complementoenderecofornecedor,
                bairro = pDMSeEntradas.Bairrofornecedor,
                cep = pDMSeEntradas.Cepfornecedor,
                ddd = pDMSeEntradas.Dddfonefornecedor,
                fone = pDMSeEntradas.Fonefornecedor
            };
        }
        internal documento documento(DMSeSelectEntradas1Retorno pDMSeEntradas)
        {
            // Both status and ISS type are converted from text to enums and throw on unmatched
            // values. Only status has a Specified flag, and it is set true.
            return new documento()
            {
                especie = pDMSeEntradas.Especiedocumento,
                serie = pDMSeEntradas.Seriedocumento,
                numero = pDMSeEntradas.Numerodocumento.ToString(),
                dataEmissao = pDMSeEntradas.Dtemissao,
                status = EnumHelper.EnumValueOf<TStatus>(pDMSeEntradas.Statusdocumento),
                statusSpecified = true,
                codigoMunicipioTributacao = pDMSeEntradas.Codigomunicipiotributacao,
                tipoISS = EnumHelper.EnumValueOf<TtipoISS>(pDMSeEntradas.Tipoiss)
            };
        }
        internal totais totais(DMSeSelectEntradas1Retorno pDMSeEntradas)
        {
            // All five amounts go through the same ToXmlValue(2) call, so they share one format;
            // the deduction is taken from the entry's discount value.
            return new totais()
            {
                valorTotal = pDMSeEntradas.Valorservicos.ToXmlValue(2),
                valorDeducao = pDMSeEntradas.Valordesconto.ToXmlValue(2),
                baseCalculo = pDMSeEntradas.Valorbasecalculoiss.ToXmlValue(2),
                aliquota = pDMSeEntradas.Aliquotaiss.ToXmlValue(2),
                valorISS = pDMSeEntradas.Valoriss.ToXmlValue(2),
            };
        }
        #endregion
    }
}
