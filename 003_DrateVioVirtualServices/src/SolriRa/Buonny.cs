/*
 * Sends a trip built from a stored risk-management record to the incluirSm SOAP operation, either
 * to include it for monitoring (operation I) or to cancel it (operation C), and records the
 * outcome. EnviarViagem and CancelarViagem load the record and choose the Producao or Homolog
 * proxy types from the configured AmbienteIntegracao. GerarIncluirSM_* then assembles the request
 * from the driver, vehicle, origin, itinerary and cargo helpers. After the call, GravarXML* stores
 * the request and response XML in the database and on disk, and ProcessarRetorno* turns the reply
 * into a RetornoWSDrateVio and updates the record's stored status. The only shared state is the
 * connection given to the constructor, and any stage that throws ends the call with a Falha result
 * carrying the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;

using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Util;
using Producao = DrateVio.Virtual.Services.WS.SolriRa.Buonny.Producao;
using Homolog = DrateVio.Virtual.Services.WS.SolriRa.Buonny.Homolog;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Every Producao method here has a Homolog twin with the same logic over the matching proxy
    /// types. The public methods choose the path on each call from AmbienteIntegracao, so a change
    /// to one path normally has to be repeated in the other.
    /// </summary>
    public class Buonny
    {
        /// <summary>
        /// Connection used by every BLL object created in this class. It is the instance's only
        /// state, so one instance can serve several calls as long as the connection stays usable.
        /// </summary>
        PelvivioConnection conexao;

        #region Buonny

        /// <summary>
        /// Cancels a trip that was included earlier. It loads the record for pSequenciaGR, builds
        /// the same full viagem request used for inclusion but with operation C, sends it, stores
        /// the XML and maps the reply. Each stage has its own try, so a failure returns at once
        /// with Falha and later stages never run. For example, a database error while loading the
        /// record means no request is built or sent. Unlike EnviarViagem, the configuration comes
        /// from the caller instead of being read for the record.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(Configuracao pConfiguracao, long pSequenciaGR = 0, string pJustificativa = "")
        {
            // Used only for the failure returns; when a reply is processed, the method returns the
            // object built by ProcessarRetornoCancelarSM_* instead.
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();

            GerenciamentoRiscoSelectRetorno vGerenciamentoRiscoSelect = null;
            DrateVio.Virtual.Services.WS.SolriRa.Buonny.Producao.viagem _sm_v2_cancelar_sm_producao = null;
            DrateVio.Virtual.Services.WS.SolriRa.Buonny.Producao.viagem_result _sm_v2_cancelar_sm_producao_result = null;
            DrateVio.Virtual.Services.WS.SolriRa.Buonny.Homolog.viagem _sm_v2_cancelar_sm_homolog = null;
            DrateVio.Virtual.Services.WS.SolriRa.Buonny.Homolog.viagem_result _sm_v2_cancelar_sm_homolog_result = null;

            // With the default of 0, SaveXmlBD skips the database copy of the XML, but the file
            // copy is still written with the name "0".
            long vSequenciaGR = pSequenciaGR;

            try
            {
                // The record supplies every field the request builders read, so this lookup must
                // succeed before anything is built.
                vGerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(vSequenciaGR);
            }
            catch (Exception ex)
            {
                // The caller receives only ex.Message, while the log entry also carries the inner
                // exception and stack trace. The null checks turn missing parts into empty
                // strings, so the format call always has three values.
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageRetorno = String.Format("{0}", vMessage);
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMessageRetorno;

                return vRetorno;
            }

            try
            {
                // Operation C makes GerarIncluirSM_* copy NumeroGerenciamentoRisco into codigo_sm,
                // so the request names the record's existing code. Exceptions from the builders,
                // such as a product row flagged with Erro, land in the catch below.
                if (pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                    _sm_v2_cancelar_sm_producao = GerarIncluirSM_Producao(pConfiguracao, vGerenciamentoRiscoSelect, Producao.viagemOperacao_sm.C);
                else
                    _sm_v2_cancelar_sm_homolog = GerarIncluirSM_Homolog(pConfiguracao, vGerenciamentoRiscoSelect, Homolog.viagemOperacao_sm.C);
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageRetorno = String.Format("{0}", vMessage);
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMessageRetorno;

                return vRetorno;
            }

            try
            {
                if (pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                {
                    using (Producao.IncluirSmSOAP11Binding vIncluirSm = new Producao.IncluirSmSOAP11Binding() { Url = pConfiguracao.LoginWS.URL })
                    {
                        // SecurityProtocol is a process-wide static setting, so assigning Tls12
                        // here also affects every later ServicePointManager-based connection in
                        // the process. It is set before incluirSm so that this call negotiates TLS
                        // 1.2.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        // A transport or SOAP fault throws into the catch below. In that case this
                        // method stores no XML at all, whereas EnviarViagem still saves the
                        // request.
                        _sm_v2_cancelar_sm_producao_result = vIncluirSm.incluirSm(_sm_v2_cancelar_sm_producao);
                    }
                }
                else
                {
                    using (Homolog.IncluirSmSOAP11Binding vIncluirSm = new Homolog.IncluirSmSOAP11Binding() { Url = pConfiguracao.LoginWS.URL })
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        _sm_v2_cancelar_sm_homolog_result = vIncluirSm.incluirSm(_sm_v2_cancelar_sm_homolog);
                    }
                }
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageRetorno = String.Format("{0}", vMessage);
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMessageRetorno;

                return vRetorno;
            }

            // This runs outside any try and relies on GravarXMLCancelarSM_* catching and logging
            // its own errors, so a failed save never changes the result returned to the caller.
            if (pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                GravarXMLCancelarSM_Producao(vSequenciaGR, _sm_v2_cancelar_sm_producao, _sm_v2_cancelar_sm_producao_result);
            else
                GravarXMLCancelarSM_Homolog(vSequenciaGR, _sm_v2_cancelar_sm_homolog, _sm_v2_cancelar_sm_homolog_result);

            try
            {
                // Both branches return directly. The catch only handles exceptions thrown while
                // the reply is processed, such as a failure inside GravarRetornoGerenciadoraRisco.
                if (pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                    return ProcessarRetornoCancelarSM_Producao(_sm_v2_cancelar_sm_producao_result, vGerenciamentoRiscoSelect, pJustificativa);
                else
                    return ProcessarRetornoCancelarSM_Homolog(_sm_v2_cancelar_sm_homolog_result, vGerenciamentoRiscoSelect, pJustificativa);
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageRetorno = String.Format("{0}", vMessage);
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMessageRetorno;

                return vRetorno;
            }
        }

        /// <summary>
        /// Maps a cancel reply to a result. A null reply means the proxy returned nothing; it is
        /// reported as a consumption failure and stored state is left alone. An empty erro counts
        /// as success, and any other reply is a rejection.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCancelarSM_Homolog(Services.WS.SolriRa.Buonny.Homolog.viagem_result pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa = "")
        {
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();

            if (pRetornoWS == null)
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else if (String.IsNullOrEmpty(pRetornoWS.erro))
            {
                // Success depends only on erro being null or empty, unlike inclusion, which tests
                // codigo_sm.
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                vRetorno.Mensagem = "SM cancelada com sucesso!!";

                // Stores Cancelado against the record's Sequencia with an empty SM code, 0 and the
                // caller's justification. This write happens only on success, so a rejected cancel
                // leaves the stored status unchanged.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia
                                                                                        , ""
                                                                                        , 0
                                                                                        , Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado
                                                                                        , pJustificativa);
            }
            else
            {
                // Reaching this branch means erro has text, so the first inner branch builds the
                // message. For example, an erro of "X" yields "Rejeitado pela gerenciadora de
                // risco: Não foi possível cancelar a viagem - X".
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: ";

                if (!String.IsNullOrEmpty(pRetornoWS.erro))
                    vRetorno.Mensagem += String.Format("Não foi possível cancelar a viagem - {0}", pRetornoWS.erro);
                else
                    vRetorno.Mensagem += "Não foi possível cancelar a viagem!";
            }

            return vRetorno;
        }

        /// <summary>
        /// Production twin of ProcessarRetornoCancelarSM_Homolog with the same rules. A null reply
        /// is a failure with no status change, an empty erro is a success that records Cancelado,
        /// and anything else is a rejection.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCancelarSM_Producao(Services.WS.SolriRa.Buonny.Producao.viagem_result pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa = "")
        {
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();

            if (pRetornoWS == null)
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else if (String.IsNullOrEmpty(pRetornoWS.erro))
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                vRetorno.Mensagem = "SM cancelada com sucesso!!";

                // Uses the same argument order as the Homolog twin; keep both calls in step if the
                // stored cancel data changes.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia
                                                                                        , ""
                                                                                        , 0
                                                                                        , Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado
                                                                                        , pJustificativa);
            }
            else
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: ";

                if (!String.IsNullOrEmpty(pRetornoWS.erro))
                    vRetorno.Mensagem += String.Format("Não foi possível cancelar a viagem - {0}", pRetornoWS.erro);
                else
                    vRetorno.Mensagem += "Não foi possível cancelar a viagem!";
            }

            return vRetorno;
        }

        /// <summary>
        /// Persists the cancel request and reply for a record. It writes first to the database row
        /// keyed by Operacao.CancelarMonitoramento and complement "CancelarSM", then to a file
        /// under service "CancelarSM". Any exception is logged and swallowed, so the caller can
        /// invoke this outside a try.
        /// </summary>
        private void GravarXMLCancelarSM_Homolog(long pSequenciaGerenciamentoRisco, Services.WS.SolriRa.Buonny.Homolog.viagem pEnvioWS, Services.WS.SolriRa.Buonny.Homolog.viagem_result pRetornoWS)
        {
            try
            {
                XmlDocument xmlEnvio = null;
                if (pEnvioWS != null)
                {
                    try
                    {
                        // A serialization failure is ignored and leaves xmlEnvio null, so a null
                        // is stored instead of the whole save being aborted.
                        xmlEnvio = Util.Helpers.Serializacao.Serialize(pEnvioWS);
                    }
                    catch { }
                }

                XmlDocument xmlRetorno = null;
                string vMensagemRetornoDetalhada = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetorno = Util.Helpers.Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    // Only a non-empty erro is copied as the detailed message; otherwise the
                    // column receives null.
                    if (!String.IsNullOrEmpty(pRetornoWS.erro))
                        vMensagemRetornoDetalhada = pRetornoWS.erro;
                }

                // The database save comes before the debug log and the file save. If SaveXmlBD
                // throws, neither of those happens and only the error below is logged.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.CancelarMonitoramento, "CancelarSM", xmlEnvio != null ? xmlEnvio.OuterXml : null, xmlRetorno != null ? xmlRetorno.OuterXml : null, vMensagemRetornoDetalhada);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                SaveXml("CancelarSM", pSequenciaGerenciamentoRisco.ToString(), xmlEnvio != null ? xmlEnvio.OuterXml : null, xmlRetorno != null ? xmlRetorno.OuterXml : null);
            }
            catch (Exception ex)
            {
                // Logs the message, inner exception and stack trace. Nothing is returned, so the
                // result of the call being recorded is unaffected.
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Production twin of GravarXMLCancelarSM_Homolog, writing under the same operation and
        /// complement. A record's cancel XML therefore shares one database row, whichever
        /// environment produced it.
        /// </summary>
        private void GravarXMLCancelarSM_Producao(long pSequenciaGerenciamentoRisco, Services.WS.SolriRa.Buonny.Producao.viagem pEnvioWS, Services.WS.SolriRa.Buonny.Producao.viagem_result pRetornoWS)
        {
            try
            {
                XmlDocument xmlEnvio = null;
                if (pEnvioWS != null)
                {
                    try
                    {
                        xmlEnvio = Util.Helpers.Serializacao.Serialize(pEnvioWS);
                    }
                    catch { }
                }

                XmlDocument xmlRetorno = null;
                string vMensagemRetornoDetalhada = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetorno = Util.Helpers.Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    if (!String.IsNullOrEmpty(pRetornoWS.erro))
                        vMensagemRetornoDetalhada = pRetornoWS.erro;
                }

                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.CancelarMonitoramento, "CancelarSM", xmlEnvio != null ? xmlEnvio.OuterXml : null, xmlRetorno != null ? xmlRetorno.OuterXml : null, vMensagemRetornoDetalhada);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                SaveXml("CancelarSM", pSequenciaGerenciamentoRisco.ToString(), xmlEnvio != null ? xmlEnvio.OuterXml : null, xmlRetorno != null ? xmlRetorno.OuterXml : null);
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Stores the connection used by all later BLL lookups and writes; the constructor makes no
        /// call on it.
        /// </summary>
        public Buonny(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();

            GerenciamentoRiscoSelectRetorno vGerenciamentoRiscoSelect = null;
            Configuracao vConfiguracao;
            DrateVio.Virtual.Services.WS.SolriRa.Buonny.Producao.viagem _sm_v2_producao = null;
            DrateVio.Virtual.Services.WS.SolriRa.Buonny.Producao.viagem_result _sm_v2_producao_result = null;
            DrateVio.Virtual.Services.WS.SolriRa.Buonny.Homolog.viagem _sm_v2_homolog = null;
            DrateVio.Virtual.Services.WS.SolriRa.Buonny.Homolog.viagem_result _sm_v2_homolog_result = null;
            List<string> vMensagemAdicional = new List<string>();

            long vSequenciaGR = 0;

            try
            {
                // Any exception in this block returns Falha with the exception message before
                // anything is built or sent. That includes failures reading the list and failures
                // in either lookup.
                vSequenciaGR = pDUVList.FirstOrDefault().SequenciaGR;

                vGerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(vSequenciaGR);
                // The configuration, which holds the environment, the service URL and the LoginWS
                // value sent as token, is looked up per record here. CancelarViagem receives it as
                // a parameter instead.
                vConfiguracao = BLL.SolriRa.SolriRa.ObterConfiguracao(this.conexao, vSequenciaGR);
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageRetorno = String.Format("{0}", vMessage);
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMessageRetorno;

                return vRetorno;
            }

            try
            {
                if (vConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                    _sm_v2_producao = GerarIncluirSM_Producao(vConfiguracao, vGerenciamentoRiscoSelect, Producao.viagemOperacao_sm.I);
                else
                    _sm_v2_homolog = GerarIncluirSM_Homolog(vConfiguracao, vGerenciamentoRiscoSelect, Homolog.viagemOperacao_sm.I);
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageRetorno = String.Format("{0}", vMessage);
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMessageRetorno;

                return vRetorno;
            }

            try
            {
                if (vConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                {
                    using (Producao.IncluirSmSOAP11Binding vIncluirSm = new Producao.IncluirSmSOAP11Binding() { Url = vConfiguracao.LoginWS.URL })
                    {
                        // Same process-wide TLS 1.2 setting as in CancelarViagem, applied just
                        // before the call.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        _sm_v2_producao_result = vIncluirSm.incluirSm(_sm_v2_producao);
                    }
                }
                else
                {
                    using (Homolog.IncluirSmSOAP11Binding vIncluirSm = new Homolog.IncluirSmSOAP11Binding() { Url = vConfiguracao.LoginWS.URL })
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        _sm_v2_homolog_result = vIncluirSm.incluirSm(_sm_v2_homolog);
                    }
                }
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageRetorno = String.Format("{0}", vMessage);
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);

                // The request is saved with a null reply so that the failed payload is kept. The
                // database row then holds XmlEnvio, with XmlRetorno and the detailed message both
                // null.
                if (vConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                    GravarXMLIncluirSM_Producao(vSequenciaGR, _sm_v2_producao, null);
                else
                    GravarXMLIncluirSM_Homolog(vSequenciaGR, _sm_v2_homolog, null);

                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMessageRetorno;

                return vRetorno;
            }

            // Runs only after a call that returned without throwing. It sits outside a try because
            // the GravarXML methods log their own errors.
            if (vConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                GravarXMLIncluirSM_Producao(vSequenciaGR, _sm_v2_producao, _sm_v2_producao_result);
            else
                GravarXMLIncluirSM_Homolog(vSequenciaGR, _sm_v2_homolog, _sm_v2_homolog_result);

            try
            {
                // The reply decides success. An exception while recording the outcome is caught
                // below and reported as Falha, even if the service has already accepted the trip.
                if (vConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                    return ProcessarRetornoIncluirSM_Producao(_sm_v2_producao_result, vGerenciamentoRiscoSelect, vMensagemAdicional);
                else
                    return ProcessarRetornoIncluirSM_Homolog(_sm_v2_homolog_result, vGerenciamentoRiscoSelect, vMensagemAdicional);
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageRetorno = String.Format("{0}", vMessage);
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMessageRetorno;

                return vRetorno;
            }
        }

        /// <summary>
        /// Maps an inclusion reply. Success means codigo_sm is non-empty, whatever erro holds, so a
        /// reply carrying both a code and an error text is still a success. A null reply is a
        /// consumption failure and writes nothing.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoIncluirSM_Homolog(Services.WS.SolriRa.Buonny.Homolog.viagem_result pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();

            if (pRetornoWS == null)
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else if (!String.IsNullOrEmpty(pRetornoWS.codigo_sm))
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                vRetorno.Mensagem = "SM gerada com sucesso!!";

                // Records the returned codigo_sm with status EmMonitoramento against the record's
                // Sequencia. This is the only place in the class that stores a code coming from
                // the service.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia
                                                                                        , pRetornoWS.codigo_sm
                                                                                        , 0
                                                                                        , Types.SolriRa.Enums.SituacaoEnvioGR.EmMonitoramento);
            }
            else
            {
                // A reply without codigo_sm is a rejection, and the erro text is appended when
                // present. For example, erro "X" gives "Rejeitado pela gerenciadora de risco: X";
                // without erro the message is the bare sentence ending in a period.
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;

                if (!String.IsNullOrEmpty(pRetornoWS.erro))
                    vRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + pRetornoWS.erro;
                else
                    vRetorno.Mensagem = "Rejeitado pela gerenciadora de risco.";

                // Unlike a rejected cancel, a rejected inclusion is written back. It stores status
                // Rejeitado, an empty code, and the same message shown to the caller as the
                // reason.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia
                                                                                        , ""
                                                                                        , 0
                                                                                        , Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado
                                                                                        , vRetorno.Mensagem);
            }

            return vRetorno;
        }

        /// <summary>
        /// Production twin of ProcessarRetornoIncluirSM_Homolog. The same codigo_sm test decides
        /// success, and the same two status writes follow.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoIncluirSM_Producao(Services.WS.SolriRa.Buonny.Producao.viagem_result pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();

            if (pRetornoWS == null)
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else if (!String.IsNullOrEmpty(pRetornoWS.codigo_sm))
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                vRetorno.Mensagem = "SM gerada com sucesso!!";

                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia
                                                                                        , pRetornoWS.codigo_sm
                                                                                        , 0
                                                                                        , Types.SolriRa.Enums.SituacaoEnvioGR.EmMonitoramento);
            }
            else
            {
                vRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;

                if (!String.IsNullOrEmpty(pRetornoWS.erro))
                    vRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + pRetornoWS.erro;
                else
                    vRetorno.Mensagem = "Rejeitado pela gerenciadora de risco.";

                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia
                                                                                        , ""
                                                                                        , 0
                                                                                        , Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado
                                                                                        , vRetorno.Mensagem);
            }

            return vRetorno;
        }

        /// <summary>
        /// Writes the request and reply XML to disk through FileSystemHelper, using the
        /// YearMonthDay directory style and the service, partner and operation names.
        /// pComplementoNome, the record's sequence as text, keeps the files of different records
        /// apart. Exceptions propagate to the GravarXML caller, which logs them.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, string pXmlEnvio, string pXmlRetorno)
        {
            Util.FileSystemHelper _FileSystemHelper = new Util.FileSystemHelper()
            {
                DirectoryStyle = Util.Enums.DirectoryStyle.YearMonthDay,
                ServiceName = DrateVio.Virtual.Services.Shared.Enums.TipoIntegracao.SolriRa.ToString(),
                PartnerName = "Buonny",
                PartnerServiceName = pNomeServico
            };

            _FileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);

            _FileSystemHelper.Dispose();
        }

        /// <summary>
        /// Upserts one XML row per combination of record sequence, operation and complement. An
        /// existing row is overwritten with the new XML and detail and stamped with DtAlt;
        /// otherwise a new row is inserted with DtInc. Resending a trip therefore replaces the
        /// earlier inclusion XML rather than adding history.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            // A sequence of 0, as with CancelarViagem's default, stores nothing.
            if (pSequenciaGR == 0)
                return;

            BLL.GerenciamentoRisco_Xml GerenciadoraRisco_Xml = new BLL.GerenciamentoRisco_Xml();
            DrateVio.Virtual.Types.GerenciamentoRisco_Xml GerenciadoraRisco_Xml_Retorno = new Types.GerenciamentoRisco_Xml();

            // A Sequencia above 0 on the returned object means the row exists. The lookup must
            // return an object even when nothing matches, because its property is read right away.
            GerenciadoraRisco_Xml_Retorno = GerenciadoraRisco_Xml.Select(pSequenciaGR, (int)pOperacao, pComplemento);

            if (GerenciadoraRisco_Xml_Retorno.Sequencia > 0)
            {
                // Empty strings are stored as null, so a missing XML and an empty one look the
                // same in the table. The detail message is stored as given.
                GerenciadoraRisco_Xml_Retorno.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                GerenciadoraRisco_Xml_Retorno.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                GerenciadoraRisco_Xml_Retorno.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                GerenciadoraRisco_Xml_Retorno.DtAlt = DateTime.Now;

                GerenciadoraRisco_Xml.Update(GerenciadoraRisco_Xml_Retorno);
            }
            else
            {
                // The key fields are set only on insert; on update they already match the lookup
                // that found the row.
                GerenciadoraRisco_Xml_Retorno.Sequencia = pSequenciaGR;
                GerenciadoraRisco_Xml_Retorno.Operacao = (int)pOperacao;
                GerenciadoraRisco_Xml_Retorno.Complemento = pComplemento;
                GerenciadoraRisco_Xml_Retorno.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                GerenciadoraRisco_Xml_Retorno.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                GerenciadoraRisco_Xml_Retorno.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                GerenciadoraRisco_Xml_Retorno.DtInc = DateTime.Now;

                GerenciadoraRisco_Xml.Insert(GerenciadoraRisco_Xml_Retorno);
            }
        }

        /// <summary>
        /// Inserts a new row with an id from GeraSequencia on every call. Unlike SaveXmlBD it keeps
        /// every call as its own row and never updates. Empty XML strings again become null.
        /// </summary>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario)
        {
            BLL.GerenciadoraRisco_Retornows GerenciadoraRiscos_Retornows = new BLL.GerenciadoraRisco_Retornows(this.conexao);
            DrateVio.Virtual.Types.GerenciadoraRisco_Retornows GerenciadoraRisco_Retornows = new Types.GerenciadoraRisco_Retornows();

            GerenciadoraRisco_Retornows.id = GerenciadoraRiscos_Retornows.GeraSequencia();
            GerenciadoraRisco_Retornows.Grupo = pGrupo;
            GerenciadoraRisco_Retornows.Empresa = pEmpresa;
            GerenciadoraRisco_Retornows.idGerenciadoraRisco = pIdGerenciadoraRisco;
            GerenciadoraRisco_Retornows.Operacao = (int)pOperacao;
            GerenciadoraRisco_Retornows.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
            GerenciadoraRisco_Retornows.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
            GerenciadoraRisco_Retornows.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            GerenciadoraRisco_Retornows.Complemento = pComplemento;
            GerenciadoraRisco_Retornows.CodigoUsuario = pCodigoUsuario;
            GerenciadoraRisco_Retornows.DtInc = DateTime.Now;

            GerenciadoraRiscos_Retornows.Insert(GerenciadoraRisco_Retornows);
        }

        /// <summary>
        /// Persists an inclusion request and reply. It writes first to the database under
        /// Operacao.EnviarMonitoramento with complement "GerenciamentoRisco", then to a file under
        /// service "IncluirSM". pRetornoWS is null after a failed call, and then only the request
        /// XML is stored. Errors are logged and swallowed.
        /// </summary>
        private void GravarXMLIncluirSM_Homolog(long pSequenciaGerenciamentoRisco, Services.WS.SolriRa.Buonny.Homolog.viagem pEnvioWS, Services.WS.SolriRa.Buonny.Homolog.viagem_result pRetornoWS)
        {
            try
            {
                XmlDocument xmlEnvio = null;
                if (pEnvioWS != null)
                {
                    try
                    {
                        xmlEnvio = Util.Helpers.Serializacao.Serialize(pEnvioWS);
                    }
                    catch { }
                }

                XmlDocument xmlRetorno = null;
                string vMensagemRetornoDetalhada = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetorno = Util.Helpers.Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    if (!String.IsNullOrEmpty(pRetornoWS.erro))
                        vMensagemRetornoDetalhada = pRetornoWS.erro;
                }

                // The complement here differs from the file's service name. It is part of the row
                // key in SaveXmlBD, so both inclusion paths must pass the same string to keep
                // updating one row per record.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnviarMonitoramento, "GerenciamentoRisco", xmlEnvio != null ? xmlEnvio.OuterXml : null, xmlRetorno != null ? xmlRetorno.OuterXml : null, vMensagemRetornoDetalhada);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                SaveXml("IncluirSM", pSequenciaGerenciamentoRisco.ToString(), xmlEnvio != null ? xmlEnvio.OuterXml : null, xmlRetorno != null ? xmlRetorno.OuterXml : null);
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Production twin of GravarXMLIncluirSM_Homolog, with the same database key and file
        /// service name.
        /// </summary>
        private void GravarXMLIncluirSM_Producao(long pSequenciaGerenciamentoRisco, Services.WS.SolriRa.Buonny.Producao.viagem pEnvioWS, Services.WS.SolriRa.Buonny.Producao.viagem_result pRetornoWS)
        {
            try
            {
                XmlDocument xmlEnvio = null;
                if (pEnvioWS != null)
                {
                    try
                    {
                        xmlEnvio = Util.Helpers.Serializacao.Serialize(pEnvioWS);
                    }
                    catch { }
                }

                XmlDocument xmlRetorno = null;
                string vMensagemRetornoDetalhada = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetorno = Util.Helpers.Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    if (!String.IsNullOrEmpty(pRetornoWS.erro))
                        vMensagemRetornoDetalhada = pRetornoWS.erro;
                }

                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnviarMonitoramento, "GerenciamentoRisco", xmlEnvio != null ? xmlEnvio.OuterXml : null, xmlRetorno != null ? xmlRetorno.OuterXml : null, vMensagemRetornoDetalhada);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                SaveXml("IncluirSM", pSequenciaGerenciamentoRisco.ToString(), xmlEnvio != null ? xmlEnvio.OuterXml : null, xmlRetorno != null ? xmlRetorno.OuterXml : null);
            }
            catch (Exception ex)
            {
                string vMessage = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string vMessageLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", vMessage, vInnerException, vStackTrace);

                LogProvider.LogAtual.AddMensagem(vMessageLog, TipoMensagemLog.Erro);
            }
        }

        #region Homolog

        /// <summary>
        /// Builds the full viagem request from the record, for either operation. It sets fixed
        /// values here: tipo_pgr G, no release number, no remarks, no temperature control, and
        /// monitorar_retorno false. Nested parts come from the helpers below, each of which may
        /// query the database through the shared connection.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Homolog.viagem GerarIncluirSM_Homolog(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco, Services.WS.SolriRa.Buonny.Homolog.viagemOperacao_sm pOperacao)
        {
            Services.WS.SolriRa.Buonny.Homolog.viagem vEnvio = new WS.SolriRa.Buonny.Homolog.viagem();

            vEnvio.autenticacao = new WS.SolriRa.Buonny.Homolog.viagemAutenticacao();
            // The configured LoginWS.Usuario value is what goes out as the authentication token.
            vEnvio.autenticacao.token = pConfiguracao.LoginWS.Usuario;

            vEnvio.operacao_sm = pOperacao;
            // Only a cancel carries codigo_sm, taken from NumeroGerenciamentoRisco; an inclusion
            // leaves it at the proxy's default.
            if (pOperacao == WS.SolriRa.Buonny.Homolog.viagemOperacao_sm.C)
                vEnvio.codigo_sm = pGerenciamentoRisco.NumeroGerenciamentoRisco;

            vEnvio.tipo_pgr = WS.SolriRa.Buonny.Homolog.viagemTipo_pgr.G;
            vEnvio.rota_codigo_externo = pGerenciamentoRisco.CodigoExternoRota;
            vEnvio.cnpj_cliente = pGerenciamentoRisco.CnpjContrato;
            vEnvio.cnpj_embarcador = pGerenciamentoRisco.CnpjEmbarcador;
            vEnvio.cnpj_transportador = pGerenciamentoRisco.CnpjTransportadora;
            vEnvio.cnpj_gerenciadora_de_risco = pGerenciamentoRisco.CnpjCpfCodigoGerenciadoraRisco;
            vEnvio.pedido_cliente = pGerenciamentoRisco.NumeroControleInterno;
            vEnvio.numero_liberacao = null;
            vEnvio.tipo_de_transporte = pGerenciamentoRisco.CodigoProcedimentoEmbarque;
            vEnvio.observacao = null;
            vEnvio.controle_temperatura = null;

            // The driver block is always built, even when the record has no driver data, so blank
            // fields are sent exactly as the record holds them.
            vEnvio.motorista = Motorista_Homolog(pGerenciamentoRisco);
            // Veiculos_Homolog always returns at least the main vehicle entry, so this array is
            // never empty.
            vEnvio.veiculos = Veiculos_Homolog(pGerenciamentoRisco).ToArray();

            vEnvio.origem = Origem_Homolog(pGerenciamentoRisco);
            vEnvio.monitorar_retorno = false;

            vEnvio.data_previsao_inicio = pGerenciamentoRisco.DataInicioViagem;
            // data_previsao_fim keeps the proxy's default when the record has no end date.
            if (pGerenciamentoRisco.DataFimViagem.HasValue) vEnvio.data_previsao_fim = pGerenciamentoRisco.DataFimViagem.Value;

            // Itinerario_Homolog returns null when there are no deliveries. In that case
            // itinerario is left unset rather than sent as an empty array.
            List<DrateVio.Virtual.Services.WS.SolriRa.Buonny.Homolog.viagemAlvo> vItinerario = Itinerario_Homolog(pGerenciamentoRisco);
            if (vItinerario != null)
                vEnvio.itinerario = vItinerario.ToArray();

            // Both helpers return null, so the request carries no iscas and no escoltas.
            vEnvio.iscas = Iscas_Homolog(pGerenciamentoRisco);
            vEnvio.escoltas = Escoltas_Homolog(pGerenciamentoRisco);

            return vEnvio;
        }

        /// <summary>
        /// Copies the driver's CPF and name. The phone is the DDD followed directly by the number
        /// when a DDD is present, so "11" and "987654321" give "11987654321"; otherwise it is the
        /// number alone.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Homolog.viagemMotorista Motorista_Homolog(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            Services.WS.SolriRa.Buonny.Homolog.viagemMotorista vRetorno = new WS.SolriRa.Buonny.Homolog.viagemMotorista();

            vRetorno.cpf = pGerenciamentoRisco.MotoristaCpf;
            vRetorno.nome = pGerenciamentoRisco.MotoristaNome;

            if (!String.IsNullOrEmpty(pGerenciamentoRisco.MotoristaDddTelefone))
                vRetorno.telefone = pGerenciamentoRisco.MotoristaDddTelefone + pGerenciamentoRisco.MotoristaTelefone;
            else
                vRetorno.telefone = pGerenciamentoRisco.MotoristaTelefone;

            return vRetorno;
        }

        /// <summary>
        /// Lists plates in a fixed order: the main vehicle first, then Carreta1 to Carreta3. For
        /// example, Veiculo "A", Carreta1 "B", an empty Carreta2 and Carreta3 "C" give ["A", "B",
        /// "C"].
        /// </summary>
        private List<string> Veiculos_Homolog(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            List<string> vRetorno = new List<string>();

            // The main vehicle is added without a check, so an empty Veiculo still takes the first
            // position.
            vRetorno.Add(pGerenciamentoRisco.Veiculo);
            if (!String.IsNullOrEmpty(pGerenciamentoRisco.Carreta1)) vRetorno.Add(pGerenciamentoRisco.Carreta1);
            if (!String.IsNullOrEmpty(pGerenciamentoRisco.Carreta2)) vRetorno.Add(pGerenciamentoRisco.Carreta2);
            if (!String.IsNullOrEmpty(pGerenciamentoRisco.Carreta3)) vRetorno.Add(pGerenciamentoRisco.Carreta3);

            return vRetorno;
        }

        /// <summary>
        /// Returns null when OrigemViagem is empty. Otherwise the code is sent as codigo_externo,
        /// and the address, contact and coordinates are filled in from the Cadastro row for that
        /// code. Without such a row, only the code is sent.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Homolog.viagemOrigem Origem_Homolog(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            Services.WS.SolriRa.Buonny.Homolog.viagemOrigem vRetorno = null;

            if (!String.IsNullOrEmpty(pGerenciamentoRisco.OrigemViagem))
            {
                vRetorno = new WS.SolriRa.Buonny.Homolog.viagemOrigem();

                vRetorno.codigo_externo = pGerenciamentoRisco.OrigemViagem;

                BLL.Cadastro vCadastroU = new BLL.Cadastro(this.conexao);
                Types.Cadastro vCadastro = vCadastroU.Select(pGerenciamentoRisco.OrigemViagem);
                if (vCadastro.HasRow)
                {
                    vRetorno.descricao = vCadastro.RazaoSocial;
                    vRetorno.logradouro = vCadastro.Endereco;

                    if (vCadastro.Numero != null)
                        vRetorno.numero = vCadastro.Numero.ToString();

                    vRetorno.complemento = vCadastro.Complemento;
                    vRetorno.bairro = vCadastro.Bairro;

                    // The CEP is converted to an integer and left-padded with zeros to eight
                    // characters, so 1310100 becomes "01310100".
                    if (vCadastro.Cep != null)
                        vRetorno.cep = Convert.ToInt32(vCadastro.Cep).ToString().PadLeft(8, '0');

                    vRetorno.cidade = vCadastro.Cidade;
                    vRetorno.estado = vCadastro.Uf;

                    if (vCadastro.Latitude != null)
                        vRetorno.latitude = vCadastro.Latitude.Value;

                    if (vCadastro.Longitude != null)
                        vRetorno.longitude = vCadastro.Longitude.Value;

                    vRetorno.email = vCadastro.Email;

                    // The DDD is prefixed only when both parts are present. With no DDD, or with
                    // no number, FoneSemDdd alone is used, and it may be empty or null.
                    if (!String.IsNullOrEmpty(vCadastro.DddFone) && !String.IsNullOrEmpty(vCadastro.FoneSemDdd))
                        vRetorno.telefone = vCadastro.DddFone + vCadastro.FoneSemDdd;
                    else
                        vRetorno.telefone = vCadastro.FoneSemDdd;
                }
            }

            return vRetorno;
        }

        /// <summary>
        /// Produces one stop per distinct CnpjCpfCodigoCliente among the record's deliveries,
        /// filled in from Cadastro and loaded with that client's products. It returns null, not an
        /// empty list, when there are no deliveries; GerarIncluirSM_Homolog relies on this to leave
        /// itinerario unset.
        /// </summary>
        private List<Services.WS.SolriRa.Buonny.Homolog.viagemAlvo> Itinerario_Homolog(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            List<Services.WS.SolriRa.Buonny.Homolog.viagemAlvo> vRetorno = null;

            // Deliveries are read again every time a request is built, so a cancel sends the
            // record's current deliveries, not those of the original inclusion.
            var vEntregas = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRiscoEntregas(pGerenciamentoRisco.Sequencia);

            // MaxHoraChegada is the latest DtPrevisaoInicio among that client's deliveries, so
            // deliveries at 08:00 and 10:30 give 10:30. Max skips null values and returns null
            // only when all of them are null.
            var vEntregasOrdenadas = from doc in vEntregas
                                     group doc by doc.CnpjCpfCodigoCliente into g
                                     select new { CodigoCliente = g.Key, Entregas = g, MaxHoraChegada = g.Max(x => x.DtPrevisaoInicio) };

            foreach (var vItem in vEntregasOrdenadas)
            {
                // The list is created lazily so that the no-delivery case stays null.
                if (vRetorno == null) vRetorno = new List<WS.SolriRa.Buonny.Homolog.viagemAlvo>();

                Services.WS.SolriRa.Buonny.Homolog.viagemAlvo vItinerario = new WS.SolriRa.Buonny.Homolog.viagemAlvo();
                vItinerario.codigo_externo = vItem.CodigoCliente;

                BLL.Cadastro vCadastroU = new BLL.Cadastro(this.conexao);
                Types.Cadastro vCadastro = vCadastroU.Select(vItem.CodigoCliente);
                // Address handling matches Origem_Homolog: without a Cadastro row, the stop
                // carries only its code.
                if (vCadastro.HasRow)
                {
                    vItinerario.descricao = vCadastro.RazaoSocial;
                    vItinerario.logradouro = vCadastro.Endereco;

                    if (vCadastro.Numero != null)
                        vItinerario.numero = vCadastro.Numero.ToString();

                    vItinerario.complemento = vCadastro.Complemento;
                    vItinerario.bairro = vCadastro.Bairro;

                    if (vCadastro.Cep != null)
                        vItinerario.cep = Convert.ToInt32(vCadastro.Cep).ToString().PadLeft(8, '0');

                    vItinerario.cidade = vCadastro.Cidade;
                    vItinerario.estado = vCadastro.Uf;

                    if (vCadastro.Latitude != null)
                        vItinerario.latitude = vCadastro.Latitude.Value;

                    if (vCadastro.Longitude != null)
                        vItinerario.longitude = vCadastro.Longitude.Value;

                    vItinerario.email = vCadastro.Email;

                    if (!String.IsNullOrEmpty(vCadastro.DddFone) && !String.IsNullOrEmpty(vCadastro.FoneSemDdd))
                        vItinerario.telefone = vCadastro.DddFone + vCadastro.FoneSemDdd;
                    else
                        vItinerario.telefone = vCadastro.FoneSemDdd;
                }

                vItinerario.bandeira = null;
                vItinerario.regiao = null;

                // Every stop is sent with the same fixed tipo_parada value and with no time
                // window.
                vItinerario.tipo_parada = "2";

                vItinerario.janela_inicio = null;
                vItinerario.janela_fim = null;
                // previsao_de_chegada is set only when at least one of the client's deliveries has
                // a forecast; otherwise it keeps the proxy's default.
                if (vItem.MaxHoraChegada != null)
                    vItinerario.previsao_de_chegada = vItem.MaxHoraChegada.Value;

                // Products are looked up again by record sequence and client code rather than
                // taken from the grouped deliveries.
                List<Services.WS.SolriRa.Buonny.Homolog.viagemAlvoCarga> vDadosCarga = DadosCarga_Homolog(pGerenciamentoRisco, vItem.CodigoCliente, null);
                if (vDadosCarga != null)
                    vItinerario.dados_da_carga = vDadosCarga.ToArray();

                vRetorno.Add(vItinerario);
            }

            return vRetorno;
        }

        /// <summary>
        /// Returns one cargo entry per product row for the client, or null when there are none. A
        /// row with Erro set aborts the whole request build with an exception carrying the row's
        /// Mensagem, which the public method reports as Falha.
        /// </summary>
        private List<Services.WS.SolriRa.Buonny.Homolog.viagemAlvoCarga> DadosCarga_Homolog(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco, string pCodigoCliente, IEnumerable<GerenciamentoRiscoSelectEntregasRetorno> pEntregas)
        {
            List<Services.WS.SolriRa.Buonny.Homolog.viagemAlvoCarga> vRetorno = null;

            var vProdutos = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRiscoProdutos(pGerenciamentoRisco.Sequencia, -1, pCodigoCliente, true);
            foreach (GerenciamentoRiscoSelectProdutosRetorno vItem in vProdutos)
            {
                if (vItem.Erro)
                    throw new Exception(vItem.Mensagem);

                if (vRetorno == null) vRetorno = new List<WS.SolriRa.Buonny.Homolog.viagemAlvoCarga>();

                Services.WS.SolriRa.Buonny.Homolog.viagemAlvoCarga vCarga = new WS.SolriRa.Buonny.Homolog.viagemAlvoCarga();

                vCarga.loadplan_chassi = null;
                // nf is set only when the invoice number has a value; otherwise it keeps the
                // proxy's default.
                if (vItem.NumeroNotaFiscal.HasValue) vCarga.nf = vItem.NumeroNotaFiscal.ToString();
                vCarga.serie_nf = vItem.SerieNotaFiscal;
                vCarga.tipo_produto = vItem.CodigoExternoProduto;
                vCarga.valor_total_nf = vItem.ValorProduto;
                // The quantity is cast to Int64 before formatting. If it has a fractional part,
                // that part is dropped toward zero, so 12.9 is sent as "12".
                vCarga.volume = ((Int64)vItem.QuantidadeProduto).ToString();
                vCarga.peso = vItem.PesoProduto;

                vRetorno.Add(vCarga);
            }

            return vRetorno;
        }

        /// <summary>
        /// Always returns null, which leaves iscas out of the request.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Homolog.viagemIscas Iscas_Homolog(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            return null;
        }

        /// <summary>
        /// Always returns null, which leaves escoltas out of the request.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Homolog.viagemEscoltas Escoltas_Homolog(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            return null;
        }

        #endregion

        #region Producao

        /// <summary>
        /// Production twin of GerarIncluirSM_Homolog. It sets the same fields and fixed values
        /// using the Producao proxy types, so a field added to one request should also be added to
        /// the other.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Producao.viagem GerarIncluirSM_Producao(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco, Services.WS.SolriRa.Buonny.Producao.viagemOperacao_sm pOperacao)
        {
            Services.WS.SolriRa.Buonny.Producao.viagem vEnvio = new WS.SolriRa.Buonny.Producao.viagem();

            vEnvio.autenticacao = new WS.SolriRa.Buonny.Producao.viagemAutenticacao();
            vEnvio.autenticacao.token = pConfiguracao.LoginWS.Usuario;

            vEnvio.operacao_sm = pOperacao;
            if (pOperacao == WS.SolriRa.Buonny.Producao.viagemOperacao_sm.C)
                vEnvio.codigo_sm = pGerenciamentoRisco.NumeroGerenciamentoRisco;

            vEnvio.tipo_pgr = WS.SolriRa.Buonny.Producao.viagemTipo_pgr.G;
            vEnvio.rota_codigo_externo = pGerenciamentoRisco.CodigoExternoRota;
            vEnvio.cnpj_cliente = pGerenciamentoRisco.CnpjContrato;
            vEnvio.cnpj_embarcador = pGerenciamentoRisco.CnpjEmbarcador;
            vEnvio.cnpj_transportador = pGerenciamentoRisco.CnpjTransportadora;
            vEnvio.cnpj_gerenciadora_de_risco = pGerenciamentoRisco.CnpjCpfCodigoGerenciadoraRisco;
            vEnvio.pedido_cliente = pGerenciamentoRisco.NumeroControleInterno;
            vEnvio.numero_liberacao = null;
            vEnvio.tipo_de_transporte = pGerenciamentoRisco.CodigoProcedimentoEmbarque;
            vEnvio.observacao = null;
            vEnvio.controle_temperatura = null;

            vEnvio.motorista = Motorista_Producao(pGerenciamentoRisco);
            vEnvio.veiculos = Veiculos_Producao(pGerenciamentoRisco).ToArray();

            vEnvio.origem = Origem_Producao(pGerenciamentoRisco);
            vEnvio.monitorar_retorno = false;

            vEnvio.data_previsao_inicio = pGerenciamentoRisco.DataInicioViagem;
            if (pGerenciamentoRisco.DataFimViagem.HasValue) vEnvio.data_previsao_fim = pGerenciamentoRisco.DataFimViagem.Value;

            List<DrateVio.Virtual.Services.WS.SolriRa.Buonny.Producao.viagemAlvo> vItinerario = Itinerario_Producao(pGerenciamentoRisco);
            if (vItinerario != null)
                vEnvio.itinerario = vItinerario.ToArray();

            vEnvio.iscas = Iscas_Producao(pGerenciamentoRisco);
            vEnvio.escoltas = Escoltas_Producao(pGerenciamentoRisco);

            return vEnvio;
        }

        /// <summary>
        /// Same phone rule as Motorista_Homolog: the DDD and number are concatenated only when a
        /// DDD is present.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Producao.viagemMotorista Motorista_Producao(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            Services.WS.SolriRa.Buonny.Producao.viagemMotorista vRetorno = new WS.SolriRa.Buonny.Producao.viagemMotorista();

            vRetorno.cpf = pGerenciamentoRisco.MotoristaCpf;
            vRetorno.nome = pGerenciamentoRisco.MotoristaNome;

            if (!String.IsNullOrEmpty(pGerenciamentoRisco.MotoristaDddTelefone))
                vRetorno.telefone = pGerenciamentoRisco.MotoristaDddTelefone + pGerenciamentoRisco.MotoristaTelefone;
            else
                vRetorno.telefone = pGerenciamentoRisco.MotoristaTelefone;

            return vRetorno;
        }

        /// <summary>
        /// Same ordering as Veiculos_Homolog: the main vehicle always comes first, then only the
        /// non-empty trailers.
        /// </summary>
        private List<string> Veiculos_Producao(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            List<string> vRetorno = new List<string>();

            vRetorno.Add(pGerenciamentoRisco.Veiculo);
            if (!String.IsNullOrEmpty(pGerenciamentoRisco.Carreta1)) vRetorno.Add(pGerenciamentoRisco.Carreta1);
            if (!String.IsNullOrEmpty(pGerenciamentoRisco.Carreta2)) vRetorno.Add(pGerenciamentoRisco.Carreta2);
            if (!String.IsNullOrEmpty(pGerenciamentoRisco.Carreta3)) vRetorno.Add(pGerenciamentoRisco.Carreta3);

            return vRetorno;
        }

        /// <summary>
        /// Same as Origem_Homolog. It returns null without OrigemViagem, sends only the code when
        /// Cadastro has no row, and sends the full address otherwise.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Producao.viagemOrigem Origem_Producao(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            Services.WS.SolriRa.Buonny.Producao.viagemOrigem vRetorno = null;

            if (!String.IsNullOrEmpty(pGerenciamentoRisco.OrigemViagem))
            {
                vRetorno = new WS.SolriRa.Buonny.Producao.viagemOrigem();

                vRetorno.codigo_externo = pGerenciamentoRisco.OrigemViagem;

                BLL.Cadastro vCadastroU = new BLL.Cadastro(this.conexao);
                Types.Cadastro vCadastro = vCadastroU.Select(pGerenciamentoRisco.OrigemViagem);
                if (vCadastro.HasRow)
                {
                    vRetorno.descricao = vCadastro.RazaoSocial;
                    vRetorno.logradouro = vCadastro.Endereco;

                    if (vCadastro.Numero != null)
                        vRetorno.numero = vCadastro.Numero.ToString();

                    vRetorno.complemento = vCadastro.Complemento;
                    vRetorno.bairro = vCadastro.Bairro;

                    // Same eight-digit zero padding as in the Homolog origin, so 1310100 is sent
                    // as "01310100".
                    if (vCadastro.Cep != null)
                        vRetorno.cep = Convert.ToInt32(vCadastro.Cep).ToString().PadLeft(8, '0');

                    vRetorno.cidade = vCadastro.Cidade;
                    vRetorno.estado = vCadastro.Uf;

                    if (vCadastro.Latitude != null)
                        vRetorno.latitude = vCadastro.Latitude.Value;

                    if (vCadastro.Longitude != null)
                        vRetorno.longitude = vCadastro.Longitude.Value;

                    vRetorno.email = vCadastro.Email;

                    if (!String.IsNullOrEmpty(vCadastro.DddFone) && !String.IsNullOrEmpty(vCadastro.FoneSemDdd))
                        vRetorno.telefone = vCadastro.DddFone + vCadastro.FoneSemDdd;
                    else
                        vRetorno.telefone = vCadastro.FoneSemDdd;
                }
            }

            return vRetorno;
        }

        /// <summary>
        /// Same grouping as Itinerario_Homolog: one stop per client code, the latest forecast as
        /// arrival, and null when there are no deliveries.
        /// </summary>
        private List<Services.WS.SolriRa.Buonny.Producao.viagemAlvo> Itinerario_Producao(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            List<Services.WS.SolriRa.Buonny.Producao.viagemAlvo> vRetorno = null;

            var vEntregas = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRiscoEntregas(pGerenciamentoRisco.Sequencia);

            var vEntregasOrdenadas = from doc in vEntregas
                                     group doc by doc.CnpjCpfCodigoCliente into g
                                     select new { CodigoCliente = g.Key, Entregas = g, MaxHoraChegada = g.Max(x => x.DtPrevisaoInicio) };

            foreach (var vItem in vEntregasOrdenadas)
            {
                if (vRetorno == null) vRetorno = new List<WS.SolriRa.Buonny.Producao.viagemAlvo>();

                Services.WS.SolriRa.Buonny.Producao.viagemAlvo vItinerario = new WS.SolriRa.Buonny.Producao.viagemAlvo();
                vItinerario.codigo_externo = vItem.CodigoCliente;

                BLL.Cadastro vCadastroU = new BLL.Cadastro(this.conexao);
                Types.Cadastro vCadastro = vCadastroU.Select(vItem.CodigoCliente);
                if (vCadastro.HasRow)
                {
                    vItinerario.descricao = vCadastro.RazaoSocial;
                    vItinerario.logradouro = vCadastro.Endereco;

                    if (vCadastro.Numero != null)
                        vItinerario.numero = vCadastro.Numero.ToString();

                    vItinerario.complemento = vCadastro.Complemento;
                    vItinerario.bairro = vCadastro.Bairro;

                    if (vCadastro.Cep != null)
                        vItinerario.cep = Convert.ToInt32(vCadastro.Cep).ToString().PadLeft(8, '0');

                    vItinerario.cidade = vCadastro.Cidade;
                    vItinerario.estado = vCadastro.Uf;

                    if (vCadastro.Latitude != null)
                        vItinerario.latitude = vCadastro.Latitude.Value;

                    if (vCadastro.Longitude != null)
                        vItinerario.longitude = vCadastro.Longitude.Value;

                    vItinerario.email = vCadastro.Email;

                    if (!String.IsNullOrEmpty(vCadastro.DddFone) && !String.IsNullOrEmpty(vCadastro.FoneSemDdd))
                        vItinerario.telefone = vCadastro.DddFone + vCadastro.FoneSemDdd;
                    else
                        vItinerario.telefone = vCadastro.FoneSemDdd;
                }

                vItinerario.bandeira = null;
                vItinerario.regiao = null;

                vItinerario.tipo_parada = "2";

                vItinerario.janela_inicio = null;
                vItinerario.janela_fim = null;
                if (vItem.MaxHoraChegada != null)
                    vItinerario.previsao_de_chegada = vItem.MaxHoraChegada.Value;

                List<Services.WS.SolriRa.Buonny.Producao.viagemAlvoCarga> vDadosCarga = DadosCarga_Producao(pGerenciamentoRisco, vItem.CodigoCliente, null);
                if (vDadosCarga != null)
                    vItinerario.dados_da_carga = vDadosCarga.ToArray();

                vRetorno.Add(vItinerario);
            }

            return vRetorno;
        }

        /// <summary>
        /// Same as DadosCarga_Homolog, including the exception on a row flagged with Erro and the
        /// null result when there are no products.
        /// </summary>
        private List<Services.WS.SolriRa.Buonny.Producao.viagemAlvoCarga> DadosCarga_Producao(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco, string pCodigoCliente, IEnumerable<GerenciamentoRiscoSelectEntregasRetorno> pEntregas)
        {
            List<Services.WS.SolriRa.Buonny.Producao.viagemAlvoCarga> vRetorno = null;

            var vProdutos = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRiscoProdutos(pGerenciamentoRisco.Sequencia, -1, pCodigoCliente, true);
            foreach (GerenciamentoRiscoSelectProdutosRetorno vItem in vProdutos)
            {
                if (vItem.Erro)
                    throw new Exception(vItem.Mensagem);

                if (vRetorno == null) vRetorno = new List<WS.SolriRa.Buonny.Producao.viagemAlvoCarga>();

                Services.WS.SolriRa.Buonny.Producao.viagemAlvoCarga vCarga = new WS.SolriRa.Buonny.Producao.viagemAlvoCarga();

                vCarga.loadplan_chassi = null;
                if (vItem.NumeroNotaFiscal.HasValue) vCarga.nf = vItem.NumeroNotaFiscal.ToString();
                vCarga.serie_nf = vItem.SerieNotaFiscal;
                vCarga.tipo_produto = vItem.CodigoExternoProduto;
                vCarga.valor_total_nf = vItem.ValorProduto;
                // The same Int64 truncation of the quantity applies here as in the Homolog cargo.
                vCarga.volume = ((Int64)vItem.QuantidadeProduto).ToString();
                vCarga.peso = vItem.PesoProduto;

                vRetorno.Add(vCarga);
            }

            return vRetorno;
        }

        /// <summary>
        /// Returns null, so production requests also carry no iscas.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Producao.viagemIscas Iscas_Producao(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            return null;
        }

        /// <summary>
        /// Returns null, so production requests also carry no escoltas.
        /// </summary>
        private Services.WS.SolriRa.Buonny.Producao.viagemEscoltas Escoltas_Producao(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            return null;
        }

        #endregion

        #endregion
    }
}
