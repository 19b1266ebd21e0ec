/*
 * Builds and sends trip plans to a risk-management web service, and cancels them, for one
 * risk-management record identified by its sequence number. EnviarViagem and CancelarViagem run
 * the same four steps, each in its own try/catch that logs and returns a Falha result: load the
 * record, build the request, call PlanService.criarPlanoViagem, then record the exchange and
 * interpret the reply. The request builders turn the record and its deliveries into nested proxy
 * beans for carrier, driver, vehicles, origin and grouped destinations. Both paths store the
 * serialized request and reply in the database and on disk. All database access goes through the
 * connection given to the constructor.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.SolriRa.InfoLog;
using static DrateVio.Virtual.Services.Shared.Enums;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml;
using query = DrateVio.Virtual.Services.WS.SolriRa.InfoLog;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Holds no state other than the connection, so the same instance can run several sends or
    /// cancellations one after another. Each call opens its own PlanService proxy.
    /// </summary>
    public class InfoLog
    {
        #region Propriedades

        /// <summary>
        /// Set only by the constructor. It is passed to every business-layer object the methods
        /// create, and to the static result-recording calls, so all reads and writes share this
        /// connection.
        /// </summary>
        DrateVio.Virtual.OpenAccess.PelvivioConnection conexao;

        #endregion Propriedades


        #region Cancelar Viagem

        /// <summary>
        /// Método para cancelar viagem no webservice.
        /// </summary>
        /// <param name="configuracao"></param>
        /// <param name="pSequenciaGR"></param>
        /// <param name="pJustificativa"></param>
        /// <returns></returns>
        public RetornoWSDrateVio CancelarViagem(Configuracao configuracao, long pSequenciaGR = 0, string pJustificativa = "")
        {
            // The cancel request reuses the criarPlanoViagem request and response types. What
            // makes it a cancellation is the header that GerarCancelarPlanoViagem fills in.
            query.criarPlanoViagem planEntregaParam = null;
            query.criarPlanoViagemResponse resposta = null;
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();
            GerenciamentoRiscoSelectRetorno vGerenciamentoRisco = null;

            // With the default of 0, the lookup is still attempted. SaveXmlBD later skips its
            // database write for sequence 0, but the file copy is still written under the name
            // "0".
            long vSequenciaGR = pSequenciaGR;

            #region Buscar GR
            // Each stage has its own try/catch that returns at once. A failure in one stage stops
            // every later stage, including the XML recording.
            try
            {
                // The loaded record supplies the plan number for the header and the Sequencia used
                // when the result is recorded. Unlike EnviarViagem, the configuration is not
                // loaded here; the caller passes it in.
                vGerenciamentoRisco = new GerenciamentoRisco(conexao)
                          .SelectGerenciamentoRisco(vSequenciaGR);
            }
            catch (Exception ex)
            {
                // The null checks turn a missing message, inner exception or stack trace into an
                // empty string, so string.Format always gets three strings.
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                // Only the bare exception message is returned to the caller. The detailed text,
                // with the inner exception and stack trace, goes only to the log.
                string vMensagemBasica = string.Format("{0}", pMensagemErroFull);
                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);

                // Logged before the result is built, so a failed lookup is always traced even if
                // the caller ignores the returned message.
                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);

                // Falha plus the exception message is the one failure shape this method returns,
                // whichever stage failed.
                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMensagemBasica;
                return vRetorno;
            }
            #endregion Buscar GR


            #region Gerar Envio Web Service
            // Building the request reads pConfiguracao.LoginWS and the record's plan number. A
            // null configuration or a null record ends up in this catch.
            try
            {
                // Only the user credentials and a header naming the plan to delete are built here.
                // No carrier, vehicle or itinerary is sent for a cancellation.
                planEntregaParam = GerarCancelarPlanoViagem
                                                    (
                                                    configuracao
                                                    , vGerenciamentoRisco
                                                    );
            }
            catch (Exception ex)
            {
                // Same handling as the lookup failure: log the full detail, return only the
                // message.
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemBasica = string.Format("{0}", pMensagemErroFull);
                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);

                // The message is logged before returning, so a failure to build the request still
                // leaves a trace even though no XML is recorded on this path.
                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMensagemBasica;
                return vRetorno;
            }
            #endregion Gerar Envio Web Service

            #region Enviar Requisição WebService
            // Transport and SOAP errors from the call are caught here, and no XML is recorded when
            // this stage fails.
            try
            {
                // The using block disposes the proxy once the single call returns, whether or not
                // it succeeds.
                using (var webServicePlan = new DrateVio.Virtual.Services.WS.SolriRa.InfoLog.PlanService())
                {
                    // The endpoint comes from the stored configuration on every call, so the
                    // proxy's built-in default address is never used here.
                    webServicePlan.Url = configuracao.LoginWS.URL;//Homologação//Producao        
                    // The reply is kept in resposta, both for the XML record and for
                    // ProcessarRetornoCancelarViagem.
                    resposta = webServicePlan.criarPlanoViagem(planEntregaParam);
                }
            }
            catch (Exception ex)
            {
                // Reached when the remote call throws, for example a timeout or a fault. The reply
                // is left null.
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemBasica = string.Format("{0}", pMensagemErroFull);
                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);

                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);

                // A failed call is reported as Falha with the exception text. The stored record's
                // status is not changed on this path.
                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMensagemBasica;

                return vRetorno;
            }
            #endregion Enviar Requisição WebService

            #region Grava Envio XML
            // Grava XML SERIALIZADO
            GravarXMLCancelarViagem(vSequenciaGR, planEntregaParam, resposta);
            #endregion Grava Envio XML


            #region Processar Retorno
            try
            {
                // Recording the XML happens before this step and catches its own errors, so a
                // recording failure never stops the reply from being interpreted.
                return ProcessarRetornoCancelarViagem(resposta, vGerenciamentoRisco, pJustificativa);
            }
            catch (Exception ex)
            {

                // Catches errors raised while interpreting the reply, such as a failure inside
                // GravarRetornoGerenciadoraRisco when it writes the Cancelado status.
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemBasica = string.Format("{0}", pMensagemErroFull);
                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);

                // A failure here can come after the remote side already accepted the cancellation.
                // The caller still gets Falha.
                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMensagemBasica;
                return vRetorno;
            }
            #endregion
        }
        /// <summary>
        /// Processa o retorno do WebService
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <param name="pGerenciamentoRiscoSelect"></param>
        /// <param name="pJustificativa"></param>
        /// <returns></returns>
        private RetornoWSDrateVio ProcessarRetornoCancelarViagem(query.criarPlanoViagemResponse pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa = "")
        {
            // A new result object is built here and never shared with CancelarViagem's own result.
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();
            // A null reply or a reply with no Resultado is reported with a generic message, and
            // nothing is written to the database.
            if (pRetornoWS == null || pRetornoWS.Resultado == null)
            {
                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = string.Concat("Ocorreu erro ao consumir o webservice.");
            }
            else
            {
                // Only the exact code "00" counts as an accepted cancellation. Any other code,
                // including null or an empty string, falls into the rejection branch.
                if (pRetornoWS.Resultado.Codigo == "00")
                {
                    vRetorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    vRetorno.Mensagem = pRetornoWS.Resultado.Mensagem;
                    // On success the record's status is set to Cancelado with the caller's
                    // justification. The empty strings and 0 leave the plan identifier and the
                    // other slots blank.
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao,
                        pGerenciamentoRiscoSelect.Sequencia,
                        ""
                        , 0
                        , SituacaoEnvioGR.Cancelado
                        , pJustificativa
                        , ""
                        , ""
                        , false);
                }
                else
                {
                    // A rejection is only returned. Unlike in ProcessarRetornoEnviarViagem, no
                    // status is written to the database here.
                    vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    // The prefix is always present, and the remote text is appended when there is
                    // one. For example, code "05" with message "X" gives "Rejeitado pela
                    // gerenciadora de risco: Não foi possível cancelar a viagem: X".
                    vRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: ";
                    // With an empty or null remote message, a fixed sentence follows the prefix,
                    // so the caller never gets the prefix alone.
                    if (!string.IsNullOrEmpty(pRetornoWS.Resultado.Mensagem))
                    {
                        vRetorno.Mensagem = vRetorno.Mensagem + string.Format("Não foi possível cancelar a viagem: {0}", pRetornoWS.Resultado.Mensagem);
                    }
                    else
                    {
                        vRetorno.Mensagem = vRetorno.Mensagem + "Não foi possível cancelar a viagem!";
                    }
                   
                }

            }

            // Reached for the null-reply, accepted and rejected cases alike. Exceptions from the
            // recording call propagate to CancelarViagem's catch.
            return vRetorno;
        }

        /// <summary>
        /// Grava o XML Em SQL O/U Arquivo
        /// </summary>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pEnvioWS"></param>
        /// <param name="pRetornoWS"></param>
        private void GravarXMLCancelarViagem(long pSequenciaGerenciamentoRisco, query.criarPlanoViagem pEnvioWS, query.criarPlanoViagemResponse pRetornoWS)
        {
            // The outer catch only logs. Recording is best-effort and never changes the result
            // CancelarViagem returns.
            try
            {
                XmlDocument vXmlEnvio = null;
                XmlDocument vXmlRetorno = null;
                string vRetornoDetalhado = null;

                // A null request, which cannot happen on the path that calls this method, would
                // simply leave the request XML null.
                if (pEnvioWS != null)
                {
                    // The real password is captured first so it can be put back after serializing
                    // the masked copy.
                    string vSenha = pEnvioWS.Usuario != null ? pEnvioWS.Usuario.Senha : null;
                    try
                    {
                        // Masking the password before serializing keeps it out of both the
                        // database row and the file copy built from vXmlEnvio.
                        if (pEnvioWS.Usuario != null) pEnvioWS.Usuario.Senha = "***";
                        // A serialization error is swallowed by the empty catch, leaving vXmlEnvio
                        // null. Recording then continues with only the reply.
                        vXmlEnvio = Serializacao.Serialize(pEnvioWS);
                    }
                    catch { }
                    finally
                    {
                        // Runs even when serialization throws, so the request object always leaves
                        // this method with its original password.
                        if (pEnvioWS.Usuario != null) pEnvioWS.Usuario.Senha = vSenha;
                    }
                }

                // With a null reply, only the request is recorded, with a null reply XML and no
                // detailed message.
                if (pRetornoWS != null)
                {
                    try
                    {
                        // A failure to serialize the reply is swallowed like the request's, so the
                        // remaining fields can still be saved.
                        vXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    // The remote message is stored separately as the detailed message, so it can
                    // be read without parsing the reply XML.
                    if (pRetornoWS.Resultado != null)
                    {
                        vRetornoDetalhado = pRetornoWS.Resultado.Mensagem;
                    }
                }

                // Cancellations use operation GerenciamentoRisco with complement
                // "CancelarPlanoViagem". Because SaveXmlBD keys its upsert on sequence, operation
                // and complement, each cancellation overwrites the previous cancellation row
                // without touching the create/update row.
                SaveXmlBD(pSequenciaGerenciamentoRisco, global::DrateVio.Virtual.Types.SolriRa.Enums.Operacao.GerenciamentoRisco, "CancelarPlanoViagem", vXmlEnvio != null ? vXmlEnvio.OuterXml : null, vXmlRetorno != null ? vXmlRetorno.OuterXml : null, vRetornoDetalhado);

                // Logged after the database write returns. If SaveXmlBD throws, this line and the
                // file save are skipped and the outer catch logs instead.
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Gravacao);

                // The file copy is named by service "CancelarPlanoViagem" and the sequence number,
                // and is still written when SaveXmlBD returned early because the sequence was 0.
                SaveXml("CancelarPlanoViagem", pSequenciaGerenciamentoRisco.ToString(), vXmlEnvio != null ? vXmlEnvio.OuterXml : null, vXmlRetorno != null ? vXmlRetorno.OuterXml : null);
            }
            catch (Exception ex)
            {
                // Any failure in the database or file save ends here and is only logged.
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);
                // Nothing is rethrown, so CancelarViagem always goes on to process the reply.
                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Preenche plano para enviar
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGerenciamentoRisco"></param>
        /// <returns></returns>
        private query.criarPlanoViagem GerarCancelarPlanoViagem(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // The cancel request reuses the create-plan bean. Only Usuario and Plano.Cabecalho are
            // set; every other member stays null.
            query.criarPlanoViagem lRetorno = new query.criarPlanoViagem();
          
            // Usuario
            lRetorno.Usuario = new query.userBean();
            // Credentials come from the same LoginWS entry that supplies the endpoint URL in
            // CancelarViagem.
            lRetorno.Usuario.Nome = pConfiguracao.LoginWS.Usuario;
            lRetorno.Usuario.Senha = pConfiguracao.LoginWS.Senha;

            // Criar Plano
            lRetorno.Plano = new query.planBean();

            // Cabeçalho
            lRetorno.Plano.Cabecalho = new query.planHeaderBean();

            // The process name "DELETE" tells the service to remove the plan instead of creating
            // or updating one.
            lRetorno.Plano.Cabecalho.NomeProcesso = "DELETE";

            // A fixed operation code is used here, whereas the create path takes CodigoOperacao
            // from the record.
            lRetorno.Plano.Cabecalho.CodigoOperacao = "461";
            // The plan is named by the number stored on the record. If that number is empty, the
            // request carries no identifier to delete.
            lRetorno.Plano.Cabecalho.IdentificadorPlano = pGerenciamentoRisco.NumeroGerenciamentoRisco;

            return lRetorno;
        }
        #endregion Cancelar Viagem

        #region Criar Viagem

        /// <summary>
        /// Every method that touches the database depends on this connection, so the instance must
        /// be built with the connection it should use.
        /// </summary>
        public InfoLog(PelvivioConnection pConexao)
        {
            // The field is never reassigned after this, so every call made through this instance
            // uses this connection.
            conexao = pConexao;
        }
        /// <summary>
        /// Método para enviar viagem para o webservice.
        /// </summary>
        /// <param name="pDUVList"></param>
        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            // Every failure path fills and returns this object. Success returns the object built
            // by ProcessarRetornoEnviarViagem instead.
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();
            GerenciamentoRiscoSelectRetorno vGerenciamentoRisco = null;
            Configuracao configuracao;

            query.criarPlanoViagem planEntregaParam = null;
            query.criarPlanoViagemResponse resposta = null;

            // Passed through to ProcessarRetornoEnviarViagem while still empty.
            List<string> mensagens = new List<string>();

            // Starts at 0 so that, if the lookup fails before it is set, nothing later depends on
            // a real sequence.
            long vSequenciaGR = 0;

            #region Buscar GR
            try
            {
                // Only the first item's sequence is used, so all items are expected to share one
                // record. An empty list makes FirstOrDefault return null, and reading SequenciaGR
                // then throws; the catch below turns that into Falha.
                vSequenciaGR = pDUVList.FirstOrDefault().SequenciaGR;


                // Loads the risk-management record whose fields and deliveries feed
                // GerarCriarPlanoViagem.
                vGerenciamentoRisco = new GerenciamentoRisco(conexao)
                        .SelectGerenciamentoRisco(vSequenciaGR);

                // The configuration is looked up by the same sequence. It supplies both the
                // credentials placed in the request and the endpoint URL.
                configuracao = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, vSequenciaGR);
            }
            catch (Exception ex)
            {
                // One catch covers an empty list, a failed record lookup and a failed
                // configuration lookup. The caller sees only the first exception's message.
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemBasica = string.Format("{0}", pMensagemErroFull);
                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);

                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);

                // Because the method returns here, configuracao is always assigned before any
                // later stage uses it.
                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMensagemBasica;
                return vRetorno;
            }
            #endregion Buscar GR

            #region Gerar Envio Web Service
            try
            {
                // Builds the full create-or-update request. A missing configuration entry or
                // record field that the builders dereference surfaces in this catch.
                planEntregaParam = GerarCriarPlanoViagem
                                                (configuracao
                                                , vGerenciamentoRisco
                                                );
            }
            catch (Exception ex)
            {
                // Also catches failures from the database lookups done while building: the
                // carrier, vehicle, origin and delivery queries.
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemBasica = string.Format("{0}", pMensagemErroFull);
                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);

                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMensagemBasica;
                return vRetorno;
            }
            #endregion Gerar Envio Web Service

            #region Enviar Requisição WebService
            try
            {
                // Same call pattern as the cancellation: one proxy per send, disposed by the using
                // block.
                using (var webServicePlan = new DrateVio.Virtual.Services.WS.SolriRa.InfoLog.PlanService())
                {
                    // The URL comes from the configuration loaded above, so the environment is
                    // chosen by stored data, not by code.
                    webServicePlan.Url = configuracao.LoginWS.URL;//Homologação//Producao        
                    resposta = webServicePlan.criarPlanoViagem(planEntregaParam);
                }
            }
            catch (Exception ex)
            {
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemBasica = string.Format("{0}", pMensagemErroFull);
                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);

                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);

                // On a failed call the request is still recorded, with a null reply, so the
                // attempted payload can be inspected later.
                GravarXMLCriarPlanoViagem(vSequenciaGR, planEntregaParam, null);

                // As in the other failure paths, only the message reaches the caller.
                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMensagemBasica;

                return vRetorno;
            }
            #endregion Enviar Requisição WebService

            #region Grava Envio XML
            // Grava XML SERIALIZADO
            GravarXMLCriarPlanoViagem(vSequenciaGR, planEntregaParam, resposta);
            #endregion Grava Envio XML

            #region Processar Retorno
            try
            {
                // Interprets the reply and updates the record's status. XML recording has already
                // run and does not affect this step.
                return ProcessarRetornoEnviarViagem(resposta, vGerenciamentoRisco, mensagens);
            }
            catch (Exception ex)
            {

                // Catches failures from recording the result, for example in
                // GravarRetornoGerenciadoraRisco.
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemBasica = string.Format("{0}", pMensagemErroFull);
                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);

                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);

                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = vMensagemBasica;
                return vRetorno;
            }
            #endregion
        }
        /// <summary>
        /// Processa o retorno do webservice.
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <param name="pGerenciamentoRiscoSelect"></param>
        /// <param name="pMensagemAdicional"></param>
        /// <returns></returns>
        public RetornoWSDrateVio ProcessarRetornoEnviarViagem(query.criarPlanoViagemResponse pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            // The caller's result object is not reused. This method builds its own, which
            // CancelarViagem or EnviarViagem return as is.
            RetornoWSDrateVio vRetorno = new RetornoWSDrateVio();

            // Same guard as the cancel path. A missing reply is a failure and nothing is written.
            if (pRetornoWS == null || pRetornoWS.Resultado == null)
            {
                vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                vRetorno.Mensagem = string.Concat("Ocorreu erro ao consumir o webservice.");
            }
            else
            {
                // Acceptance needs both conditions: code "00" and a validation id of exactly "01"
                // or "02". For example, "00" with "03" is rejected, and so is "01" with "01".
                if (pRetornoWS.Resultado.Codigo != "00"
                        || (pRetornoWS.Resultado.idValidacaoRisco != "01" && pRetornoWS.Resultado.idValidacaoRisco != "02"))
                {
                    // Rejection is returned as Falha and also stored on the record below.
                    vRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    // The remote message is appended without a null check, so a null message
                    // leaves just the prefix.
                    vRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + pRetornoWS.Resultado.Mensagem;

                    // Gravar Retorno
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia,
                      ""
                      , 0
                      , SituacaoEnvioGR.Rejeitado
                      , vRetorno.Mensagem
                      , ""
                      , ""
                      , false);
                    // Returns early so the success branch cannot run after a rejection.
                    return vRetorno;
                }
                else
                {
                    // Only this branch records the plan identifier returned by the service, which
                    // later update and cancel requests read back as NumeroGerenciamentoRisco.
                    vRetorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    // The caller receives the service's own message text on success.
                    vRetorno.Mensagem = pRetornoWS.Resultado.Mensagem;

                    // Gravar Retorno
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia,
                       pRetornoWS.Resultado.IdentificadorPlano
                       , 0
                       , SituacaoEnvioGR.RetornadoPlano
                       , pRetornoWS.Resultado.Mensagem
                       , ""
                       , ""
                       , false);
                }
            }
            // Only the null-reply and success cases reach this return.
            return vRetorno;
        }

        /// <summary>
        /// Grava XML em arquivo
        /// </summary>
        /// <param name="pNomeServico"></param>
        /// <param name="pComplementoNome"></param>
        /// <param name="pXmlEnvio"></param>
        /// <param name="pXmlRetorno"></param>
        private void SaveXml(string pNomeServico, string pComplementoNome, string pXmlEnvio, string pXmlRetorno)
        {
            // Files are grouped by day, then by service name, partner "INFOLOG" and the given
            // operation name. This helper decides the final path and file names.
            FileSystemHelper lFileSystemHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.ByDay,
                ServiceName = TipoIntegracao.SolriRa.ToString(),
                PartnerName = "INFOLOG",
                PartnerServiceName = pNomeServico
            };
            // pComplementoNome, the sequence number in both callers, keeps the saves for different
            // records apart. The request and reply texts may be null.
            lFileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            // Called only after SaveXml returns normally. An exception from SaveXml propagates to
            // the caller's catch.
            lFileSystemHelper.Dispose();
        }
        /// <summary>
        /// Grava Xml no Banco
        /// </summary>
        /// <param name="pSequenciaGR"></param>
        /// <param name="pOperacao"></param>
        /// <param name="pComplemento"></param>
        /// <param name="pXmlEnvio"></param>
        /// <param name="pXmlRetorno"></param>
        /// <param name="cMensagemRetornoDetalhada"></param>
        private void SaveXmlBD(long pSequenciaGR, global::DrateVio.Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            // Sequence 0 means there is no record to attach the XML to, so nothing is stored.
            if (pSequenciaGR == 0) return;

            // This business object is built without the shared connection, unlike the others in
            // this class.
            var vGerenciamentoRisco_XmlBLL = new global::DrateVio.Virtual.BLL.GerenciamentoRisco_Xml();

            global::DrateVio.Virtual.Types.GerenciamentoRisco_Xml vGerenciamentoRisco_XmlType = new global::DrateVio.Virtual.Types.GerenciamentoRisco_Xml();

            // Looks up an existing row by sequence, operation and complement. The result's
            // Sequencia tells whether such a row exists.
            vGerenciamentoRisco_XmlType = vGerenciamentoRisco_XmlBLL.Select(pSequenciaGR, (int)pOperacao, pComplemento);

            // A positive Sequencia means a row exists and is updated, so repeated sends for the
            // same key keep one row with the latest XML.
            if (vGerenciamentoRisco_XmlType.Sequencia > 0)
            {
                // Empty strings are stored as null, so a missing request or reply is always null
                // in the table.
                vGerenciamentoRisco_XmlType.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                vGerenciamentoRisco_XmlType.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                vGerenciamentoRisco_XmlType.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                // Updates stamp DtAlt; inserts stamp DtInc instead, so the two stamps show when a
                // row was created and when it was last changed.
                vGerenciamentoRisco_XmlType.DtAlt = DateTime.Now;

                // Replaces the XML, the detailed message and DtAlt on the existing row.
                vGerenciamentoRisco_XmlBLL.Update(vGerenciamentoRisco_XmlType);
            }
            else
            {
                // The key fields are set only on insert, because an updated row already has them.
                vGerenciamentoRisco_XmlType.Sequencia = pSequenciaGR;
                vGerenciamentoRisco_XmlType.Operacao = (int)pOperacao;
                vGerenciamentoRisco_XmlType.Complemento = pComplemento;
                vGerenciamentoRisco_XmlType.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                vGerenciamentoRisco_XmlType.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                vGerenciamentoRisco_XmlType.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                // New rows get only DtInc. DtAlt stays at whatever default the type has.
                vGerenciamentoRisco_XmlType.DtInc = DateTime.Now;

                // Inserts into the object returned by Select, after overwriting its key and data
                // fields.
                vGerenciamentoRisco_XmlBLL.Insert(vGerenciamentoRisco_XmlType);
            }
        }

        /// <summary>
        /// Stores a request/reply pair keyed by group, company and risk manager instead of by
        /// record sequence. Each call inserts a new row and never updates one.
        /// </summary>
        private void SaveXmlBDGRRETWS(
            int pGrupo
            , int pEmpresa
            , int pIdGerenciadoraRisco
            , global::DrateVio.Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario)
        {
            // Unlike SaveXmlBD, this one uses the shared connection.
            var vGerenciadoraRisco_RetornowsBLL = new global::DrateVio.Virtual.BLL.GerenciadoraRisco_Retornows(conexao);

            global::DrateVio.Virtual.Types.GerenciadoraRisco_Retornows vGerenciadoraRisco_RetornowsType = new global::DrateVio.Virtual.Types.GerenciadoraRisco_Retornows()
            {
                // The id is generated before the insert, so each call takes a fresh sequence
                // value.
                id = vGerenciadoraRisco_RetornowsBLL.GeraSequencia()
            };

            vGerenciadoraRisco_RetornowsType.Grupo = pGrupo;
            vGerenciadoraRisco_RetornowsType.Empresa = pEmpresa;
            vGerenciadoraRisco_RetornowsType.idGerenciadoraRisco = pIdGerenciadoraRisco;
            vGerenciadoraRisco_RetornowsType.Operacao = (int)pOperacao;
            // As in SaveXmlBD, empty XML text is stored as null.
            vGerenciadoraRisco_RetornowsType.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
            vGerenciadoraRisco_RetornowsType.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
            vGerenciadoraRisco_RetornowsType.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            vGerenciadoraRisco_RetornowsType.Complemento = pComplemento;
            vGerenciadoraRisco_RetornowsType.CodigoUsuario = pCodigoUsuario;
            vGerenciadoraRisco_RetornowsType.DtInc = DateTime.Now;

            // Always an insert. Calling it twice with the same arguments leaves two rows.
            vGerenciadoraRisco_RetornowsBLL.Insert(vGerenciadoraRisco_RetornowsType);

        }

        /// <summary>
        /// Grava o XML Em SQL O/U Arquivo
        /// </summary>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pEnvioWS"></param>
        /// <param name="pRetornoWS"></param>
        private void GravarXMLCriarPlanoViagem(long pSequenciaGerenciamentoRisco, query.criarPlanoViagem pEnvioWS, query.criarPlanoViagemResponse pRetornoWS)
        {
            // Same best-effort recording as GravarXMLCancelarViagem: errors are logged and never
            // reach EnviarViagem.
            try
            {
                XmlDocument vXmlEnvio = null;
                XmlDocument vXmlRetorno = null;
                string vRetornoDetalhado = null;

                // When called from the send-failure path, the request is present and the reply is
                // null.
                if (pEnvioWS != null)
                {
                    // The real password is saved so the masked value below can be undone.
                    string vSenha = pEnvioWS.Usuario != null ? pEnvioWS.Usuario.Senha : null;
                    try
                    {
                        if (pEnvioWS.Usuario != null) pEnvioWS.Usuario.Senha = "***";
                        vXmlEnvio = Serializacao.Serialize(pEnvioWS);
                    }
                    catch { }
                    finally
                    {
                        // Restores the password even when serialization throws, leaving the
                        // request as it was before.
                        if (pEnvioWS.Usuario != null) pEnvioWS.Usuario.Senha = vSenha;
                    }
                }

                // A null reply skips both the reply XML and the detailed message.
                if (pRetornoWS != null)
                {
                    try
                    {
                        vXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    // Keeps the service's message text for the detailed-message column.
                    if (pRetornoWS.Resultado != null)
                    {
                        vRetornoDetalhado = pRetornoWS.Resultado.Mensagem;
                    }
                }

                // Create and update sends share operation Cadastro with complement
                // "GerenciamentoRisco", so each send overwrites the previous send's row for this
                // sequence while cancellation rows stay separate.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.Cadastro, "GerenciamentoRisco", vXmlEnvio != null ? vXmlEnvio.OuterXml : null, vXmlRetorno != null ? vXmlRetorno.OuterXml : null, vRetornoDetalhado);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Gravacao);

                // The file copy uses the service name "CriarPlanoViagem", which separates it on
                // disk from cancellations.
                SaveXml("CriarPlanoViagem", pSequenciaGerenciamentoRisco.ToString(), vXmlEnvio != null ? vXmlEnvio.OuterXml : null, vXmlRetorno != null ? vXmlRetorno.OuterXml : null);
            }
            catch (Exception ex)
            {
                string pMensagemErroFull = ex.Message == null ? "" : ex.Message.ToString();
                string lMensagemErroInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lMensagemStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemComplementar =
               string.Format(
                              "Message: {0}," + Environment.NewLine +
                              " InnerException: {1}," + Environment.NewLine +
                              " StackTrace: {2}",
                                        pMensagemErroFull,
                                        lMensagemErroInner,
                                        lMensagemStackTrace);
                // Logged only. EnviarViagem goes on to interpret the reply, or returns its
                // failure, either way.
                LogProvider.LogAtual.AddMensagem(vMensagemComplementar, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Preenche plano para enviar
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGerenciamentoRisco"></param>
        /// <returns></returns>
        private query.criarPlanoViagem GerarCriarPlanoViagem(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // Builds the whole create-or-update request: credentials, header, carrier, driver,
            // vehicles, status, totals and itinerary.
            query.criarPlanoViagem lRetorno = new query.criarPlanoViagem();

            // Usuario
            lRetorno.Usuario = new query.userBean();
            // Credentials come from the configuration loaded by EnviarViagem.
            lRetorno.Usuario.Nome = pConfiguracao.LoginWS.Usuario;
            lRetorno.Usuario.Senha = pConfiguracao.LoginWS.Senha;

            // Criar Plano
            lRetorno.Plano = new query.planBean();

            // Cabeçalho
            lRetorno.Plano.Cabecalho = new query.planHeaderBean();
            // An empty plan number means the service has never returned a plan for this record, so
            // a new plan is created. Once ProcessarRetornoEnviarViagem stores an identifier, later
            // sends become updates of that plan.
            if (string.IsNullOrEmpty(pGerenciamentoRisco.NumeroGerenciamentoRisco))
            {
                // Cadastro
                lRetorno.Plano.Cabecalho.NomeProcesso = "INSERT";
            }
            else {
                // Alteração
                lRetorno.Plano.Cabecalho.NomeProcesso = "UPDATE";
                // Only updates carry the identifier, so the service knows which plan to change.
                lRetorno.Plano.Cabecalho.IdentificadorPlano = pGerenciamentoRisco.NumeroGerenciamentoRisco;
            }
            // The operation code comes from the record, unlike the fixed code used for
            // cancellation.
            lRetorno.Plano.Cabecalho.CodigoOperacao = pGerenciamentoRisco.CodigoProcedimentoEmbarque;


            // Transportadora
            lRetorno.Plano.Transportadora = GerarTransportadora(pGerenciamentoRisco);

            // Motorista condicionado
            lRetorno.Plano.Motoristas = GerarMotoristas(pGerenciamentoRisco);

            // Veiculo
            lRetorno.Plano.Veiculos = GerarVeiculos(pGerenciamentoRisco);

            // Status Plano
            lRetorno.Plano.PlanoStatus = new query.planoStatusBean();
            // The plan type is the record's external operation-type code, passed through
            // unchanged.
            lRetorno.Plano.PlanoStatus.TipoPlano = pGerenciamentoRisco.CodigoExternoTipoOperacao;
            // Tracking type is always "SATELITE" for every plan built here.
            lRetorno.Plano.PlanoStatus.TipoRastreamento = "SATELITE";

            // Valores
            lRetorno.Plano.PlanoValores = new query.planValueBean();
            // "N2" uses the current culture's separators. With "." as group separator and "," as
            // decimal, 1234.5 becomes "1.234,50" and then "1234,50".
            lRetorno.Plano.PlanoValores.ValorTotal = pGerenciamentoRisco.ValorTotalMercadoria.ToString("N2").Replace(".", "");
            // "N0" rounds to a whole number before the separators are stripped. Under the same
            // culture, 12345.6 becomes "12.346" and then "12346".
            lRetorno.Plano.PlanoValores.PesoTotal = pGerenciamentoRisco.PesoTotalMercadoria.ToString("N0").Replace(".", "");

            // Roteiro
            lRetorno.Itinerario = GerarItinerario(pGerenciamentoRisco);

            // The returned bean is sent as is and later serialized, with the password masked, by
            // GravarXMLCriarPlanoViagem.
            return lRetorno;
        }

        /// <summary>
        /// Preenche dados da tranportadora para enviar.
        /// </summary>
        /// <param name="pGerenciamentoRisco"></param>
        /// <returns></returns>
        private query.transportBean GerarTransportadora(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // The carrier is identified by CNPJ. The remaining fields are filled only when a
            // registry row exists.
            query.transportBean lRetorno = new query.transportBean();

            lRetorno.Entidade = new query.relationalBean();
            lRetorno.Entidade.Documento = new query.documentoBean();
            // The document type is fixed as CNPJ, so a carrier code of any other length is still
            // sent as a CNPJ.
            lRetorno.Entidade.Documento.Tipo = "CNPJ";
            // The external branch code serves both as the document number and as the registry key
            // below.
            lRetorno.Entidade.Documento.Numero = pGerenciamentoRisco.CodigoExternoFilial;

            using (var lCadastroBLL = new Cadastro(conexao))
            {
                // The registry object is disposed when the block ends, even if a field access
                // throws.
                var lCadastroType = lCadastroBLL.Select(pGerenciamentoRisco.CodigoExternoFilial);
                // Without a matching row, the carrier is sent with only its document.
                if (lCadastroType.HasRow)
                {
                    lRetorno.Entidade.Nome = lCadastroType.RazaoSocial;
                    // An empty trade name falls back to the company name, so the field is never
                    // left blank when a row exists.
                    lRetorno.Entidade.NomeFantasia = string.IsNullOrEmpty(lCadastroType.NomeFantasia) ? lCadastroType.RazaoSocial : lCadastroType.NomeFantasia;
                    lRetorno.Entidade.Pais = lCadastroType.Pais;
                    lRetorno.Entidade.Estado = lCadastroType.Uf;
                    // Accents are removed from the city, complement and address here. The
                    // carrier's name and district are sent as stored.
                    lRetorno.Entidade.Cidade = lCadastroType.Cidade.RemoveAcentuacao();
                    // The postal code is left-padded to 8 digits, so 1310100 becomes "01310100".
                    // The number is turned into text only when present.
                    lRetorno.Entidade.Logradouro = new query.logradouroBean()
                    {
                        Bairro = lCadastroType.Bairro,
                        Cep = lCadastroType.Cep != null ? lCadastroType.Cep.ToString().PadLeft(8, '0') : null,
                        Complemento = lCadastroType.Complemento.RemoveAcentuacao(),
                        Endereco = lCadastroType.Endereco.RemoveAcentuacao(),
                        Numero = lCadastroType.Numero != null ? lCadastroType.Numero.ToString() : null
                    };
                    // Coordinates are written with six decimals ("N6") using the current culture's
                    // separators, so -23.5505 gives -23.550500 with that culture's decimal mark.
                    lRetorno.Entidade.Latitude = lCadastroType.Latitude != null ? ((decimal)lCadastroType.Latitude).ToString("N6") : null;
                    lRetorno.Entidade.Longitude = lCadastroType.Longitude != null ? ((decimal)lCadastroType.Longitude).ToString("N6") : null;
                }
            }

            // Returns a bean that always has a document, whether or not the registry lookup found
            // a row.
            return lRetorno;
        }
        /// <summary>
        /// Método que preenche dados do motorista para enviar.
        /// </summary>
        /// <param name="pGerenciamentoRisco"></param>
        /// <returns></returns>
        private query.driversBean GerarMotoristas(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // Only the first driver is filled. No second driver is ever added.
            query.driversBean lRetorno = new query.driversBean();

            lRetorno.PrimeiroMotorista = new query.driverBean();
            lRetorno.PrimeiroMotorista.Documento = new query.documentoBean();
            // The driver is always identified by CPF.
            lRetorno.PrimeiroMotorista.Documento.Tipo = "CPF";
            lRetorno.PrimeiroMotorista.Documento.Numero = pGerenciamentoRisco.MotoristaCpf;
            lRetorno.PrimeiroMotorista.Nome = pGerenciamentoRisco.MotoristaNome;
            // Type 1 maps to "FROTA" and 2 to "AGREGADO". Every other value, including 0 or an
            // unknown type, becomes "AUTONOMO".
            lRetorno.PrimeiroMotorista.Tipo = pGerenciamentoRisco.MotoristaTipo == 1 ? "FROTA" :                                                pGerenciamentoRisco.MotoristaTipo == 2 ? "AGREGADO" : "AUTONOMO";

            // The returned bean holds just this one driver.
            return lRetorno;
        }
        /// <summary>
        /// Método que preenche os dados dos carros para enviar ao webservice.
        /// </summary>
        /// <param name="pGerenciamentoRisco"></param>
        /// <returns></returns>
        private query.vehiclesBean GerarVeiculos(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // The tractor goes in PrimeiroVeiculos, and up to three trailers go in Carretas.
            query.vehiclesBean lRetorno = new query.vehiclesBean();
            lRetorno.PrimeiroVeiculos = new query.vehicleBean();
            // The plate is set before the lookup, so it is sent even when the lookup fails.
            lRetorno.PrimeiroVeiculos.Placa = pGerenciamentoRisco.Veiculo;
            GerenciamentoRisco lGRBLL = new GerenciamentoRisco(conexao);
            // Looks up tracking data for the plate within the record's group, company and risk
            // manager.
            var veiculo = lGRBLL.SelectGerenciamentoRiscoVeiculo(pGerenciamentoRisco.GrupoDocumentoOrigem
                                                                        , pGerenciamentoRisco.EmpresaDocumentoOrigem
                                                                        , pGerenciamentoRisco.IdGerenciadoraRisco
                                                                        , pGerenciamentoRisco.Veiculo);
            // Provider and device are set only when the lookup reports no error and returns a
            // tracking-company code. Otherwise only the plate is sent.
            if (!veiculo.Erro && !string.IsNullOrEmpty(veiculo.CodigoExternoEmpresaRastreamento))
            {
                lRetorno.PrimeiroVeiculos.NomeProvedor = veiculo.CodigoExternoEmpresaRastreamento;
                lRetorno.PrimeiroVeiculos.CodigoDispositivo = veiculo.NumeroAntena;
            }

            // Trailers are added in the fixed order Carreta1, Carreta2, Carreta3, and empty slots
            // are skipped. For example, if only Carreta1 and Carreta3 are set, the array holds
            // those two.
            List<query.vehicleBean> carretas = new List<query.vehicleBean>();
            // Each trailer gets the same lookup and the same rule for provider and device as the
            // tractor.
            if (!string.IsNullOrEmpty(pGerenciamentoRisco.Carreta1))
            {
                query.vehicleBean carreta = new query.vehicleBean();
                carreta.Placa = pGerenciamentoRisco.Carreta1;
                veiculo = lGRBLL.SelectGerenciamentoRiscoVeiculo(pGerenciamentoRisco.GrupoDocumentoOrigem
                                                                            , pGerenciamentoRisco.EmpresaDocumentoOrigem
                                                                            , pGerenciamentoRisco.IdGerenciadoraRisco
                                                                            , pGerenciamentoRisco.Carreta1);
                if (!veiculo.Erro && !string.IsNullOrEmpty(veiculo.CodigoExternoEmpresaRastreamento))
                {
                    carreta.NomeProvedor = veiculo.CodigoExternoEmpresaRastreamento;
                    carreta.CodigoDispositivo = veiculo.NumeroAntena;
                }
                // A trailer is added even when its lookup failed, so its plate is always sent.
                carretas.Add(carreta);
            }
            // Second trailer slot, handled like the first.
            if (!string.IsNullOrEmpty(pGerenciamentoRisco.Carreta2))
            {
                query.vehicleBean carreta = new query.vehicleBean();
                carreta.Placa = pGerenciamentoRisco.Carreta2;
                veiculo = lGRBLL.SelectGerenciamentoRiscoVeiculo(pGerenciamentoRisco.GrupoDocumentoOrigem
                                                                            , pGerenciamentoRisco.EmpresaDocumentoOrigem
                                                                            , pGerenciamentoRisco.IdGerenciadoraRisco
                                                                            , pGerenciamentoRisco.Carreta2);
                if (!veiculo.Erro && !string.IsNullOrEmpty(veiculo.CodigoExternoEmpresaRastreamento))
                {
                    carreta.NomeProvedor = veiculo.CodigoExternoEmpresaRastreamento;
                    carreta.CodigoDispositivo = veiculo.NumeroAntena;
                }
                carretas.Add(carreta);
            }
            // Third and last trailer slot. No more than three trailers are ever sent.
            if (!string.IsNullOrEmpty(pGerenciamentoRisco.Carreta3))
            {
                query.vehicleBean carreta = new query.vehicleBean();
                carreta.Placa = pGerenciamentoRisco.Carreta3;
                veiculo = lGRBLL.SelectGerenciamentoRiscoVeiculo(pGerenciamentoRisco.GrupoDocumentoOrigem
                                                                            , pGerenciamentoRisco.EmpresaDocumentoOrigem
                                                                            , pGerenciamentoRisco.IdGerenciadoraRisco
                                                                            , pGerenciamentoRisco.Carreta3);
                if (!veiculo.Erro && !string.IsNullOrEmpty(veiculo.CodigoExternoEmpresaRastreamento))
                {
                    carreta.NomeProvedor = veiculo.CodigoExternoEmpresaRastreamento;
                    carreta.CodigoDispositivo = veiculo.NumeroAntena;
                }
                carretas.Add(carreta);
            }

            // When there are no trailers, Carretas stays null instead of becoming an empty array.
            if (carretas.Count() > 0)
            {
                // The array keeps the slot order built above.
                lRetorno.Carretas = carretas.ToArray();
            }

            // The returned bean always has a tractor entry, even when the record's vehicle plate
            // is empty.
            return lRetorno;
        }

        /// <summary>
        /// Método que preenche todo o roteiro do envio ao webservice.
        /// </summary>
        /// <param name="pGerenciamentoRisco"></param>
        /// <returns></returns>
        private query.itineraryBean GerarItinerario(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // The itinerary has one origin point and zero or more destination points built from
            // the record's deliveries.
            query.itineraryBean lRetorno = new query.itineraryBean();

            // Origem
            lRetorno.Origem = new query.pointBean();
            // The origin is always order 0. Destinations are numbered from 1 in
            // GerarItinerarioDestinos.
            lRetorno.Origem.Ordem = 0;
            // Following the XmlSerializer ...Specified pattern, this flag makes Ordem get written,
            // so an order of 0 still appears in the request.
            lRetorno.Origem.OrdemSpecified = true;
            // The origin is marked as a loading point only, and destinations as unloading points
            // only.
            lRetorno.Origem.Carga = "TRUE";
            lRetorno.Origem.Descarga = "FALSE";

            lRetorno.Origem.Entidade = new query.relationalBean();
            lRetorno.Origem.Entidade.Documento = new query.documentoBean();
            lRetorno.Origem.Entidade.Pais = pGerenciamentoRisco.PaisOrigem;
            lRetorno.Origem.Entidade.Estado = pGerenciamentoRisco.UfOrigem;
            // Location fields come from the record itself, so they are sent even when the registry
            // lookup below finds nothing.
            lRetorno.Origem.Entidade.Cidade = pGerenciamentoRisco.CidadeOrigem.RemoveAcentuacao();
            // The IBGE code is sent only when present, as its plain number text.
            lRetorno.Origem.Entidade.Ibge = pGerenciamentoRisco.CodigoIbgeOrigem.HasValue ? pGerenciamentoRisco.CodigoIbgeOrigem.ToString() : null;

            // Without an origin document, the origin has an empty document bean and no name or
            // address.
            if (!string.IsNullOrEmpty(pGerenciamentoRisco.OrigemViagem))
            {
                // An 11-character document is treated as CPF, and any other length as CNPJ. For
                // example, 14 digits gives CNPJ.
                if (pGerenciamentoRisco.OrigemViagem.Length == 11)
                {
                    lRetorno.Origem.Entidade.Documento.Tipo = "CPF";
                }
                else
                {
                    lRetorno.Origem.Entidade.Documento.Tipo = "CNPJ";
                }


                // The same value is used as the document number and as the registry key.
                lRetorno.Origem.Entidade.Documento.Numero = pGerenciamentoRisco.OrigemViagem;
                using (Cadastro lCadastroBLL = new Cadastro(conexao))
                {
                    // The registry object is disposed at the end of the using block.
                    var lCadastroType = lCadastroBLL.Select(pGerenciamentoRisco.OrigemViagem);
                    if (lCadastroType.HasRow)
                    {
                        lRetorno.Origem.Entidade.Nome = lCadastroType.RazaoSocial;
                        // Unlike the carrier, the origin's trade name and district have accents
                        // removed, while its company name is sent as stored.
                        lRetorno.Origem.Entidade.NomeFantasia = string.IsNullOrEmpty(lCadastroType.NomeFantasia) ? lCadastroType.RazaoSocial.RemoveAcentuacao() : lCadastroType.NomeFantasia.RemoveAcentuacao();
                        lRetorno.Origem.Entidade.Logradouro = new query.logradouroBean()
                        {
                            Bairro = lCadastroType.Bairro.RemoveAcentuacao(),
                            Cep = lCadastroType.Cep != null ? lCadastroType.Cep.ToString().PadLeft(8, '0') : null,
                            Complemento = lCadastroType.Complemento.RemoveAcentuacao(),
                            Endereco = lCadastroType.Endereco.RemoveAcentuacao(),
                            Numero = lCadastroType.Numero != null ? lCadastroType.Numero.ToString() : null

                        };
                        lRetorno.Origem.Entidade.Latitude = lCadastroType.Latitude != null ? ((decimal)lCadastroType.Latitude).ToString("N6") : null;
                        lRetorno.Origem.Entidade.Longitude = lCadastroType.Longitude != null ? ((decimal)lCadastroType.Longitude).ToString("N6") : null;
                    }
                }
            }

            // The origin always carries exactly one document, built from the record's internal
            // control number.
            List<query.fiscalDocumentBean> documentos = new List<query.fiscalDocumentBean>();
            query.fiscalDocumentBean documentoFiscalBean = new query.fiscalDocumentBean();
            // The document type is a fixed label for a client's own document.
            documentoFiscalBean.Tipo = "DOCUMENTO PROPRIO DO CLIENTE";
            // The internal control number is passed through as the document code.
            documentoFiscalBean.Codigo = pGerenciamentoRisco.NumeroControleInterno; // a viagem
            documentos.Add(documentoFiscalBean);
            lRetorno.Origem.Documentos = documentos.ToArray();

            // Previsão Eventos
            lRetorno.Origem.PrevisaoEventos = new query.previsaoEventosRoteiroBean();
            // The trip start is formatted as day/month/four-digit-year then 24-hour hour:minute,
            // with no seconds.
            lRetorno.Origem.PrevisaoEventos.Iv = pGerenciamentoRisco.DataInicioViagem.ToString("dd/MM/yyyy HH:mm");

            // Destinations are built from the deliveries stored for this record's sequence.
            var destinos = GerarItinerarioDestinos(pGerenciamentoRisco);
            // With no deliveries, Destinos stays null instead of becoming an empty array.
            if (destinos.Count() > 0)
            {
                lRetorno.Destinos = destinos.ToArray();
            }

            // The origin is always present in the returned itinerary, whether or not destinations
            // were found.
            return lRetorno;
        }
        /// <summary>
        /// Método que preenche todas as entregas do envio ao webservice.
        /// </summary>
        /// <param name="pGerenciamentoRisco"></param>
        /// <returns></returns>
        private List<query.pointBean> GerarItinerarioDestinos(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // One point is produced per distinct delivery location, not per delivery.
            List<query.pointBean> lRetorno = new List<query.pointBean>();

            var vGerenciamentoRiscoLinq = new global::DrateVio.Virtual.BLL.GerenciamentoRisco(conexao);

            // Loads every delivery linked to this record's sequence.
            var vEntregas = vGerenciamentoRiscoLinq.SelectGerenciamentoRiscoEntregas(pGerenciamentoRisco.Sequencia);

            // Deliveries with the same client document, country, state, city and IBGE code become
            // one destination. For example, three invoices for one client in one city give one
            // point with three documents.
            var listaAgrupada = (from doc in vEntregas
                                 group doc by new
                                 {
                                     // The client document is part of the key, so two clients at
                                     // the same city become two separate points.
                                     doc.CnpjCpfCodigoCliente
                                     ,
                                     doc.PaisEntrega
                                     ,
                                     doc.UfEntrega
                                     ,
                                     doc.CidadeEntrega
                                     ,
                                     doc.CodigoIbgeEntrega
                                 } into g
                                 select new
                                 {
                                     // The key fields are carried forward, and listaDoc keeps the
                                     // grouped deliveries for the documents and norm groups.
                                     g.Key.CnpjCpfCodigoCliente
                                     ,
                                     g.Key.PaisEntrega
                                     ,
                                     g.Key.UfEntrega
                                     ,
                                     g.Key.CidadeEntrega
                                     ,
                                     g.Key.CodigoIbgeEntrega
                                     ,
                                     listaDoc = g,
                                     ValorTotalGeral = g.Sum(x => x.ValorTotalMercadoria)
                                 }).ToList();


            // i is incremented before use, so the first destination gets order 1, right after the
            // origin's 0.
            int i = 0;
            foreach (var doc in listaAgrupada)
            {
                // The order follows the sequence in which the groups come out of the grouping.
                i++; //ordem
                query.pointBean lPointBean = new query.pointBean();
                lPointBean.Ordem = i;
                lPointBean.OrdemSpecified = true;
                lPointBean.Carga = "FALSE";
                lPointBean.Descarga = "TRUE";
                lPointBean.Entidade = new query.relationalBean();
                lPointBean.Entidade.Documento = new query.documentoBean();
                // Same length rule as the origin: 11 characters means CPF, anything else means
                // CNPJ.
                lPointBean.Entidade.Documento.Tipo = doc.CnpjCpfCodigoCliente.Length == 11 ? "CPF" : "CNPJ";
                lPointBean.Entidade.Documento.Numero = doc.CnpjCpfCodigoCliente;
                // Name and trade name both come from the first delivery's client name, since
                // deliveries in a group can differ on fields outside the key.
                lPointBean.Entidade.Nome = doc.listaDoc.FirstOrDefault().RazaoSocialCliente.RemoveAcentuacao();
                lPointBean.Entidade.NomeFantasia = doc.listaDoc.FirstOrDefault().RazaoSocialCliente.RemoveAcentuacao();
                // The IBGE code is written only when present.
                lPointBean.Entidade.Ibge = doc.CodigoIbgeEntrega != null ? doc.CodigoIbgeEntrega.ToString() : null;
                lPointBean.Entidade.Pais = doc.PaisEntrega;
                lPointBean.Entidade.Estado = doc.UfEntrega;
                lPointBean.Entidade.Cidade = doc.CidadeEntrega.RemoveAcentuacao();
                // Coordinates and address come from the group's first delivery, so differing
                // addresses within one group are not sent.
                lPointBean.Entidade.Latitude = doc.listaDoc.FirstOrDefault().LatitudeEnderecoEntrega != null ? doc.listaDoc.FirstOrDefault().LatitudeEnderecoEntrega.Value.ToString("N6") : null;
                lPointBean.Entidade.Longitude = doc.listaDoc.FirstOrDefault().LongitudeEnderecoEntrega != null ? doc.listaDoc.FirstOrDefault().LongitudeEnderecoEntrega.Value.ToString("N6") : null;
                lPointBean.Entidade.Logradouro = new query.logradouroBean();
                lPointBean.Entidade.Logradouro.Bairro = doc.listaDoc.FirstOrDefault().BairroEnderecoEntrega.RemoveAcentuacao();
                // Postal code and number are passed through as stored, without the padding used
                // for the carrier and origin.
                lPointBean.Entidade.Logradouro.Cep = doc.listaDoc.FirstOrDefault().CepEnderecoEntrega;
                lPointBean.Entidade.Logradouro.Complemento = doc.listaDoc.FirstOrDefault().ComplementoEnderecoEntrega.RemoveAcentuacao();
                lPointBean.Entidade.Logradouro.Endereco = doc.listaDoc.FirstOrDefault().EnderecoEntrega.RemoveAcentuacao();
                lPointBean.Entidade.Logradouro.Numero = doc.listaDoc.FirstOrDefault().NumeroEnderecoEntrega;

                // Only the last destination can carry a route id, and only when the record's
                // external route code is non-empty and parses as a long. For example, with 3
                // groups and route "123", point 3 gets IdRota 123; "12A" gives no IdRota.
                if (i == listaAgrupada.Count() // verificar se é o ultimo
                    && !string.IsNullOrEmpty(pGerenciamentoRisco.CodigoExternoRota) // se tem rota externa
                    && long.TryParse(pGerenciamentoRisco.CodigoExternoRota, out long rotaex)) // verificar se codigo externo de rota é número

                {
                    // IdRotaSpecified makes the route id get written. Earlier points leave it
                    // false, so they send no route.
                    lPointBean.IdRotaSpecified = true;
                    lPointBean.IdRota = rotaex;
                }


                // One fiscal document per delivery in the group.
                var documentos = GerarItinerarioDestinosDocumentos(doc.listaDoc.ToList());

                if (documentos.Count() > 0)
                {
                    lPointBean.Documentos = documentos.ToArray();
                }

                // Values are totalled per norm-group and nature pair within this destination.
                var normas = GerarItinerarioDestinosGrupoNormaMercadorias(doc.listaDoc.ToList());

                if (normas.Count() > 0)
                {
                    lPointBean.GrupoNormaMercadorias = normas.ToArray();
                }

                // Points are added in order, so the list order matches the Ordem values 1..n.
                lRetorno.Add(lPointBean);
            }

            return lRetorno;
        }

        /// <summary>
        /// Maps each delivery to one fiscal document, with no merging. Two deliveries with the same
        /// number give two entries.
        /// </summary>
        public List<query.fiscalDocumentBean> GerarItinerarioDestinosDocumentos(List<GerenciamentoRiscoSelectEntregasRetorno> pEntregas)
        {
            List<query.fiscalDocumentBean> lRetorno = new List<query.fiscalDocumentBean>();

            // Keeps the input order of the deliveries.
            foreach (var delEntrega in pEntregas)
            {
                query.fiscalDocumentBean lFiscalDocumentBean = new query.fiscalDocumentBean();
                lFiscalDocumentBean.Tipo = delEntrega.CodigoExternoTipoDocumento;
                // The document number is converted to its plain text form.
                lFiscalDocumentBean.Codigo = delEntrega.NumeroDocumento.ToString();
                lRetorno.Add(lFiscalDocumentBean);
            }

            return lRetorno;
        }

        /// <summary>
        /// Builds the merchandise norm entries for one destination, one per distinct pair of
        /// group-norm code and nature code.
        /// </summary>
        public List<query.normaBean> GerarItinerarioDestinosGrupoNormaMercadorias(List<GerenciamentoRiscoSelectEntregasRetorno> pEntregas)
        {
            List<query.normaBean> lRetorno = new List<query.normaBean>();

            // Deliveries sharing both codes are merged and their merchandise values summed.
            var listaAgrupada = (from doc in pEntregas
                                 group doc by new
                                 {
                                     // Two deliveries with the same group but different natures
                                     // stay separate entries.
                                     doc.CodigoExternoGrupoNormaMercadoria
                                     ,
                                     doc.CodigoExternoNaturezaMercadoria
                                 } into g
                                 select new
                                 {
                                     g.Key.CodigoExternoGrupoNormaMercadoria
                                     ,
                                     g.Key.CodigoExternoNaturezaMercadoria
                                     ,
                                     listaDoc = g,
                                     ValorTotalMercadoria = g.Sum(x => x.ValorTotalMercadoria)
                                 }).ToList();

            // Entries are added in the order the groups come out.
            foreach (var doc in listaAgrupada)
            {
                query.normaBean normaBean = new query.normaBean();
                normaBean.GrupoNorma = doc.CodigoExternoGrupoNormaMercadoria;
                normaBean.CodigoMercadoria = doc.CodigoExternoNaturezaMercadoria;
                // Same culture-dependent formatting as the plan total. Deliveries worth 100.00 and
                // 250.50 in one group give 350.5, which becomes "350,50" with "." as group
                // separator.
                normaBean.ValorMercadoria = doc.ValorTotalMercadoria.ToString("N2").Replace(".", "");
                lRetorno.Add(normaBean);
            }

            // An empty delivery list gives an empty list, and the caller then leaves
            // GrupoNormaMercadorias null.
            return lRetorno;
        }

        #endregion Criar Viagem
    }
}
