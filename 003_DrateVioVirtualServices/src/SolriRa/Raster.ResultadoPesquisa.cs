/*
 * Raster partial-class code that calls the risk-management web service: it posts request objects
 * as JSON, records each request/response exchange, and turns the replies into result objects for
 * callers. The public driver and vehicle lookups follow one sequence: build a
 * GetResultadoPesquisaConsulta request, send it through a Transmitir method that blocks on
 * WebServiceRasterEnviar, record the exchange, then interpret the reply. Each of those stages
 * catches its own exceptions and returns a Falha result carrying the exception message.
 * WebServiceRasterEnviar reports request failures through the erro flag of retornoWSRaster, which
 * each Processar method checks before deserializing. The GravarXML methods log and swallow their
 * own exceptions, and ProcessarRetornoCancelarPreSM also writes through the shared conexao to mark
 * a GerenciamentoRisco row as cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.Web.Services;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.BLL.SolriRa.Raster;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {
        #region Métodos internos

        /// <summary>
        /// Turns the raw reply of the pre-SM cancellation call into a RetornoWSDrateVio. A
        /// transport error (erro set) becomes Falha without parsing the body. Otherwise the body is
        /// deserialized as retCancelaPreSM. CodErro 0 with Cancelou equal to "SIM", and CodErro
        /// 137, 138 or 139, are all treated as success, and each of them marks the
        /// GerenciamentoRisco row found by pGerenciamentoRiscoSelect.Sequencia as Cancelado. Any
        /// other reply is Falha, including CodErro 0 with Cancelou other than "SIM".
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCancelarPreSM(retornoWSRaster pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // Not guarded here: a body that does not deserialize throws to the caller.
                Types.SolriRa.Raster.retCancelaPreSM retornoWS = DrateVio.Virtual.Types.SolriRa.Raster.retCancelaPreSM.Deserialize(pRetornoWS.xmlRetorno);

                // Both conditions are needed; a zero CodErro without Cancelou "SIM" falls through
                // to the failure branch.
                if (retornoWS.CodErro == 0 && retornoWS.Cancelou == "SIM")
                {
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;

                    string aCodViagens = "";
                    if (!String.IsNullOrEmpty(aCodViagens))
                        retorno.Mensagem = "PreSM cancelada!" + aCodViagens;
                    else
                        retorno.Mensagem = "PreSM cancelada!";

                    // The row is re-read by its Sequencia and only SituacaoPreGerenciamentoRisco
                    // is set before Update writes it back; the BLL object is disposed when the
                    // block ends.
                    using (DrateVio.Virtual.BLL.GerenciamentoRisco gbllGerenciamentoRisco = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao))
                    {
                        DrateVio.Virtual.Types.GerenciamentoRisco gGerenciamentoRisco = gbllGerenciamentoRisco.Select(pGerenciamentoRiscoSelect.Sequencia);
                        gGerenciamentoRisco.SituacaoPreGerenciamentoRisco = (int)Types.SolriRa.Enums.SituacaoPreGerenciamentoRisco.Cancelado;

                        gbllGerenciamentoRisco.Update(gGerenciamentoRisco); //Update Situacao Pre SM para Cancelado
                    }
                }
                else if (retornoWS.CodErro == 137)
                {
                    // CodErro 137 gets exactly the same outcome as an explicit cancellation: a
                    // success result plus the Cancelado update.
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "PreSM cancelada!";

                    using (DrateVio.Virtual.BLL.GerenciamentoRisco gbllGerenciamentoRisco = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao))
                    {
                        DrateVio.Virtual.Types.GerenciamentoRisco gGerenciamentoRisco = gbllGerenciamentoRisco.Select(pGerenciamentoRiscoSelect.Sequencia);
                        gGerenciamentoRisco.SituacaoPreGerenciamentoRisco = (int)Types.SolriRa.Enums.SituacaoPreGerenciamentoRisco.Cancelado;

                        gbllGerenciamentoRisco.Update(gGerenciamentoRisco); //Update Situacao Pre SM para Cancelado
                    }
                }
                else if (retornoWS.CodErro == 138)
                {
                    // CodErro 138 is handled the same way as 137.
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "PreSM cancelada!";

                    using (DrateVio.Virtual.BLL.GerenciamentoRisco gbllGerenciamentoRisco = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao))
                    {
                        DrateVio.Virtual.Types.GerenciamentoRisco gGerenciamentoRisco = gbllGerenciamentoRisco.Select(pGerenciamentoRiscoSelect.Sequencia);
                        gGerenciamentoRisco.SituacaoPreGerenciamentoRisco = (int)Types.SolriRa.Enums.SituacaoPreGerenciamentoRisco.Cancelado;

                        gbllGerenciamentoRisco.Update(gGerenciamentoRisco); //Update Situacao Pre SM para Cancelado
                    }
                }
                else if (retornoWS.CodErro == 139)
                {
                    // CodErro 139 is handled the same way as 137 and 138.
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "PreSM cancelada!";

                    using (DrateVio.Virtual.BLL.GerenciamentoRisco gbllGerenciamentoRisco = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao))
                    {
                        DrateVio.Virtual.Types.GerenciamentoRisco gGerenciamentoRisco = gbllGerenciamentoRisco.Select(pGerenciamentoRiscoSelect.Sequencia);
                        gGerenciamentoRisco.SituacaoPreGerenciamentoRisco = (int)Types.SolriRa.Enums.SituacaoPreGerenciamentoRisco.Cancelado;

                        gbllGerenciamentoRisco.Update(gGerenciamentoRisco); //Update Situacao Pre SM para Cancelado
                    }
                }
                else
                {
                    // The provider's MsgErro is appended when present; for example, MsgErro "X"
                    // gives "Não foi possível cancelar a PreSM: X".
                    string En = retornoWS.MsgErro;

                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    if (!string.IsNullOrEmpty(En))
                        retorno.Mensagem = "Não foi possível cancelar a PreSM: " + En;
                    else
                        retorno.Mensagem = "Não foi possível cancelar a PreSM!";
                }
            }

            return retorno;
        }

        /// <summary>
        /// Records a trip (SM) cancellation exchange. It serializes the request object to XML,
        /// parses the response body as XML, and reads a CodErro/MsgErro summary from the response
        /// as retCancelaSM. Each conversion sits in its own empty catch, so a body that is not
        /// valid XML, or not a retCancelaSM, just leaves that piece missing. The summary and the
        /// raw sent and received text go to SaveXmlBD under operation CancelarEnvio, and the XML
        /// documents then go to SaveXml keyed by the sequence number. Any other exception is
        /// written to the error log and swallowed.
        /// </summary>
        private void GravarXMLCancelarViagem(long pSequenciaGerenciamentoRisco, Types.SolriRa.Raster.SetCancelaSM pSetCancelaSM, retornoWSRaster pRetornoWS)
        {
            try
            {
                System.Xml.XmlDocument xmlDocumentoRequest = null;
                System.Xml.XmlDocument xmlDocumentoResponse = null;

                String cMensagemRetornoDetalhada = null;

                if (pSetCancelaSM != null)
                {
                    try
                    {
                        xmlDocumentoRequest = Serializacao.Serialize(pSetCancelaSM);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        // The document is created before LoadXml runs, so when parsing fails an
                        // empty but non-null XmlDocument is still passed to SaveXml.
                        xmlDocumentoResponse = new XmlDocument();
                        xmlDocumentoResponse.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        Types.SolriRa.Raster.retCancelaSM retornoWS = DrateVio.Virtual.Types.SolriRa.Raster.retCancelaSM.Deserialize(pRetornoWS.xmlRetorno);
                        // cMensagemRetornoDetalhada starts as null and C# concatenation treats
                        // null as empty, so the result is just, for example, "CodErro: 5, MsgErro:
                        // texto".
                        cMensagemRetornoDetalhada += String.Format("CodErro: {0}, MsgErro: {1}", retornoWS.CodErro.ToString(), retornoWS.MsgErro);
                    }
                    catch { }
                }

                //Gravar no BD 
                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.CancelarEnvio, "SetCancelaSM", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                //Gravar XML
                SaveXml("SetCancelaSM", pSequenciaGerenciamentoRisco.ToString(), xmlDocumentoRequest, xmlDocumentoResponse);
            }
            catch (Exception ex)
            {
                // The null-guarded parts of the exception are joined into one multi-line error log
                // entry; the same pattern recurs in every catch in this file.
                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Same recording steps as GravarXMLCancelarViagem, but for a pre-SM cancellation, and the
        /// destinations depend on which identifiers are non-zero. The database record goes to
        /// SaveXmlBDPreGR only when pIdPreGerenciamentoRisco is set. A file is saved under
        /// "SetCancelaPreSM" for a non-zero sequence and under "SetCancelaPreSM_PreGr" for a
        /// non-zero pre id. With both set, two files are written; with both zero, nothing is
        /// stored.
        /// </summary>
        private void GravarXMLCancelarPreSM(long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, Types.SolriRa.Raster.SetCancelaPreSM pSetCancelaPreSM, retornoWSRaster pRetornoWS)
        {
            try
            {
                System.Xml.XmlDocument xmlDocumentoRequest = null;
                System.Xml.XmlDocument xmlDocumentoResponse = null;

                String cMensagemRetornoDetalhada = null;

                if (pSetCancelaPreSM != null)
                {
                    try
                    {
                        xmlDocumentoRequest = Serializacao.Serialize(pSetCancelaPreSM);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentoResponse = new XmlDocument();
                        xmlDocumentoResponse.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        // Parsed as retCancelaPreSM, the same type that
                        // ProcessarRetornoCancelarPreSM reads.
                        Types.SolriRa.Raster.retCancelaPreSM retornoWS = DrateVio.Virtual.Types.SolriRa.Raster.retCancelaPreSM.Deserialize(pRetornoWS.xmlRetorno);
                        cMensagemRetornoDetalhada += String.Format("CodErro: {0}, MsgErro: {1}", retornoWS.CodErro.ToString(), retornoWS.MsgErro);
                    }
                    catch { }
                }

                if (pIdPreGerenciamentoRisco != 0)
                { 
                    //Gravar no BD 
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, Types.SolriRa.Enums.Operacao.CancelarEnvio, "SetCancelaPreSM", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                // Logged whether or not a database save took place.
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                //Gravar XML
                if (pSequenciaGerenciamentoRisco != 0)
                { 
                    SaveXml("SetCancelaPreSM", pSequenciaGerenciamentoRisco.ToString(), xmlDocumentoRequest, xmlDocumentoResponse);
                }
                if (pIdPreGerenciamentoRisco != 0)
                {
                    SaveXml("SetCancelaPreSM_PreGr", pIdPreGerenciamentoRisco.ToString(), xmlDocumentoRequest, xmlDocumentoResponse);
                }
            }
            catch (Exception ex)
            {
                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }
        #endregion

        #region Métodos Gerais
        /// <summary>
        /// Sends one request to the web service and captures both sides of the exchange in a
        /// retornoWSRaster. The request object is serialized to JSON with JavaScriptSerializer and
        /// POSTed as UTF-8 application/json, so xmlEnvio and xmlRetorno hold that JSON text and the
        /// raw response text. A non-success HTTP status, or any exception, sets erro and fills
        /// mensagem instead of throwing. Callers must therefore check erro before reading
        /// xmlRetorno, which is assigned only on success.
        /// </summary>
        public async System.Threading.Tasks.Task<retornoWSRaster> WebServiceRasterEnviar(object pXmlEnvio, string pMetodo, string pUrlWebService)
        {
            retornoWSRaster retornoWS = new retornoWSRaster();

            try
            {
                // The method name is appended after a slash and wrapped in literal double quotes:
                // a base URL U and method M yield U/"M".
                String cUrl = pUrlWebService + @"/""" + pMetodo + @"""";
                var JSONParser = new System.Web.Script.Serialization.JavaScriptSerializer();


                var content = new System.Net.Http.StringContent(JSONParser.Serialize(pXmlEnvio), System.Text.Encoding.UTF8, "application/json");
                // The exact JSON text is read back from the content before the POST, so xmlEnvio
                // is filled even when the request later fails.
                retornoWS.xmlEnvio = await content.ReadAsStringAsync();
                
                // A new client is created for each call. The timeout of 300000 ms is five minutes;
                // after that the pending PostAsync throws and the catch below reports it.
                var pClient = new System.Net.Http.HttpClient();
                pClient.Timeout = TimeSpan.FromMilliseconds(300000);
                var response = await pClient.PostAsync(cUrl, content);

                // Only a 2xx status counts as success. Otherwise the message embeds the request
                // message rather than the response body, and the method returns early without
                // reading a body.
                if (!response.IsSuccessStatusCode)
                {
                    retornoWS.erro = true;
                    retornoWS.mensagem = String.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, response.RequestMessage);
                    return retornoWS;
                }

                retornoWS.erro = false;
                // The body is read as text only on success; this is the string the Processar
                // methods deserialize.
                retornoWS.xmlRetorno = await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String cConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ConnDB"].ConnectionString;

                // The exception is turned into an error result instead of being rethrown, so
                // failures inside this try do not fault the returned task.
                retornoWS.erro = true;
                retornoWS.mensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", cMessage, cInner, cStackTrace);
            }

            return retornoWS;
        }
        #endregion

        #region Consultar Resultado Segurança Motorista
        /// <summary>
        /// Asks the provider for the security-check result of a driver. The request is built from
        /// pMotorista with no plate, transmitted, recorded and then processed. Each stage except
        /// recording has its own try/catch that logs full details and returns Falha with only
        /// ex.Message. pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco and pCodigoUsuario
        /// are used here only to decide where the exchange is recorded.
        /// </summary>
        public RetornoWSMotorista ConsultarResultadoPesquisaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            RetornoWSMotorista retorno = new RetornoWSMotorista();
            retornoWSRaster retornoWS = null;
            Types.SolriRa.Raster.GetResultadoPesquisaConsulta cConsultarResultadoPesquisaMotorista = null;

            try
            {
                // conexao is shared with the other database calls in this class; the fifth
                // argument is the plate, null for a driver lookup.
                cConsultarResultadoPesquisaMotorista = new GetResultadoPesquisaConsulta(conexao).GerarGetResultadoPesquisaConsulta(pConfiguracao, pGrupo, pEmpresa, pMotorista, null);
            }
            catch (Exception ex)
            {
                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                // Only the plain message goes back to the caller; the inner exception and stack
                // trace go only to the log.
                String cMensagemCompleta = String.Format("{0}", cMessage);
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemCompleta;

                return retorno;
            }

            try
            {
                // If this step throws, the request is recorded with a null response and Falha is
                // returned without processing.
                retornoWS = TransmitirConsultarResultadoPesquisaMotorista(pConfiguracao, cConsultarResultadoPesquisaMotorista);
            }
            catch (Exception ex)
            {
                //Grava XML de Erro
                GravarXMLConsultarResultadoPesquisaMotorista(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, cConsultarResultadoPesquisaMotorista, null, pCodigoUsuario);

                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String cMensagemCompleta = String.Format("{0}", cMessage);
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemCompleta;

                return retorno;
            }

            // Called for every transmitted reply, including replies flagged erro. GravarXML
            // swallows its own exceptions, so this call cannot stop processing, and the exchange
            // is kept even if processing then throws.
            GravarXMLConsultarResultadoPesquisaMotorista(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, cConsultarResultadoPesquisaMotorista, retornoWS, pCodigoUsuario);

            try
            {
                // Exceptions from processing, such as a body that fails to deserialize, become a
                // Falha result in the catch below.
                return ProcessarRetornoConsultarResultadoPesquisaMotorista(retornoWS);
            }
            catch (Exception ex)
            {
                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String cMensagemCompleta = String.Format("{0}", cMessage);
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemCompleta;

                return retorno;
            }
        }

        /// <summary>
        /// Runs the asynchronous sender synchronously. The empty do/while spins on IsCompleted,
        /// keeping the calling thread busy until the task finishes, and then Result returns the
        /// retornoWSRaster. Because WebServiceRasterEnviar catches its own exceptions, HTTP and
        /// timeout failures arrive as erro = true rather than as exceptions.
        /// </summary>
        public retornoWSRaster TransmitirConsultarResultadoPesquisaMotorista(Configuracao pConfiguracao, Types.SolriRa.Raster.GetResultadoPesquisaConsulta pConsultarResultadoPesquisaMotorista)
        {
            // The base URL comes from pConfiguracao.LoginWS.URL, and the remote method name is
            // getResultadoPesquisaConsulta.
            var task = WebServiceRasterEnviar(pConsultarResultadoPesquisaMotorista, "getResultadoPesquisaConsulta", pConfiguracao.LoginWS.URL);

            do
            {
            } while (!task.IsCompleted);

            return task.Result;
        }

        /// <summary>
        /// Maps a getResultadoPesquisaConsulta reply for a driver into a RetornoWSMotorista. A
        /// transport error or a non-zero CodErro gives Falha. CodErro 0 gives Sucesso, with a
        /// message built from the situation code and any justifications. EfetuarPesquisa starts
        /// false and becomes true only for situations SP, NA and EX.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoConsultarResultadoPesquisaMotorista(retornoWSRaster pRetornoWS)
        {
            RetornoWSMotorista retorno = new RetornoWSMotorista();
            retorno.EfetuarPesquisa = false;  

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // Not guarded: a body that is not a valid retResultadoPesquisaConsulta throws to
                // the caller's catch.
                Types.SolriRa.Raster.retResultadoPesquisaConsulta retornoWS = Types.SolriRa.Raster.retResultadoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);

                if (retornoWS.CodErro == 0)
                {
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Consulta Efetuada com Sucesso!";     

                    // Known codes get a readable label appended; an unknown code stays in the
                    // message without one. For example, Situacao "NA" adds a line "Situação
                    // Pesquisa: NA - Não Adequado ao Risco".
                    if (!String.IsNullOrEmpty(retornoWS.Situacao))
                    {
                        retorno.Mensagem += Environment.NewLine + "Situação Pesquisa: " + retornoWS.Situacao;
                        switch (retornoWS.Situacao)
                        {
                            case "SP":
                                retorno.Mensagem += " - Sem Pesquisa";
                                break;
                            case "EP":
                                retorno.Mensagem += " - Em Pesquisa";
                                break;
                            case "AP":
                                retorno.Mensagem += " - Aguardando Pesquisa";
                                break;
                            case "NA":
                                retorno.Mensagem += " - Não Adequado ao Risco";
                                break;
                            case "AD":
                                retorno.Mensagem += " - Adequado ao Risco";
                                break;
                            case "EX":
                                retorno.Mensagem += " - Expirado";
                                break;
                            case "AC":
                                retorno.Mensagem += " - A Consultar";
                                break;
                            default:
                                break;
                        }
                    }

                    // A null list and an empty list both add nothing.
                    if (retornoWS.Justificativas != null)
                    {
                        if (retornoWS.Justificativas.Count() > 0)
                        {
                            // The header is appended without a line break, so it directly follows
                            // the situation text, as in "...Adequado ao RiscoJustificativas:".
                            // Each justification then adds its own line in the form "Codigo -
                            // Descricao".
                            retorno.Mensagem += "Justificativas:";
                            retornoWS.Justificativas.ForEach(x => retorno.Mensagem += Environment.NewLine + string.Format("{0} - {1}", x.Codigo, x.Descricao));
                        }
                    }

                    //Se a situação for na condição abaixo o sistema irá permitir novas tentativas de consultas.
                    List<String> listaSitCanTentativa = new List<String>() { "SP", "NA", "EX" };
                    // A null or empty Situacao is not in the list, so EfetuarPesquisa stays false.
                    if (listaSitCanTentativa.Contains(retornoWS.Situacao))
                    {
                        retorno.EfetuarPesquisa = true;
                    }

                }
                else
                {
                    // MsgErro is appended as is; a null MsgErro leaves only the prefix.
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + retornoWS.MsgErro;
                }
            }

            return retorno;
        }


        /// <summary>
        /// Records a driver result lookup. It builds the same kind of summary as the processing
        /// step (CodErro/MsgErro, labelled situation, justifications) and captures the numeric
        /// Codigo when present. It then picks one database target by precedence: a non-zero
        /// sequence goes to SaveXmlBD; otherwise a non-zero pre id goes to SaveXmlBDPreGR;
        /// otherwise SaveXmlBDGRRETWS, with group, company, provider id and user. The same choice
        /// sets the key of the file saved through SaveXml, and exceptions are logged and swallowed.
        /// </summary>
        private void GravarXMLConsultarResultadoPesquisaMotorista(Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pComplemento, Types.SolriRa.Raster.GetResultadoPesquisaConsulta pConsultarResultadoPesquisaMotorista, retornoWSRaster pRetornoWS, Int32 pCodigoUsuario)
        {
            try
            {
                System.Xml.XmlDocument xmlDocumentoRequest = null;
                System.Xml.XmlDocument xmlDocumentoResponse = null;

                String cMensagemRetornoDetalhada = null;
                String cCodigoStatusRetornoDetalhada = null;

                if (pConsultarResultadoPesquisaMotorista != null)
                {
                    try
                    {
                        xmlDocumentoRequest = Serializacao.Serialize(pConsultarResultadoPesquisaMotorista);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentoResponse = new XmlDocument();
                        xmlDocumentoResponse.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        Types.SolriRa.Raster.retResultadoPesquisaConsulta retornoWS = DrateVio.Virtual.Types.SolriRa.Raster.retResultadoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);
                        cMensagemRetornoDetalhada += String.Format("CodErro: {0}, MsgErro: {1}", retornoWS.CodErro.ToString(), retornoWS.MsgErro);

                        if (!String.IsNullOrEmpty(retornoWS.Situacao))
                        {
                            cMensagemRetornoDetalhada += Environment.NewLine + ", Situação Pesquisa: " + retornoWS.Situacao;
                            switch (retornoWS.Situacao)
                            {
                                case "SP":
                                    cMensagemRetornoDetalhada += " - Sem Pesquisa";
                                    break;
                                case "EP":
                                    cMensagemRetornoDetalhada += " - Em Pesquisa";
                                    break;
                                case "AP":
                                    cMensagemRetornoDetalhada += " - Aguardando Pesquisa";
                                    break;
                                case "NA":
                                    cMensagemRetornoDetalhada += " - Não Adequado ao Risco";
                                    break;
                                case "AD":
                                    cMensagemRetornoDetalhada += " - Adequado ao Risco";
                                    break;
                                case "EX":
                                    cMensagemRetornoDetalhada += " - Expirado";
                                    break;
                                case "AC":
                                    cMensagemRetornoDetalhada += " - A Consultar";
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (retornoWS.Justificativas!=null)
                        {
                            if (retornoWS.Justificativas.Count() > 0)
                            {
                                cMensagemRetornoDetalhada += "Justificativas:";
                                retornoWS.Justificativas.ForEach(x => cMensagemRetornoDetalhada += Environment.NewLine + string.Format("{0} - {1}", x.Codigo, x.Descricao));
                            }
                        }

                        // Codigo is nullable, and its text is passed on only in the
                        // SaveXmlBDGRRETWS case.
                        if (retornoWS.Codigo.HasValue)
                        {
                            cCodigoStatusRetornoDetalhada = retornoWS.Codigo.ToString();
                        }
                    }
                    catch { }
                }


                String cEnvioRetornoComplemento = "";

                //Gravar no BD 
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // For example, sequence 1234 with complemento M gives the file key "1234_M".
                    cEnvioRetornoComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.ConsultarResultadoSegurançaMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else if (pIdPreGerenciamentoRisco != 0)
                {
                    cEnvioRetornoComplemento = pIdPreGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, Types.SolriRa.Enums.Operacao.ConsultarResultadoSegurançaMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    // Without either identifier, the key joins group, company, the provider's
                    // numeric id, the complemento and the current time as HHmmss. For example,
                    // group 1 and company 2 at 14:05:09 give "1_2_<id>_M_140509".
                    cEnvioRetornoComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + Convert.ToInt32(Types.SolriRa.Enums.idGerenciadoraRisco.Raster).ToString() +
                            "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    // Only this target also receives the user code and the Codigo text.
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, Convert.ToInt32(Types.SolriRa.Enums.idGerenciadoraRisco.Raster), Types.SolriRa.Enums.Operacao.ConsultarResultadoSegurançaMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario, cCodigoStatusRetornoDetalhada);
                }
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                //Gravar XML
                SaveXml("ConsultarResultadoPesquisaMotorista", cEnvioRetornoComplemento, xmlDocumentoRequest, xmlDocumentoResponse);
            }
            catch (Exception ex)
            {
                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }
        #endregion

        #region Consultar Resultado Segurança Veículo
        /// <summary>
        /// Vehicle counterpart of ConsultarResultadoPesquisaMotorista. The request is built from
        /// the plate pPlaca, sent to the same remote method, recorded and then processed. The
        /// per-stage error handling is the same, returning Falha with ex.Message.
        /// </summary>
        public RetornoWSVeiculo ConsultarResultadoPesquisaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pPlaca, int pCodigoUsuario)
        {
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            retornoWSRaster retornoWS = null;
            Types.SolriRa.Raster.GetResultadoPesquisaConsulta cConsultarResultadoPesquisaVeiculo = null;

            try
            {
                // The driver argument is null and the plate is passed in its place.
                cConsultarResultadoPesquisaVeiculo = new GetResultadoPesquisaConsulta(conexao).GerarGetResultadoPesquisaConsulta(pConfiguracao, pGrupo, pEmpresa, null, pPlaca);
            }
            catch (Exception ex)
            {
                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String cMensagemCompleta = String.Format("{0}", cMessage);
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemCompleta;

                return retorno;
            }

            try
            {
                // If this step throws, the request is recorded with a null response before Falha
                // is returned.
                retornoWS = TransmitirConsultarResultadoPesquisaVeiculo(pConfiguracao, cConsultarResultadoPesquisaVeiculo);
            }
            catch (Exception ex)
            {
                //Grava XML de Erro
                GravarXMLConsultarResultadoPesquisaVeiculo(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pPlaca, cConsultarResultadoPesquisaVeiculo, null, pCodigoUsuario);

                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String cMensagemCompleta = String.Format("{0}", cMessage);
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemCompleta;

                return retorno;
            }

            // Recording runs before processing, so the exchange is kept even if processing throws.
            GravarXMLConsultarResultadoPesquisaVeiculo(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pPlaca, cConsultarResultadoPesquisaVeiculo, retornoWS, pCodigoUsuario);

            try
            {
                // The vehicle processing result is returned directly; exceptions it throws become
                // Falha in the catch below.
                return ProcessarRetornoConsultarResultadoPesquisaVeiculo(retornoWS);
            }
            catch (Exception ex)
            {
                String cMessage = ex.Message == null ? "" : ex.Message.ToString();
                String cInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String cMensagemCompleta = String.Format("{0}", cMessage);
                String cMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMessage, cInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemCompleta;

                return retorno;
            }
        }

        /// <summary>
        /// Same synchronous spin-wait over WebServiceRasterEnviar as the driver version, calling
        /// getResultadoPesquisaConsulta at pConfiguracao.LoginWS.URL.
        /// </summary>
        public retornoWSRaster TransmitirConsultarResultadoPesquisaVeiculo(Configuracao pConfiguracao, Types.SolriRa.Raster.GetResultadoPesquisaConsulta pConsultarResultadoPesquisaVeiculo)
        {
            var task = WebServiceRasterEnviar(pConsultarResultadoPesquisaVeiculo, "getResultadoPesquisaConsulta", pConfiguracao.LoginWS.URL);

            do
            {
            } while (!task.IsCompleted);

            return task.Result;

        }
        #endregion
    }
}
