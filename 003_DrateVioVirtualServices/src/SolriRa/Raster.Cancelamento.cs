/*
 * Cancels either a pre-registration or a trip on a remote risk-management web service, then
 * reflects the outcome in local records. Each public Cancelar method runs four stages in order: it
 * loads the local record through a BLL class on the shared conexao, builds a request object, and
 * sends it with a Transmitir method that blocks on WebServiceRasterEnviar. It then logs the
 * exchange and hands the reply to a ProcessarRetorno method. A failure in the load, build, send or
 * process stage is caught and logged in full, then turned into a RetornoWSDrateVio with
 * SituacaoEnvio.Falha carrying only the exception message. The ProcessarRetorno methods judge
 * success from the service's erro flag and from the CodErro and Cancelou fields of the
 * deserialized reply, and they change local rows only on success.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.OpenAccess;
using System.Data;

using Types = DrateVio.Virtual.Types;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;
using Helpers = DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {
        /// <summary>
        /// Cancels the pre-registration whose local ID is pID. pSequenciaGR and
        /// bCancelarApenasNaGerenciadoraRisco are not used until the processing step. There the
        /// flag chooses between two updates: with false, the default, the local record is marked
        /// cancelled; with true, the record is only stamped with pSequenciaGR. Every stage except
        /// the XML logging sits in its own try, so only an exception from that logging call can
        /// leave this method.
        /// </summary>
        public RetornoWSDrateVio CancelarPreGerenciamentoRisco(Configuracao pConfiguracao, long pID, long pSequenciaGR = 0, bool bCancelarApenasNaGerenciadoraRisco = false)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGR = null;
            // Declared outside the try blocks because the lookup result, request and reply are set
            // in one stage and read in later ones.
            Types.SolriRa.PreGerenciamentoRiscoSelectRetorno preGerenciamentoRiscoSelect = null;
            retornoWSRaster retornoWSRaster = null;
            Types.SolriRa.Raster.SetCancelaPreSM oRaster = null;

            long ID = pID;

            try
            {
                BLLGR = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao);

                // The lookup reports problems through Erro and Mensagem rather than by throwing.
                // The check below turns them into an exception so they go through the same catch
                // and log path as real exceptions.
                preGerenciamentoRiscoSelect = BLLGR.SelectPreGerenciamentoRisco(ID);

                if (preGerenciamentoRiscoSelect.Erro == true)
                {
                    throw new Exception(preGerenciamentoRiscoSelect.Mensagem);
                }
            }
            catch (Exception ex)
            {
                // Each part is null-guarded so the log text below never formats a null.
                // InnerException.ToString() includes the inner exception's own stack, while the
                // caller receives only Message.
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                // Only the top-level message goes back in the result. The detailed text with inner
                // exception and stack trace goes only to the log.
                string Mensagem = string.Format("{0}", Message);

                // For an exception with message "x" and no inner exception, the log reads
                // "Message: x," then a new line, " InnerException: ,", another new line, and "
                // StackTrace: " followed by the trace.
                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem;

                // Returning here is required because the later stages read
                // preGerenciamentoRiscoSelect, which is not usable after a failed lookup.
                return retornoWSDrateVio;
            }

            try
            {
                // Builds the setCancelaPreSM request from the caller's configuration and the
                // loaded pre-registration. A construction failure is reported in the same log
                // format and result shape as the load stage.
                oRaster = new BLL.SolriRa.Raster.SetCancelaPreSM(conexao).GerarSetCancelaPreSM(pConfiguracao, preGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }

            try
            {
                // Only failures of the send itself arrive here as exceptions. A reply that comes
                // back with erro set is not an exception and is handled in the processing step.
                retornoWSRaster = TransmitirCancelarPreSM(pConfiguracao, oRaster);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }

            // Runs after every completed send, whether the reply reports success or an error, so
            // both outcomes are recorded. It sits outside any try, so an exception from it goes to
            // the caller. The pre-registration ID goes in the second argument and 0 in the first.
            GravarXMLCancelarPreSM(0, ID, oRaster, retornoWSRaster);

            try
            {
                // Exceptions raised while deserializing the reply or updating local rows are
                // caught here and returned as Falha. The reply has already been logged by this
                // point.
                return ProcessarRetornoCancelarPreGerenciamentoRisco(retornoWSRaster, preGerenciamentoRiscoSelect, pSequenciaGR, bCancelarApenasNaGerenciadoraRisco);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }
        }

        /// <summary>
        /// Sends the setCancelaPreSM operation to pConfiguracao.LoginWS.URL and returns the reply.
        /// The body matches TransmitirCancelarPreSM.
        /// </summary>
        public retornoWSRaster TransmitirCancelarPreGerenciamentoRisco(Configuracao pConfiguracao, Types.SolriRa.Raster.SetCancelaPreSM pSetCancelaPreSM) 
        {
            // WebServiceRasterEnviar returns a task. The loop below spins on IsCompleted, so
            // Result is read only after the task has finished, and the method stays synchronous
            // for its callers.
            var result = WebServiceRasterEnviar(pSetCancelaPreSM, "setCancelaPreSM", pConfiguracao.LoginWS.URL);
            while (!result.IsCompleted) { }

            // If the task faulted, reading Result throws an AggregateException. The caller's
            // send-stage catch then turns it into a Falha result.
            return result.Result;
        }

        /// <summary>
        /// Maps the reply to a result. An erro flag gives Falha with the service's message. CodErro
        /// 0 with Cancelou "SIM", or CodErro 137, 138 or 139, gives Sucesso with "PreSM cancelada!"
        /// plus a local update. Any other reply gives Falha. Exceptions from Deserialize, Select or
        /// Update are not caught here and reach the caller's catch.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCancelarPreGerenciamentoRisco(retornoWSRaster pRetornoWS, Types.SolriRa.PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect, long pSequenciaGR, bool bCancelarApenasNaGerenciadoraRisco)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            // When erro is set the call did not yield a usable reply, so xmlRetorno is not read in
            // this branch.
            if (pRetornoWS.erro == true)
            {
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.SolriRa.Raster.retCancelaPreSM oRetorno = Types.SolriRa.Raster.retCancelaPreSM.Deserialize(pRetornoWS.xmlRetorno);

                // Both conditions must hold. A reply with CodErro 0 but Cancelou "NAO" matches
                // none of the branches below and ends in the final else as a Falha.
                if (oRetorno.CodErro == 0 && oRetorno.Cancelou == "SIM")
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;

                    string sNaoReenviar = "";

                    if (!String.IsNullOrEmpty(sNaoReenviar))
                    {
                        retornoWSDrateVio.Mensagem = "PreSM cancelada!" + sNaoReenviar;
                    }
                    else
                    {
                        retornoWSDrateVio.Mensagem = "PreSM cancelada!";
                    }
                    // With false, the local record gets Situacao 4 and a cancellation date. With
                    // true, Situacao is left unchanged and the record only notes which sequence
                    // cancelled it, in SequenciagrCancelou.
                    if (bCancelarApenasNaGerenciadoraRisco == false)
                    {
                        // A fresh BLL instance is opened in a using block so it is disposed after
                        // the update. The record is re-read by ID because
                        // pPreGerenciamentoRiscoSelect is a select-return type, not the entity
                        // that Update accepts.
                        using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGerarDocumentoAutomatico_PreGerenciamentoRisco = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                        {
                            Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco o = BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                            o.Situacao = 4;
                            // DtCancelamento and DtAlt each read DateTime.Now separately, in local
                            // time, so the two values may differ slightly.
                            o.DtCancelamento = DateTime.Now;
                            o.DtAlt = DateTime.Now;
                            BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(o);
                        }
                    }
                    else
                    {
                        using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGerarDocumentoAutomatico_PreGerenciamentoRisco = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                        {
                            Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco o = BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                            // Only the cancelling sequence and the change date are written here.
                            // The record's Situacao and DtCancelamento keep whatever values they
                            // already had.
                            o.SequenciagrCancelou = pSequenciaGR;
                            o.DtAlt = DateTime.Now;
                            BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(o);
                        }
                    }
                }
                else if (oRetorno.CodErro == 137)
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;

                    retornoWSDrateVio.Mensagem = "PreSM cancelada!";

                    if (bCancelarApenasNaGerenciadoraRisco == false)
                    {
                        using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGerarDocumentoAutomatico_PreGerenciamentoRisco = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                        {
                            Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco o = BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                            o.Situacao = 4;
                            o.DtCancelamento = DateTime.Now;
                            o.DtAlt = DateTime.Now;
                            BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(o);
                        }
                    }
                    else
                    {
                        using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGerarDocumentoAutomatico_PreGerenciamentoRisco = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                        {
                            Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco o = BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                            o.SequenciagrCancelou = pSequenciaGR;
                            o.DtAlt = DateTime.Now;
                            BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(o);
                        }
                    }
                }
                else if (oRetorno.CodErro == 138)
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;

                    retornoWSDrateVio.Mensagem = "PreSM cancelada!";

                    if (bCancelarApenasNaGerenciadoraRisco == false)
                    {
                        using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGerarDocumentoAutomatico_PreGerenciamentoRisco = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                        {
                            Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco o = BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                            o.Situacao = 4;
                            o.DtCancelamento = DateTime.Now;
                            o.DtAlt = DateTime.Now;
                            BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(o);
                        }
                    }
                    else
                    {
                        using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGerarDocumentoAutomatico_PreGerenciamentoRisco = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                        {
                            Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco o = BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                            o.SequenciagrCancelou = pSequenciaGR;
                            o.DtAlt = DateTime.Now;
                            BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(o);
                        }
                    }
                }
                else if (oRetorno.CodErro == 139)
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;

                    retornoWSDrateVio.Mensagem = "PreSM cancelada!";

                    if (bCancelarApenasNaGerenciadoraRisco == false)
                    {
                        using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGerarDocumentoAutomatico_PreGerenciamentoRisco = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                        {
                            Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco o = BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                            o.Situacao = 4;
                            o.DtCancelamento = DateTime.Now;
                            o.DtAlt = DateTime.Now;
                            BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(o);
                        }
                    }
                    else
                    {
                        using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco BLLGerarDocumentoAutomatico_PreGerenciamentoRisco = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                        {
                            Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco o = BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                            o.SequenciagrCancelou = pSequenciaGR;
                            o.DtAlt = DateTime.Now;
                            BLLGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(o);
                        }
                    }
                }
                else
                {
                    // Any other CodErro ends here, and no local record is changed. For example,
                    // CodErro 5 with MsgErro "abc" yields "Não foi possível cancelar a PreSM:
                    // abc". With an empty MsgErro the message has no suffix.
                    string sMsgErro = oRetorno.MsgErro;
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;

                    if (!String.IsNullOrEmpty(sMsgErro))
                    {
                        retornoWSDrateVio.Mensagem = "Não foi possível cancelar a PreSM: " + sMsgErro;
                    }
                    else
                    {
                        retornoWSDrateVio.Mensagem = "Não foi possível cancelar a PreSM!";
                    }
                }
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Persists a send-and-reply exchange for auditing. It first writes a database row through
        /// SaveXmlPreGrBD, holding the raw request and reply strings plus a CodErro/MsgErro
        /// summary. It then writes files through SaveXml using the serialized request and the
        /// parsed reply. Every exception is logged and swallowed, so logging problems never change
        /// a cancellation result.
        /// </summary>
        private void GravarXMLCancelarPreGerenciamentoRisco(long pID, Types.SolriRa.Raster.SetCancelaPreSM pSetCancelaPreSM, retornoWSRaster pRetornoWS)
        {
            try
            {
                XmlDocument oXmlEnvio = null;
                XmlDocument oXmlRetorno = null;
                string sXmlLog = null;

                if (pSetCancelaPreSM != null)
                {
                    // Each piece is built in its own empty catch, so a piece that fails stays null
                    // and the remaining pieces are still saved.
                    try
                    {
                        //Serializa o XmlIntegracaoEnvio
                        oXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pSetCancelaPreSM);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        //Carrega o XmlIntegracaoRetorno
                        oXmlRetorno = new XmlDocument();
                        // LoadXml throws on text that is not well-formed XML. In that case the
                        // empty catch leaves oXmlRetorno as an empty document rather than null.
                        oXmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        DrateVio.Virtual.Types.SolriRa.Raster.retCancelaPreSM oRetorno = DrateVio.Virtual.Types.SolriRa.Raster.retCancelaPreSM.Deserialize(pRetornoWS.xmlRetorno);
                        // sXmlLog starts as null, and C# concatenation treats null as empty, so
                        // the result is just the formatted text. For example, CodErro 137 with
                        // MsgErro "abc" gives "CodErro: 137, MsgErro: abc".
                        sXmlLog += string.Format("CodErro: {0}, MsgErro: {1}", oRetorno.CodErro.ToString(), oRetorno.MsgErro);
                    }
                    catch { }
                }

                // The database row uses the raw xmlEnvio and xmlRetorno strings carried by the
                // reply object, not the XmlDocuments built above. It is filed under
                // Enums.Operacao.CancelarPreSM with the name "SetCancelaPreSM".
                SaveXmlPreGrBD(pID, Enums.Operacao.CancelarPreSM, "SetCancelaPreSM", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, sXmlLog);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                //Efetua o LOG dos XMLs para assim poder auditar se necessário.
                SaveXml("PreGR_SetCancelaPreSM", pID.ToString(), oXmlEnvio, oXmlRetorno);
            }
            catch (Exception ex)
            {
                // Unlike the Cancelar methods, this catch only logs and has no result to set.
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);
            }
        }

        /// <summary>
        /// Cancels the trip identified by pSequenciaGR, with an optional justification. The
        /// justification goes into the request builder and, on success, is stored with the
        /// Cancelado status.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(Configuracao pConfiguracao, long pSequenciaGR = 0, string pJustificativa = "")
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            BLL.GerenciamentoRisco bllGerenciamentoRisco = null;
            Types.SolriRa.GerenciamentoRiscoSelectRetorno oGerenciamentoRiscoSelectRetorno = null;

            retornoWSRaster oRetornoWSRaster = null;

            Types.SolriRa.Raster.SetCancelaSM oRaster = null;

            // Assigned only inside the first try. The compiler accepts the later read because that
            // try's catch always returns.
            Configuracao oConfiguracao;

            long SequenciaGR = pSequenciaGR;

            try
            {
                bllGerenciamentoRisco = new BLL.GerenciamentoRisco(conexao);

                oGerenciamentoRiscoSelectRetorno = bllGerenciamentoRisco.SelectGerenciamentoRisco(SequenciaGR);

                //Verifica se retornou erro
                if (oGerenciamentoRiscoSelectRetorno.Erro == true)
                {
                    throw new Exception(oGerenciamentoRiscoSelectRetorno.Mensagem);
                }

                // The configuration used to build the request is looked up by sequence here. The
                // send below still goes to the URL in pConfiguracao, so the two configurations can
                // differ.
                oConfiguracao = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, SequenciaGR);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem;

                return retornoWSDrateVio;
            }

            try
            {
                // Builds setCancelaSM from the looked-up configuration, the loaded record and the
                // justification. A failure here returns Falha before anything is sent.
                oRaster = new BLL.SolriRa.Raster.SetCancelaSM(conexao).GerarSetCancelaSM(oConfiguracao, oGerenciamentoRiscoSelectRetorno, pJustificativa);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }

            try
            {
                // The reply is processed later, so a service-side refusal arrives as data, not as
                // an exception here.
                oRetornoWSRaster = TransmitirCancelarViagem(pConfiguracao, oRaster, pJustificativa);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }

            // Logs the exchange under the trip's sequence before processing, outside any try, so
            // the reply is recorded even when processing fails.
            GravarXMLCancelarViagem(SequenciaGR, oRaster, oRetornoWSRaster);

            try
            {
                // On success the processing step writes the Cancelado status locally. An exception
                // there is returned as Falha after the service may already have cancelled the
                // trip.
                return ProcessarRetornoCancelarViagem(oRetornoWSRaster, oGerenciamentoRiscoSelectRetorno, pJustificativa);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }
        }

        /// <summary>
        /// Follows the same stages as CancelarPreGerenciamentoRisco, but it finds the record by
        /// pSequenciaGR through BLL.GerenciamentoRisco and builds the request from that record. The
        /// reply goes to ProcessarRetornoCancelarPreSM, which takes no flag or sequence.
        /// </summary>
        public RetornoWSDrateVio CancelarPreSM(Configuracao pConfiguracao, long pSequenciaGR)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            BLL.GerenciamentoRisco bllGerenciamentoRisco = null;
            Types.SolriRa.GerenciamentoRiscoSelectRetorno oGerenciamentoRiscoSelectRetorno = null;
            retornoWSRaster oRetornoWSRaster = null;
            Types.SolriRa.Raster.SetCancelaPreSM oRaster = null;
            long SequenciaGR = pSequenciaGR;

            try
            {
                bllGerenciamentoRisco = new BLL.GerenciamentoRisco(conexao);

                oGerenciamentoRiscoSelectRetorno = bllGerenciamentoRisco.SelectGerenciamentoRisco(SequenciaGR);

                //Verifica se retornou erro
                if (oGerenciamentoRiscoSelectRetorno.Erro == true)
                {
                    throw new Exception(oGerenciamentoRiscoSelectRetorno.Mensagem);
                }
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem;

                return retornoWSDrateVio;
            }

            try
            {
                // Unlike CancelarViagem, the request is built with the caller's configuration, the
                // same one that supplies the send URL.
                oRaster = new BLL.SolriRa.Raster.SetCancelaPreSM(conexao).GerarSetCancelaPreSM(pConfiguracao, oGerenciamentoRiscoSelectRetorno);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }

            try
            {
                oRetornoWSRaster = TransmitirCancelarPreSM(pConfiguracao, oRaster);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }

            // Passes the sequence in the first argument and 0 in the second, the reverse of the
            // call in CancelarPreGerenciamentoRisco, which has only a pre-registration ID.
            GravarXMLCancelarPreSM(SequenciaGR, 0, oRaster, oRetornoWSRaster);

            try
            {
                return ProcessarRetornoCancelarPreSM(oRetornoWSRaster, oGerenciamentoRiscoSelectRetorno);
            }
            catch (Exception ex)
            {
                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string Mensagem_V2 = string.Format("{0}", Message);

                string ExMensagem = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", Message, InnerException, StackTrace);

                LogProvider.LogAtual.AddMensagem(ExMensagem, TipoMensagemLog.Falha);

                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = Mensagem_V2;

                return retornoWSDrateVio;
            }
        }

        /// <summary>
        /// Sends the setCancelaSM operation to pConfiguracao.LoginWS.URL and waits for the reply by
        /// polling the task, like the pre-registration senders.
        /// </summary>
        public retornoWSRaster TransmitirCancelarViagem(Configuracao pConfiguracao, Types.SolriRa.Raster.SetCancelaSM pSetCancelaSM, string pJustificativa = "")
        {
            var result = WebServiceRasterEnviar(pSetCancelaSM, "setCancelaSM", pConfiguracao.LoginWS.URL);
            while (!result.IsCompleted) { }

            return result.Result;
        }

        /// <summary>
        /// This is the sender both pre-registration cancellations use. A faulted task surfaces as
        /// an exception when Result is read.
        /// </summary>
        public retornoWSRaster TransmitirCancelarPreSM(Configuracao pConfiguracao, Types.SolriRa.Raster.SetCancelaPreSM pSetCancelaPreSM)
        {
            var result = WebServiceRasterEnviar(pSetCancelaPreSM, "setCancelaPreSM", pConfiguracao.LoginWS.URL);
            while (!result.IsCompleted) { }

            return result.Result;
        }

        /// <summary>
        /// Only CodErro 0 with Cancelou "SIM" counts as success here. Unlike the pre-registration
        /// processing, codes 137 to 139 get no special case, so they end in the failure branch.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCancelarViagem(retornoWSRaster pRetornoWS, Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa = "")
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            // A transport-level error skips deserialization and leaves the local status unchanged.
            if (pRetornoWS.erro == true)
            {
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // Throws on a reply that cannot be deserialized. CancelarViagem's last catch turns
                // that into Falha.
                Types.SolriRa.Raster.retCancelaSM oRetorno = Types.SolriRa.Raster.retCancelaSM.Deserialize(pRetornoWS.xmlRetorno);

                if (oRetorno.CodErro == 0 && oRetorno.Cancelou == "SIM")
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;

                    string sNaoReenviar = "";

                    if (!String.IsNullOrEmpty(sNaoReenviar))
                    {
                        retornoWSDrateVio.Mensagem = "Viagem cancelada!" + sNaoReenviar;
                    }
                    else
                    {
                        retornoWSDrateVio.Mensagem = "Viagem cancelada!";
                    }

                    // Records the Cancelado status and the justification against the trip's
                    // Sequencia. This is the only local write in this method, and it happens only
                    // after a confirmed cancellation.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Enums.SituacaoEnvioGR.Cancelado, pJustificativa);
                }
                else
                {
                    // Any other reply, such as CodErro 0 with Cancelou not equal to "SIM", yields
                    // Falha with the service's MsgErro appended when it is present. For example,
                    // MsgErro "abc" gives "Não foi possível cancelar a viagem: abc".
                    string sMsgErro = oRetorno.MsgErro;
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;

                    if (!String.IsNullOrEmpty(sMsgErro))
                    {
                        retornoWSDrateVio.Mensagem = "Não foi possível cancelar a viagem: " + sMsgErro;
                    }
                    else
                    {
                        retornoWSDrateVio.Mensagem = "Não foi possível cancelar a viagem!";
                    }
                }
            }
            return retornoWSDrateVio;
        }
    }
}
