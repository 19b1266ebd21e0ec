/*
 * Handles a risk-management integration for stored risk-management records, identified by a
 * sequence. EnviarViagem sends a trip request, CancelarViagem cancels it and ConsultarStatusViagem
 * reads its status, each through the SOAP proxy SMP; CadastrarRota posts a route as JSON over
 * HTTP. These operations share one pipeline: read records through BLL classes on the shared
 * conexao, build the request, transmit it, store request and reply in the database and on disk,
 * then interpret the reply and write the outcome back. Each stage catches its own exceptions, logs
 * them and returns a Falha result, so callers get a status object instead of an exception.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Web.Script.Serialization;
using System.Xml;

using System.Net.Http;
using System.Text;

using System.Threading.Tasks;

using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.Services;
using static DrateVio.Virtual.Services.Shared.Enums;

using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Services.WS.SolriRa.Apisul200;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// The only instance state is the connection given to the constructor. Every operation builds
    /// its own request objects, proxy and BLL objects per call, so nothing from one call is carried
    /// into the next.
    /// </summary>
    public class Apisul200IxlaNor
    {
        /// <summary>
        /// Database connection handed to the BLL objects created here. This class makes no Open,
        /// Close or Dispose call on it.
        /// </summary>
        PelvivioConnection conexao;

        /// <summary>
        /// Passes every argument straight to CadastrarRota and returns its result unchanged. No
        /// separate lookup of an existing route is made first. EnviarViagem reaches route
        /// registration through this entry point.
        /// </summary>
        public RetornoWSRota ConsultarCadastrarRota(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Int64 pSequenciaGerenciamentoRisco, int pTrajeto , int pCodigoUsuario, int pUtilizarRotograma)
        {
            return CadastrarRota(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pTrajeto, pCodigoUsuario, pUtilizarRotograma);
        }

        /// <summary>
        /// Registers a route or route plan with the provider in three stages: build the payload,
        /// transmit, then process the reply. Each stage catches its own exceptions, logs them and
        /// returns SituacaoEnvio.Falha, so this method never throws to the caller. The exchange is
        /// recorded after transmission even when the send fails, with pRetornoWS passed as null in
        /// that case.
        /// </summary>
        public RetornoWSRota CadastrarRota(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Int64 pSequenciaGerenciamentoRisco, int pTrajeto, int pCodigoUsuario, int pUtilizarRotograma)
        {
            // Result object used by the three failure paths below. The success path returns the
            // object built by ProcessarRetornoCadastrarRota instead, so nothing set here reaches
            // the caller on success.
            RetornoWSRota pRetornoWSRota = new RetornoWSRota();
            
            // Declared before the first try so the later stages and the recording calls can read
            // what earlier stages produced.
            retornoWSApisul pRetornoWS = null;
            DrateVio.Virtual.Types.SolriRa.Apisul.InsereRota pRota = null;
            DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectTrajetoRetorno pGerenciamentoRiscoSelectTrajeto = null;
            try
            {
                // Loads the trajectory or route-plan data for this group, company, risk manager
                // and sequence. Its Descricao, VeiculoRotograma and SequenciaRotograma are needed
                // again when the reply is processed.
                pGerenciamentoRiscoSelectTrajeto = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoTrajeto(pGrupo, pEmpresa, pIdGerenciadoraRisco, pTrajeto, pUtilizarRotograma, pSequenciaGerenciamentoRisco);
                // The BLL reports problems through Erro and Mensagem rather than exceptions.
                // Throwing here routes them into the catch below, so they are logged and returned
                // as Falha like any other failure.
                if (pGerenciamentoRiscoSelectTrajeto.Erro)
                {
                    throw new Exception(pGerenciamentoRiscoSelectTrajeto.Mensagem);
                }

                // Builds the route payload from the configuration and the loaded trajectory. The
                // same object is later serialized both for transmission and for the stored copy.
                pRota = new DrateVio.Virtual.BLL.SolriRa.Apisul.CadastroRota(conexao).GerarCadastroRota(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pTrajeto, pGerenciamentoRiscoSelectTrajeto);
            }
            catch (Exception e)
            {
                // Each part is guarded against null before formatting, so building the log text
                // cannot fail. InnerException.ToString() includes the inner exception's type,
                // message and stack trace.
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                // Only the plain message goes back to the caller in Mensagem; the inner exception
                // and stack trace go only to the log.
                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSRota.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSRota.Mensagem = pErro;

                return pRetornoWSRota;
            }

            try
            {
                // Blocks until the HTTP exchange completes. Problems inside the request come back
                // in pRetornoWS.erro rather than as an exception, so this catch covers failures
                // outside that wrapper, such as missing login configuration.
                pRetornoWS = TransmitirCadastrarRota(pConfiguracao, pRota);
            }
            catch (Exception e)
            {
                // Records the payload with a null reply before returning, so a failed transmission
                // still leaves a stored copy of what was attempted. The sequence is reused in its
                // string form as the complement, which names the stored row and the file.
                GravarXMLRota(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pSequenciaGerenciamentoRisco.ToString(), pRota, null, pCodigoUsuario);

                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSRota.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSRota.Mensagem = pErro;

                return pRetornoWSRota;
            }

            // Recorded before processing, so the raw exchange is kept even when the reply cannot
            // be parsed or the mapping tables cannot be updated. GravarXMLRota swallows its own
            // errors, so this step cannot change the outcome.
            GravarXMLRota(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pSequenciaGerenciamentoRisco.ToString(), pRota, pRetornoWS, pCodigoUsuario);

            try
            {
                // The rotograma vehicle, its sequence and the trajectory description come from the
                // first stage's lookup. An erro reply from transmission is also handled inside and
                // produces Falha without throwing.
                return ProcessarRetornoCadastrarRota(pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pUtilizarRotograma, pGerenciamentoRiscoSelectTrajeto.VeiculoRotograma, pGerenciamentoRiscoSelectTrajeto.SequenciaRotograma, pTrajeto, pGerenciamentoRiscoSelectTrajeto.Descricao, pRetornoWS);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSRota.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSRota.Mensagem = pErro;

                return pRetornoWSRota;
            }
        }

        /// <summary>
        /// Uses the JSON endpoint URLIntegracaoRota and sends the login's Usuario value as the
        /// token header. The method name insereRota only appears in the error text that
        /// WebServiceApisulEnviar builds.
        /// </summary>
        private retornoWSApisul TransmitirCadastrarRota(Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Apisul.InsereRota pRota)
        {
            Task<retornoWSApisul> _task = WebServiceApisulEnviar(pRota, "insereRota", pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.URLIntegracaoRota);
            // Spins on IsCompleted until the asynchronous POST finishes, keeping the calling
            // thread busy for as long as the request takes. Once the task has completed, Result
            // returns the wrapper without further waiting.
            do {} while (!_task.IsCompleted);

            return _task.Result;
        }

        /// <summary>
        /// Turns the HTTP wrapper into a RetornoWSRota. On success it records the external route
        /// code against the local trajectory or rotograma. There are three outcomes: transport
        /// error, success (at least one success message) or rejection. Deserialization or database
        /// errors propagate to CadastrarRota, which reports them as Falha.
        /// </summary>
        private RetornoWSRota ProcessarRetornoCadastrarRota(int pGrupo, int pEmpresa, Int64 pSequenciaGerenciamentoRisco, int pUtilizarRotograma, string pVeiculoRotograma, int ? pSequenciaRotograma, int pTrajeto, string pcNomeTrajeto,  retornoWSApisul pRetornoWS)
        {
            RetornoWSRota pRetornoWSRota = new RetornoWSRota();

            // Set by WebServiceApisulEnviar for a non-success HTTP status or any caught exception;
            // jsonRetorno is not used in that case.
            if (pRetornoWS.erro)
            {
                pRetornoWSRota.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSRota.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // Parses the reply body. A null or malformed body throws here and ends up as Falha
                // in the caller.
                DrateVio.Virtual.Types.SolriRa.Apisul.retInsereRota pRetorno = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.SolriRa.Apisul.retInsereRota>(pRetornoWS.jsonRetorno);
                // Success depends only on the presence of success messages. If the reply carries
                // success messages alongside errors or warnings, the errors and warnings are
                // ignored.
                if (pRetorno.MensagensSucesso != null && pRetorno.MensagensSucesso.Count() > 0)
                {
                    pRetornoWSRota.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    // The external code is the trajectory description passed in, not a value read
                    // from the reply. EnviarViagem copies it into the in-memory risk-management
                    // record before building the trip request.
                    pRetornoWSRota.CodigoExternoRota = pcNomeTrajeto;

                    // Only the first success message's text is shown. An empty text falls back to
                    // the generic message below.
                    if (!string.IsNullOrEmpty(pRetorno.MensagensSucesso.FirstOrDefault().Mensagem))
                    {
                        pRetornoWSRota.Mensagem = string.Format("Sucesso: {0}", pRetorno.MensagensSucesso.FirstOrDefault().Mensagem);
                    }
                    else
                    {
                        pRetornoWSRota.Mensagem = "Arquivo enviado com sucesso!";
                    }

                    // An empty description skips the mapping update, so success is still reported
                    // but nothing is written to the mapping tables.
                    if (!string.IsNullOrEmpty(pRetornoWSRota.CodigoExternoRota))
                    {
                        // Value 1 selects the Rotograma_GerenciadoraRisco table, keyed by vehicle
                        // and sequence. Any other value selects the Trajeto_GerenciadoraRisco
                        // table, keyed by trajectory number, including the 2 that EnviarViagem
                        // passes when its flag is null.
                        if (pUtilizarRotograma == 1)
                        {
                            using (DrateVio.Virtual.BLL.Rotograma_GerenciadoraRisco pRotograma_GerenciadoraRisco = new DrateVio.Virtual.BLL.Rotograma_GerenciadoraRisco(conexao))
                            {
                                // A null pSequenciaRotograma is passed as 0, because
                                // Convert.ToInt32 on a boxed null returns 0.
                                Types.Rotograma_GerenciadoraRisco pRotograma_GerenciadoraRiscoSelect = pRotograma_GerenciadoraRisco.Select(pGrupo, pEmpresa, pVeiculoRotograma, Convert.ToInt32(pSequenciaRotograma), 1);
                                // Update or insert. An existing row only gets the new code and the
                                // change date. A new row reuses the object returned by Select,
                                // filled field by field.
                                if (pRotograma_GerenciadoraRiscoSelect.HasRow)
                                {
                                    pRotograma_GerenciadoraRiscoSelect.Codigoexterno = pcNomeTrajeto;
                                    pRotograma_GerenciadoraRiscoSelect.DtAlt = DateTime.Now;
                                    pRotograma_GerenciadoraRisco.Update(pRotograma_GerenciadoraRiscoSelect);
                                }
                                else
                                {
                                    // New rotograma mappings get their id from GerarSequencia,
                                    // converted to int, before the keys and code are filled in.
                                    pRotograma_GerenciadoraRiscoSelect.id = Convert.ToInt32(pRotograma_GerenciadoraRisco.GerarSequencia());
                                    pRotograma_GerenciadoraRiscoSelect.Grupo = pGrupo;
                                    pRotograma_GerenciadoraRiscoSelect.Empresa = pEmpresa;
                                    pRotograma_GerenciadoraRiscoSelect.Veiculo = pVeiculoRotograma;
                                    pRotograma_GerenciadoraRiscoSelect.Sequencia = Convert.ToInt32(pSequenciaRotograma);
                                    pRotograma_GerenciadoraRiscoSelect.idGerenciadoraRisco = 1;
                                    pRotograma_GerenciadoraRiscoSelect.Codigoexterno = pcNomeTrajeto;
                                    pRotograma_GerenciadoraRiscoSelect.DtInc = DateTime.Now;
                                    pRotograma_GerenciadoraRisco.Insert(pRotograma_GerenciadoraRiscoSelect);
                                }
                            }
                        }
                        else
                        {
                            using (DrateVio.Virtual.BLL.Trajeto_GerenciadoraRisco pTrajeto_GerenciadoraRisco = new DrateVio.Virtual.BLL.Trajeto_GerenciadoraRisco(conexao))
                            {
                                Types.Trajeto_GerenciadoraRisco pTrajeto_GerenciadoraRiscoSelect = pTrajeto_GerenciadoraRisco.Select(pGrupo, pEmpresa, pTrajeto, 1);
                                if (pTrajeto_GerenciadoraRiscoSelect.HasRow)
                                {
                                    // For an existing trajectory mapping, the code is overwritten
                                    // and DtIntegracao is given the same timestamp as DtAlt, so
                                    // both read identically.
                                    pTrajeto_GerenciadoraRiscoSelect.Codigo = pcNomeTrajeto;
                                    pTrajeto_GerenciadoraRiscoSelect.DtAlt = DateTime.Now;
                                    pTrajeto_GerenciadoraRiscoSelect.DtIntegracao = pTrajeto_GerenciadoraRiscoSelect.DtAlt;
                                    pTrajeto_GerenciadoraRisco.Update(pTrajeto_GerenciadoraRiscoSelect);
                                }
                                else
                                {
                                    // Insert path: fills the object returned by Select with the
                                    // keys and the code. DtIntegracao copies DtInc, so the
                                    // integration time equals the creation time.
                                    pTrajeto_GerenciadoraRiscoSelect.Grupo = pGrupo;
                                    pTrajeto_GerenciadoraRiscoSelect.Empresa = pEmpresa;
                                    pTrajeto_GerenciadoraRiscoSelect.Trajeto = pTrajeto;
                                    pTrajeto_GerenciadoraRiscoSelect.idGerenciadoraRisco = 1;
                                    pTrajeto_GerenciadoraRiscoSelect.Codigo = pcNomeTrajeto;
                                    pTrajeto_GerenciadoraRiscoSelect.DtInc = DateTime.Now;
                                    pTrajeto_GerenciadoraRiscoSelect.DtIntegracao = pTrajeto_GerenciadoraRiscoSelect.DtInc;
                                    pTrajeto_GerenciadoraRisco.Insert(pTrajeto_GerenciadoraRiscoSelect);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Builds the rejection text: error messages first, then warnings, each on its
                    // own line as Codigo-Mensagem. For errors {10, "A"} and warnings {20, "B"},
                    // the result is the prefix, a new line, "10-A", a new line and "20-B".
                    string cMensagemRejeicao = "";

                    if (pRetorno.MensagensErro != null && pRetorno.MensagensErro.Count() > 0)
                    {
                        pRetorno.MensagensErro.ForEach(x => cMensagemRejeicao += Environment.NewLine + x.Codigo + "-" + x.Mensagem);
                    }

                    if (pRetorno.MensagensAviso != null && pRetorno.MensagensAviso.Count() > 0)
                    {
                        pRetorno.MensagensAviso.ForEach(x => cMensagemRejeicao += Environment.NewLine + x.Codigo + "-" + x.Mensagem);
                    }

                    pRetornoWSRota.SituacaoEnvio = SituacaoEnvio.Falha;
                    // If the reply had no success, error or warning messages, the text is just the
                    // prefix with nothing after it.
                    pRetornoWSRota.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                }
            }

            return pRetornoWSRota;
        }

        /// <summary>
        /// Stores one route exchange. The payload is serialized to JSON, the reply body is kept
        /// verbatim, and a summary of the reply is built. A nonzero sequence goes to SaveXmlBD,
        /// which keeps one row per sequence, operation and complement. A zero sequence inserts a
        /// fresh row through SaveXmlBDGRRETWS, keyed by group, company and risk manager. A file
        /// copy is written in both cases, and any error is logged and swallowed.
        /// </summary>
        private void GravarXMLRota(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Int64 pSequenciaGerenciamentoRisco, string pComplemento, DrateVio.Virtual.Types.SolriRa.Apisul.InsereRota pRota, retornoWSApisul pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                string pRotaString = null;
                string pRetornoString = null;
                string cMensagemRetornoDetalhada = null;
                string pNomeArquivoXml = "";

                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                // Raises the serializer's length limit so that a large route payload does not
                // exceed the default maximum when serialized.
                javaScriptSerializer.MaxJsonLength = 500000000;
                // With no payload, pRotaString stays null and is stored as null.
                if (pRota != null)
                {
                    pRotaString = javaScriptSerializer.Serialize(pRota);
                }

                if (pRetornoWS != null)
                {
                    pRetornoString = pRetornoWS.jsonRetorno;

                    // For a transport error, the summary is the wrapper's error message and the
                    // stored reply body is null, since jsonRetorno is only filled on success.
                    if (pRetornoWS.erro)
                    {
                        cMensagemRetornoDetalhada = pRetornoWS.mensagem;
                    }
                    else
                    {
                        // Parsing here only feeds the summary. A failure is swallowed so the raw
                        // exchange is still stored, without a summary.
                        try
                        {
                            DrateVio.Virtual.Types.SolriRa.Apisul.retInsereRota pRetorno = (DrateVio.Virtual.Types.SolriRa.Apisul.retInsereRota)javaScriptSerializer.Deserialize(pRetornoWS.jsonRetorno, typeof(DrateVio.Virtual.Types.SolriRa.Apisul.retInsereRota));
                            // Unlike ProcessarRetornoCadastrarRota, the summary takes only one
                            // category, in the order success, errors, warnings. A reply with
                            // success {1, "OK"} gives "TransacaoOk: true", a new line and "1-OK".
                            // Errors without success give "TransacaoOk: false" followed by the
                            // error lines. A reply with none of the three leaves the summary null.
                            if (pRetorno.MensagensSucesso != null && pRetorno.MensagensSucesso.Count() > 0)
                            {
                                cMensagemRetornoDetalhada = "TransacaoOk: true";
                                pRetorno.MensagensSucesso.ForEach(x => cMensagemRetornoDetalhada += Environment.NewLine + x.Codigo + "-" + x.Mensagem);
                            }
                            else if (pRetorno.MensagensErro != null && pRetorno.MensagensErro.Count() > 0)
                            {
                                cMensagemRetornoDetalhada = "TransacaoOk: false";
                                pRetorno.MensagensErro.ForEach(x => cMensagemRetornoDetalhada += Environment.NewLine + x.Codigo + "-" + x.Mensagem);
                            }
                            else if (pRetorno.MensagensAviso != null && pRetorno.MensagensAviso.Count() > 0)
                            {
                                cMensagemRetornoDetalhada = "TransacaoOk: false";
                                pRetorno.MensagensAviso.ForEach(x => cMensagemRetornoDetalhada += Environment.NewLine + x.Codigo + "-" + x.Mensagem);
                            }
                        }
                        catch
                        {}
                    }
                }

                pNomeArquivoXml = "";
                // SaveXmlBD skips sequence 0, so a zero sequence is stored in the per-company
                // table below instead.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // The file name is the sequence, an underscore and the complement.
                    // CadastrarRota passes the sequence as the complement, so sequence 4521 gives
                    // "4521_4521".
                    pNomeArquivoXml = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Operacao.CadastrarRota, pComplemento, null, null, cMensagemRetornoDetalhada, pRotaString, pRetornoString);
                }
                else
                {
                    // Without a sequence, the name adds the time of day to tell repeated sends
                    // apart. Group 1, company 2, risk manager 3 and complement "0" at 14:05:09
                    // give "1_2_3_0_140509". Two sends within the same second share a name.
                    pNomeArquivoXml = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Operacao.CadastrarRota, pComplemento, null, null, cMensagemRetornoDetalhada, pCodigoUsuario, pRotaString, pRetornoString);
                }
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);
                // The string overload of SaveXml writes the JSON text under the CadastroTrajeto
                // service name.
                SaveXml("CadastroTrajeto", pNomeArquivoXml, pRotaString, pRetornoString);
            }
            catch (Exception e)
            {
                // Recording is best effort: errors are logged and never rethrown, so storage
                // problems cannot change the operation's result.
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Inserts a new row on every call, with an id from GeraSequencia, so repeated sends pile
        /// up here. SaveXmlBD, by contrast, overwrites one row per sequence, operation and
        /// complement. This row also stores the user code, and the operation as its integer value.
        /// </summary>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Operacao pOperacao, string pComplemento, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario, string pXmlEnvioString = null, string pXmlRetornoString = null)
        {
            DrateVio.Virtual.BLL.GerenciadoraRisco_Retornows pBLL = new BLL.GerenciadoraRisco_Retornows(conexao);

            Types.GerenciadoraRisco_Retornows pGerenciadoraRisco_Retornows = new Types.GerenciadoraRisco_Retornows();

            // An XmlDocument takes precedence over the string form. The route path passes null
            // documents, so the JSON strings are stored.
            string pXmlEnvioStringTemp = (pXmlEnvio != null) ? pXmlEnvio.OuterXml : pXmlEnvioString;
            string pXmlRetornoStringTemp = (pXmlRetorno != null) ? pXmlRetorno.OuterXml : pXmlRetornoString;

            pGerenciadoraRisco_Retornows.id = pBLL.GeraSequencia();
            pGerenciadoraRisco_Retornows.Grupo = pGrupo;
            pGerenciadoraRisco_Retornows.Empresa = pEmpresa;
            pGerenciadoraRisco_Retornows.idGerenciadoraRisco = pIdGerenciadoraRisco;
            pGerenciadoraRisco_Retornows.Operacao = (int)pOperacao;
            pGerenciadoraRisco_Retornows.XmlEnvio = pXmlEnvioStringTemp;
            pGerenciadoraRisco_Retornows.XmlRetorno = pXmlRetornoStringTemp;
            pGerenciadoraRisco_Retornows.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            pGerenciadoraRisco_Retornows.Complemento = pComplemento;
            pGerenciadoraRisco_Retornows.CodigoUsuario = pCodigoUsuario;
            pGerenciadoraRisco_Retornows.DtInc = DateTime.Now;

            pBLL.Insert(pGerenciadoraRisco_Retornows);
        }
        
        /// <summary>
        /// Cancels the trip request linked to a risk-management sequence in four steps: load the
        /// record, call CancelaSMP, record the reply and interpret it. Every exit returns a status
        /// object rather than throwing.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(Configuracao pConfiguracao, Int64 pSequenciaGR = 0, string pJustificativa = "")
        {
            RetornoCancelaSMP pRetornoWS = null;
            RetornoWSDrateVio pRetornoWSDrateVio = new RetornoWSDrateVio();

            DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect = null;
            Int64 pSequencia = pSequenciaGR;

            try
            {
                // Loads the stored trip number and year that identify the request on the remote
                // side.
                pGerenciamentoRiscoSelect = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRisco(pSequencia);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }            

            try
            {
                // NumeroGerenciamentoRisco is converted to int inside the try, so a value that
                // cannot be converted is reported as Falha, just like a transmission error.
                pRetornoWS = TransmitirCancelarSMP(pConfiguracao
                                                    , Convert.ToInt32(pGerenciamentoRiscoSelect.NumeroGerenciamentoRisco)
                                                    , pGerenciamentoRiscoSelect.AnoGerenciamentoRisco
                                                    , pJustificativa);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }

            // Reached only when the proxy call returned. A transmission exception returns above
            // with nothing recorded, whereas the route and status operations record the request
            // with a null reply.
            GravarXMLCancelarSMP(pConfiguracao, pSequenciaGR, pRetornoWS);

            try
            {
                // The outcome is written to the database inside this call. An error there is
                // returned as Falha even though the remote cancellation may already have
                // succeeded.
                return ProcessarRetornoCancelarSMP(pRetornoWS, pGerenciamentoRiscoSelect, pJustificativa);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }
        }

        /// <summary>
        /// Builds a cancellation request holding the trip year and number, then calls CancelaSMP
        /// with the login token. The proxy URL is set from configuration on each call, and the
        /// proxy is disposed when the call returns.
        /// </summary>
        private RetornoCancelaSMP TransmitirCancelarSMP(Configuracao pConfiguracao, int pNumeroSMP, int pAnoSMP, string pJustificativa)
        {
            RetornoCancelaSMP pRetornoCancelaSMP = null;
            int pToken = pConfiguracao.LoginWS.Token;

            using (SMP objProxy = new SMP())
            {
                CancelaSMPModeloIntegracao pPar = new CancelaSMPModeloIntegracao();
                // Narrowing cast; in the default unchecked context, a year outside the Int16 range
                // wraps instead of throwing.
                pPar.AnoSMP = (Int16)pAnoSMP;
                pPar.NumeroSMP = pNumeroSMP;
                // The generated proxy follows the XmlSerializer rule that a value-type element is
                // written only when its matching Specified flag is true. Both flags are forced
                // true, so year and number are sent even when they are 0.
                pPar.AnoSMPSpecified = true;
                pPar.NumeroSMPSpecified = true;

                objProxy.Url = pConfiguracao.LoginWS.URL;
                pRetornoCancelaSMP = objProxy.CancelaSMP(pToken, true, pPar);
            }

            return pRetornoCancelaSMP;
        }

        /// <summary>
        /// Maps the cancellation reply to a RetornoWSDrateVio. When cancellation succeeded, or the
        /// reply carries error code 1007, the record is stored as Cancelado with the justification
        /// as its message.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoCancelarSMP(RetornoCancelaSMP pRetornoWS, DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa)
        {
            RetornoWSDrateVio pRetornoWSDrateVio = new RetornoWSDrateVio();

            if (pRetornoWS.TransacaoOk)
            {
                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                pRetornoWSDrateVio.Mensagem = "Viagem cancelada!";

                // Passes an empty string and 0 in the positions where ProcessarRetornoEnviarSMP
                // passes NumeroSMP and AnoSMP.
                DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao
                                                                                   , pGerenciamentoRiscoSelect.Sequencia
                                                                                   , ""
                                                                                   , 0
                                                                                   , SituacaoEnvioGR.Cancelado
                                                                                   , pJustificativa
                                                                                   , ""
                                                                                   , ""
                                                                                   , false);
            }
            else
            {
                // A failed reply is scanned for code 1007 before anything else. The first match
                // returns Sucesso and records Cancelado, so repeating a cancellation does not
                // report a failure.
                foreach (RetornoMensagem pMensagemErro in pRetornoWS.MensagensErro)
                {
                    if (pMensagemErro.Codigo == 1007) // SMP ja cancelada
                    {
                        pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        pRetornoWSDrateVio.Mensagem = "Viagem cancelada!";

                        DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao
                                                                                           , pGerenciamentoRiscoSelect.Sequencia
                                                                                           , ""
                                                                                           , 0
                                                                                           , SituacaoEnvioGR.Cancelado
                                                                                           , pJustificativa
                                                                                           , ""
                                                                                           , ""
                                                                                           , false);
                        return pRetornoWSDrateVio;
                    }
                }

                // Otherwise the error texts are joined with no separator, so messages "A" and "B"
                // give "AB". Nothing is written to the database for a failed cancellation.
                string cMensagemRejeicao = "";
                if (pRetornoWS.MensagensErro != null)
                {
                    pRetornoWS.MensagensErro.ToList().ForEach(x => cMensagemRejeicao += x.Mensagem);
                }
                
                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                if (!string.IsNullOrEmpty(cMensagemRejeicao))
                {
                    pRetornoWSDrateVio.Mensagem = string.Format("Não foi possível cancelar a viagem: {0}", cMensagemRejeicao);
                }
                else
                {
                    pRetornoWSDrateVio.Mensagem = "Não foi possível cancelar a viagem!";
                }
            }

            return pRetornoWSDrateVio;
        }

        /// <summary>
        /// Stores the cancellation reply as XML; the request is not serialized, so its stored field
        /// stays null. Serialization errors are swallowed. A sequence of 0 makes SaveXmlBD skip the
        /// database write, while the file is still written.
        /// </summary>
        private void GravarXMLCancelarSMP(Configuracao pConfiguracao, Int64 pSequenciaGerenciamentoRisco, RetornoCancelaSMP pRetornoWS)
        {
            try
            {
                XmlDocument pXmlEnvio = null;
                XmlDocument pXmlRetorno = null;

                if (pRetornoWS != null)
                {
                    try
                    {
                        pXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    { }
                }

                // Stored under operation CancelarSMP with complement "CancelarSMP", so repeated
                // cancellations of the same sequence update a single row.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Operacao.CancelarSMP, "CancelarSMP", pXmlEnvio, pXmlRetorno);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);
                SaveXml("CancelarSMP", pSequenciaGerenciamentoRisco.ToString(), pXmlEnvio, null);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Serializes any payload object to JSON, POSTs it with a token header, and folds every
        /// outcome into the returned wrapper. jsonEnvio holds the request body once serialized,
        /// erro and mensagem describe failures, and jsonRetorno holds the body only for a success
        /// status. Exceptions, including a timeout, are caught and returned as erro rather than
        /// propagated.
        /// </summary>
        public async Task<retornoWSApisul> WebServiceApisulEnviar(object pJsonEnvio, string pMetodo, string pToken, string pUrlWebService)
        {
            retornoWSApisul pRetornoWS = new retornoWSApisul();
            
            try
            {
                string url = pUrlWebService;

                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                // Same raised length limit as GravarXMLRota, so large payloads can be serialized.
                javaScriptSerializer.MaxJsonLength = 500000000;
                // The body is sent as UTF-8 with content type application/json. Reading the
                // content back captures the exact text that is sent.
                StringContent content = new StringContent(javaScriptSerializer.Serialize(pJsonEnvio), Encoding.UTF8, "application/json");
                pRetornoWS.jsonEnvio = await content.ReadAsStringAsync();

                // A new client per call, with a 300000 ms (five minute) timeout. A timeout
                // surfaces as an exception and is caught below.
                var httpClient = new HttpClient() { Timeout = TimeSpan.FromMilliseconds(300000) };
                // The token travels in a custom header named token. For route registration the
                // caller supplies the login's Usuario value.
                httpClient.DefaultRequestHeaders.Add("token", pToken);
                
                var httpResponse = await httpClient.PostAsync(url, content);
                // Any non-2xx status counts as an error. The text includes the request message
                // rather than the response body, and jsonRetorno stays null.
                if (!httpResponse.IsSuccessStatusCode)
                {
                    pRetornoWS.erro = true;
                    pRetornoWS.mensagem = String.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, httpResponse.RequestMessage);
                    return pRetornoWS;
                }
                
                pRetornoWS.erro = false;
                pRetornoWS.jsonRetorno = await httpResponse.Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                pRetornoWS.erro = true;
                // The full exception detail, stack trace included, becomes the message that
                // ProcessarRetornoCadastrarRota later places in the caller's Mensagem.
                pRetornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", cMensagemException, cInnerException, cStackTrace);
            }

            return pRetornoWS;
        }

        /// <summary>
        /// Reads the trip request's current status: loads the risk-management record, asks BuscaSMP
        /// for the trip number and year, records the exchange and interprets the reply. A missing
        /// record ends with Falha before any remote call.
        /// </summary>
        public RetornoWSDrateVio ConsultarStatusViagem(Configuracao pConfiguracao, Int64 pSequenciaGR)
        {
            RetornoWSDrateVio pRetornoWSDrateVio = new RetornoWSDrateVio();
            RetornoBuscaSMP pRetornoWS = null;
            BuscaSMPModeloIntegracao pBuscaSMPModeloIntegracao = null;

            try
            {
                // The BLL object is disposed as soon as the request is built, before the remote
                // call.
                using (DrateVio.Virtual.BLL.GerenciamentoRisco pGR = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao))
                {
                    DrateVio.Virtual.Types.GerenciamentoRisco pGerenciamentoRiscoSelect = pGR.Select(pSequenciaGR);
                    // HasRow false means no record exists for the sequence. The exception text is
                    // what the caller receives as Mensagem.
                    if (!pGerenciamentoRiscoSelect.HasRow)
                    {
                        throw new Exception(string.Format("Processo Abortado! Não foi possível localizar o gerenciamento de risco de sequencia: {0}.", pSequenciaGR));
                    }

                    pBuscaSMPModeloIntegracao = new BuscaSMPModeloIntegracao();
                    // Convert.ToInt16 is checked and throws OverflowException for an out-of-range
                    // year, whereas the cancellation path uses a plain cast. Either conversion
                    // error lands in the catch below.
                    pBuscaSMPModeloIntegracao.NumeroSMP = Convert.ToInt32(pGerenciamentoRiscoSelect.NumeroGerenciamentoRisco);
                    pBuscaSMPModeloIntegracao.AnoSMP = Convert.ToInt16(pGerenciamentoRiscoSelect.anoGerenciamentoRisco);
                    // Both flags are forced true, so number and year are always serialized.
                    pBuscaSMPModeloIntegracao.NumeroSMPSpecified = true;
                    pBuscaSMPModeloIntegracao.AnoSMPSpecified = true;
                }
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }

            try
            {
                pRetornoWS = TransmitirBuscaSMP(pConfiguracao, pBuscaSMPModeloIntegracao);
            }
            catch (Exception e)
            {
                // A transmission exception still records the request, with a null reply, before
                // returning.
                GravarXMLBuscaSMP(pSequenciaGR, pBuscaSMPModeloIntegracao, null);

                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }

            GravarXMLBuscaSMP(pSequenciaGR, pBuscaSMPModeloIntegracao, pRetornoWS);

            try
            {
                return ProcessarRetornoConsultarStatusViagem(pSequenciaGR, pRetornoWS);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }
        }

        /// <summary>
        /// Same proxy pattern as cancellation: token and URL come from configuration, and the proxy
        /// is disposed after the single BuscaSMP call.
        /// </summary>
        private RetornoBuscaSMP TransmitirBuscaSMP(Configuracao pConfiguracao, BuscaSMPModeloIntegracao pBuscaSMPModeloIntegracao)
        {
            RetornoBuscaSMP pRetornoBuscaSMP = null;
            int pToken = pConfiguracao.LoginWS.Token;

            using (SMP objProxy = new SMP())
            {
                objProxy.Url = pConfiguracao.LoginWS.URL;
                pRetornoBuscaSMP = objProxy.BuscaSMP(pToken, true, pBuscaSMPModeloIntegracao);
            }

            return pRetornoBuscaSMP;
        }

        /// <summary>
        /// Maps the status reply. A successful query always returns Sucesso, but the record is
        /// marked Autorizado only for the listed statuses; any other status leaves the database
        /// unchanged.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoConsultarStatusViagem(Int64 pSequenciaGR, RetornoBuscaSMP pRetornoWS)
        {
            RetornoWSDrateVio pRetornoWSDrateVio = new RetornoWSDrateVio();

            if (pRetornoWS.TransacaoOk)
            {
                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                // The status is read directly from SMP. A reply with TransacaoOk but no SMP or no
                // status throws here, and the caller turns that into Falha.
                pRetornoWSDrateVio.Mensagem = string.Format("Gerenciamento de risco consultado com sucesso! Status GR: {0}.", pRetornoWS.SMP.Status);

                // The comparison ignores case through ToUpper, so "em viagem" matches "EM VIAGEM".
                string[] pStatusValidos = new string[] { "EM VIAGEM", "EM MONITORAMENTO", "LOGÍSTICA", "ENCERRADA", "FINALIZADA" };
                if (pStatusValidos.Contains(pRetornoWS.SMP.Status.ToUpper()))
                {
                    // Records Autorizado with a fixed message each time a listed status is seen,
                    // so repeated queries write the same outcome again.
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao
                                                                                       , pSequenciaGR
                                                                                       , null
                                                                                       , 0
                                                                                       , SituacaoEnvioGR.Autorizado
                                                                                       , "Autorizado com sucesso."
                                                                                       , ""
                                                                                       , ""
                                                                                       , false);
                }
            }
            else
            {
                // Error texts are joined with no separator after "Rejeição: ". With no messages,
                // the text ends after the colon and space.
                string cMensagemRejeicao = "";
                if (pRetornoWS.MensagensErro != null)
                {
                    pRetornoWS.MensagensErro.ToList().ForEach(x => cMensagemRejeicao += x.Mensagem);
                }

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = string.Format("Rejeição: {0}", cMensagemRejeicao);
            }

            return pRetornoWSDrateVio;
        }

        /// <summary>
        /// Stores the status request and reply as XML, along with a summary. Request and reply are
        /// serialized in separate error-swallowing blocks, so a failure in one does not lose the
        /// other. The row is keyed by operation ConsultarSMP and complement
        /// "ConsultaGerenciamentoRisco". The file goes under the BuscaSMPModeloIntegracao service
        /// name, named by sequence.
        /// </summary>
        private void GravarXMLBuscaSMP(Int64 pSequenciaGR, BuscaSMPModeloIntegracao pBuscaSMPModeloIntegracao, RetornoBuscaSMP pRetornoWS)
        {
            try
            {
                XmlDocument pXmlEnvio = null;
                XmlDocument pXmlRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pBuscaSMPModeloIntegracao != null)
                {
                    try
                    {
                        pXmlEnvio = Serializacao.Serialize(pBuscaSMPModeloIntegracao);
                    }
                    catch
                    { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        pXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    { }

                    try
                    {
                        if (pRetornoWS != null)
                        {
                            string cMensagemAviso = "";
                            string cMensagemRejeicao = "";

                            // A rejected reply starts the summary with the rejection text and
                            // collects the error texts, each followed by "; ". An accepted reply
                            // starts with the status message.
                            if (!pRetornoWS.TransacaoOk)
                            {
                                cMensagemRetornoDetalhada = "Rejeitado pela gerenciadora de risco.";

                                if (pRetornoWS.MensagensErro != null)
                                {
                                    pRetornoWS.MensagensErro.ToList().ForEach(x => cMensagemRejeicao += x.Mensagem + "; ");
                                }
                            }
                            else
                            {
                                cMensagemRetornoDetalhada = string.Format("Gerenciamento de risco consultado com sucesso! Status GR: {0}.", pRetornoWS.SMP.Status);
                            }

                            if (!string.IsNullOrEmpty(cMensagemRejeicao))
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + "Lista Erros Adicionais: " + cMensagemRejeicao;
                            }

                            if (!string.IsNullOrEmpty(cMensagemRejeicao))
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + "Lista Avisos Adicionais: " + cMensagemAviso;
                            }

                            cMensagemRetornoDetalhada += cMensagemAviso + cMensagemRejeicao;
                        }
                    }
                    catch
                    { }
                }

                SaveXmlBD(pSequenciaGR, Operacao.ConsultarSMP, "ConsultaGerenciamentoRisco", pXmlEnvio, pXmlRetorno, cMensagemRetornoDetalhada);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);
                SaveXml("BuscaSMPModeloIntegracao", pSequenciaGR.ToString(), pXmlEnvio, pXmlRetorno);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);
            }
        }

        #region SMP

        /// <summary>
        /// Stores the connection used by every operation; nothing else is initialized.
        /// </summary>
        public Apisul200IxlaNor(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Sends the trip request for a risk-management record. Only the first DUVResumido matters:
        /// its SequenciaGR selects the record and the configuration. Steps: load, optionally
        /// register the route, build the internal model, map it to proxy classes, transmit with
        /// InsereSMP, record the exchange, interpret the reply. Route-registration failures do not
        /// stop the send.
        /// </summary>
        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            RetornoWSDrateVio pRetornoWSDrateVio = new RetornoWSDrateVio();

            RetornoInsereSMP pRetornoWS = null;
            DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect = null;
            DUVResumido pDUVAux;
            Configuracao pConfiguracao;
            DrateVio.Virtual.Types.SolriRa.Apisul.SMPModeloIntegracao pSMPModeloIntegracao = null;
            SMPModeloIntegracao pSMPModeloIntegracaoWS;
            // Collects route-registration problems. ProcessarRetornoEnviarSMP appends them to the
            // message only when the trip is rejected.
            List<string> pMensagemAdicional = new List<string>();
            Int64 pSequenciaGR = 0;

            try
            {
                // An empty list yields null here, and the next line throws; the catch reports that
                // as Falha.
                pDUVAux = pDUVList.FirstOrDefault();
                pSequenciaGR = pDUVAux.SequenciaGR;
                pGerenciamentoRiscoSelect = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRisco(pSequenciaGR);
                // Configuration is resolved from the sequence, so login, URLs and flags can differ
                // per record.
                pConfiguracao = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, pSequenciaGR);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }

            try
            {
                // Route registration runs only when EnviarCadastroTrajeto is 1, the record has a
                // Trajeto or its rotograma flag is 1, and AtualizarTrajetoIntegracao is true. For
                // example, with EnviarCadastroTrajeto 1, Trajeto null, rotograma flag 1 and
                // AtualizarTrajetoIntegracao true, the route is sent with trajectory 0 in
                // rotograma mode.
                if (pConfiguracao.EnviarCadastroTrajeto == 1 && (pGerenciamentoRiscoSelect.Trajeto != null || pGerenciamentoRiscoSelect.IntegracaoTrajetoUtilizarRotograma == 1) && pGerenciamentoRiscoSelect.AtualizarTrajetoIntegracao)
                {
                    RetornoWSRota pRetornoWSRota = ConsultarCadastrarRota(pConfiguracao
                                                                          , pGerenciamentoRiscoSelect.GrupoDocumentoOrigem
                                                                          , pGerenciamentoRiscoSelect.EmpresaDocumentoOrigem
                                                                          , pGerenciamentoRiscoSelect.IdGerenciadoraRisco
                                                                          , pSequenciaGR
                                                                          , pGerenciamentoRiscoSelect.Trajeto != null ? (int)pGerenciamentoRiscoSelect.Trajeto : 0
                                                                          , pGerenciamentoRiscoSelect.UsuarioCodigoInclusao
                                                                          , pGerenciamentoRiscoSelect.IntegracaoTrajetoUtilizarRotograma != null ? (int)pGerenciamentoRiscoSelect.IntegracaoTrajetoUtilizarRotograma : 2);

                    if (pRetornoWSRota.SituacaoEnvio == SituacaoEnvio.Falha)
                    {
                        // The failure is collected with a label, and the trip request is still
                        // built and sent.
                        pMensagemAdicional.Add("[CADASTRO ROTA]: " + pRetornoWSRota.Mensagem);
                    }
                    else
                    {
                        // On success, the external route code is written into the in-memory record
                        // before that record is used to build the trip request. It is not saved to
                        // the database here.
                        pGerenciamentoRiscoSelect.CodigoExternoRota = pRetornoWSRota.CodigoExternoRota;
                    }
                }
            }
            catch (Exception e)
            {
                // An unexpected error in route registration is only logged; the send continues
                // with nothing added to pMensagemAdicional.
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);
            }
            
            try
            {
                // Builds the internal trip model from the configuration and the record, which may
                // now carry CodigoExternoRota.
                pSMPModeloIntegracao = new DrateVio.Virtual.BLL.SolriRa.Apisul.SMPModeloIntegracao(conexao).GerarSMPModeloIntegracao(pConfiguracao, pGerenciamentoRiscoSelect);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }

            pSMPModeloIntegracaoWS = null;
            try
            {
                // Maps the internal model to the proxy's generated classes. A null Motoristas,
                // Veiculos or point Coordenadas collection throws there and is reported as Falha
                // here.
                pSMPModeloIntegracaoWS = TransmitirSMP_PreencherClasseEnvio(pSMPModeloIntegracao);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }

            try
            {
                pRetornoWS = TransmitirSMP(pConfiguracao, pSMPModeloIntegracaoWS);
            }
            catch (Exception e)
            {
                // Records the mapped request with a null reply, so a failed send still leaves the
                // request stored.
                GravarXMLAutorizacaoSMP(pSequenciaGR, pSMPModeloIntegracaoWS, null);
                
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }

            // Recorded before interpretation, so the exchange is stored even if writing the
            // outcome fails.
            GravarXMLAutorizacaoSMP(pSequenciaGR, pSMPModeloIntegracaoWS, pRetornoWS);

            try
            {
                return ProcessarRetornoEnviarSMP(pConfiguracao, pRetornoWS, pGerenciamentoRiscoSelect, pMensagemAdicional);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pErro = string.Format("{0}", cMensagemException);
                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = pErro;

                return pRetornoWSDrateVio;
            }
        }

        /// <summary>
        /// Same proxy pattern as the other SOAP calls, using InsereSMP with the login token.
        /// </summary>
        private RetornoInsereSMP TransmitirSMP(Configuracao pConfiguracao, SMPModeloIntegracao pSMPModeloIntegracao)
        {
            RetornoInsereSMP pRetornoInsereSMP = null;
            int pToken = pConfiguracao.LoginWS.Token;

            using (SMP objProxy = new SMP())
            {
                objProxy.Url = pConfiguracao.LoginWS.URL;
                pRetornoInsereSMP = objProxy.InsereSMP(pToken, true, pSMPModeloIntegracao);
            }
            
            return pRetornoInsereSMP;
        }

        /// <summary>
        /// Copies the internal model into the proxy's classes field by field. Optional value-type
        /// fields set their Specified flag only when the value is nonzero or non-null, so such
        /// fields are left out of the SOAP message rather than sent as 0. A few flags are always
        /// true. Empty collections are mostly set to null or left unset. Nested lists follow the
        /// same rules at each level.
        /// </summary>
        private SMPModeloIntegracao TransmitirSMP_PreencherClasseEnvio(DrateVio.Virtual.Types.SolriRa.Apisul.SMPModeloIntegracao pSMPModeloIntegracao)
        {
            SMPModeloIntegracao pSMPModeloIntegracaoWS = new SMPModeloIntegracao();
            // Narrowing cast, unchecked by default; AnoSMP is sent only when it is nonzero.
            pSMPModeloIntegracaoWS.AnoSMP = (Int16)pSMPModeloIntegracao.AnoSMP;
            pSMPModeloIntegracaoWS.AnoSMPSpecified = (pSMPModeloIntegracaoWS.AnoSMP != 0);
            pSMPModeloIntegracaoWS.CNPJEmbarcador = pSMPModeloIntegracao.CNPJEmbarcador;
            pSMPModeloIntegracaoWS.CNPJTransportadora = pSMPModeloIntegracao.CNPJTransportadora;
            pSMPModeloIntegracaoWS.DocumentoControle = pSMPModeloIntegracao.DocumentoControle;
            pSMPModeloIntegracaoWS.DataInicioViagem = pSMPModeloIntegracao.DataInicioViagem;
            // The start date is always sent, even when it holds its default value.
            pSMPModeloIntegracaoWS.DataInicioViagemSpecified = true;
            pSMPModeloIntegracaoWS.IdEmitenteEmbarcador = pSMPModeloIntegracao.IdEmitenteEmbarcador;
            pSMPModeloIntegracaoWS.IdEmitenteEmbarcadorSpecified = (pSMPModeloIntegracao.IdEmitenteEmbarcador != 0);
            pSMPModeloIntegracaoWS.IdEmitenteTransportadora = pSMPModeloIntegracao.IdEmitenteTransportadora;
            pSMPModeloIntegracaoWS.IdEmitenteTransportadoraSpecified = (pSMPModeloIntegracao.IdEmitenteTransportadora != 0);
            pSMPModeloIntegracaoWS.IdRota = pSMPModeloIntegracao.IdRota;
            // IdRota is sent only when it is not null, while the numeric ids around it treat 0 as
            // absent.
            pSMPModeloIntegracaoWS.IdRotaSpecified = (pSMPModeloIntegracaoWS.IdRota != null);
            pSMPModeloIntegracaoWS.IdSMP = pSMPModeloIntegracao.IdSMP;
            pSMPModeloIntegracaoWS.IdSMPSpecified = (pSMPModeloIntegracao.IdSMP != 0);
            pSMPModeloIntegracaoWS.IdTipoOperacao = (Int16)pSMPModeloIntegracao.IdTipoOperacao;
            pSMPModeloIntegracaoWS.IdTipoOperacaoSpecified = (pSMPModeloIntegracaoWS.IdTipoOperacao != 0);
            pSMPModeloIntegracaoWS.Manifesto = pSMPModeloIntegracao.Manifesto;
            pSMPModeloIntegracaoWS.NomeRota = pSMPModeloIntegracao.NomeRota;
            pSMPModeloIntegracaoWS.NomeSolicitante = pSMPModeloIntegracao.NomeSolicitante;
            pSMPModeloIntegracaoWS.NumeroSMP = pSMPModeloIntegracao.NumeroSMP;
            pSMPModeloIntegracaoWS.NumeroSMPSpecified = (pSMPModeloIntegracao.NumeroSMP != 0);
            pSMPModeloIntegracaoWS.Observacao = pSMPModeloIntegracao.Observacao;
            pSMPModeloIntegracaoWS.Status = pSMPModeloIntegracao.Status;

            #region Motoristas
            var list = new System.Collections.Generic.List<MotoristaModeloIntegracao>();
            // Motoristas is iterated without a null check, so the model must carry a list,
            // possibly empty.
            foreach (DrateVio.Virtual.Types.SolriRa.Apisul.MotoristaModeloIntegracao sMotorista in pSMPModeloIntegracao.Motoristas)
            {
                MotoristaModeloIntegracao itemMotorista = null;

                itemMotorista = new MotoristaModeloIntegracao();
                itemMotorista.IdMotorista = sMotorista.IdMotorista;
                itemMotorista.IdMotoristaSpecified = (itemMotorista.IdMotorista != 0);
                itemMotorista.IdTipoDocumento = sMotorista.IdTipoDocumento;
                itemMotorista.IdTipoDocumentoSpecified = (itemMotorista.IdTipoDocumento != 0);
                itemMotorista.IdTipoMotorista = sMotorista.IdTipoMotorista;
                itemMotorista.IdTipoMotoristaSpecified = (itemMotorista.IdTipoMotorista != 0);
                itemMotorista.Nome = sMotorista.Nome;
                itemMotorista.NumeroDocumento = sMotorista.NumeroDocumento;
                itemMotorista.Sobrenome = sMotorista.Sobrenome;
                list.Add(itemMotorista);
            }
            // An empty driver list is set to null rather than to an empty array.
            if (list.Count() > 0)
            {
                pSMPModeloIntegracaoWS.Motoristas = list.ToArray();
            }
            else
            {
                pSMPModeloIntegracaoWS.Motoristas = null;
            }
            #endregion

            #region Pontos
            var listPontos = new System.Collections.Generic.List<SMPPontoModeloIntegracao>();
            // Without points, Pontos stays unset on the request.
            if (pSMPModeloIntegracao.Pontos != null)
            {
                foreach (DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoModeloIntegracao sPonto in pSMPModeloIntegracao.Pontos)
                {
                    var listCargas = new System.Collections.Generic.List<SMPPontoCargaModeloIntegracao>();
                    var listCoordenada = new System.Collections.Generic.List<Coordenada>();

                    SMPPontoModeloIntegracao itemPonto = null;

                    itemPonto = new SMPPontoModeloIntegracao();
                    itemPonto.CNPJ = sPonto.CNPJ;
                    itemPonto.Apelido = sPonto.Apelido;
                    itemPonto.CEP = sPonto.CEP;
                    itemPonto.Pais = sPonto.Pais;
                    itemPonto.Cidade = sPonto.Cidade;
                    itemPonto.Telefone = sPonto.Telefone;
                    itemPonto.CodigoIBGECidade = sPonto.CodigoIBGECidade;
                    // Nullable fields treat null as absent: each Specified flag follows whether
                    // the value is non-null.
                    itemPonto.CodigoIBGECidadeSpecified = (itemPonto.CodigoIBGECidade != null);
                    itemPonto.Endereco = sPonto.Endereco;
                    itemPonto.Estado = sPonto.Estado;
                    itemPonto.Identificador = sPonto.Identificador;
                    itemPonto.IdPontoGeografico = sPonto.IdPontoGeografico;
                    itemPonto.IdPontoGeograficoSpecified = (itemPonto.IdPontoGeografico != null);
                    itemPonto.IdSMPPonto = sPonto.IdSMPPonto;
                    itemPonto.IdSMPPontoSpecified = (itemPonto.IdSMPPonto != 0);
                    // The Byte cast is unchecked, so a type id of 300 would become 44. A resulting
                    // 0 is then not sent.
                    itemPonto.IdTipoPontoSMP = (Byte)sPonto.IdTipoPontoSMP;
                    itemPonto.IdTipoPontoSMPSpecified = (itemPonto.IdTipoPontoSMP != 0);
                    itemPonto.JanelaInicial = sPonto.JanelaInicial;
                    itemPonto.JanelaInicialSpecified = (itemPonto.JanelaInicial != null);
                    itemPonto.JanelaFinal = sPonto.JanelaFinal;
                    itemPonto.JanelaFinalSpecified = (itemPonto.JanelaFinal != null);
                    itemPonto.PrevisaoChegada = sPonto.PrevisaoChegada;
                    itemPonto.PrevisaoChegadaSpecified = (itemPonto.PrevisaoChegada != null);
                    itemPonto.TempoPermanencia = sPonto.TempoPermanencia;
                    itemPonto.TempoPermanenciaSpecified = (itemPonto.TempoPermanencia != null);
                    itemPonto.Raio = sPonto.Raio;
                    itemPonto.RaioSpecified = (itemPonto.Raio != null);

                    #region Cargas
                    if (sPonto.Cargas != null)
                    {
                        foreach (DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoCargaModeloIntegracao sPontoCarga in sPonto.Cargas)
                        {
                            SMPPontoCargaModeloIntegracao itemPontoCarga = null;

                            itemPontoCarga = new SMPPontoCargaModeloIntegracao();
                            itemPontoCarga.CNPJRemetente = sPontoCarga.CNPJRemetente;
                            itemPontoCarga.TipoCarga = sPontoCarga.TipoCarga;
                            itemPontoCarga.Projeto = sPontoCarga.Projeto;
                            // A null cargo value leaves both the value and its flag at their
                            // defaults. A non-null 0 is also not sent, so a zero-valued cargo goes
                            // without ValorCarga.
                            if (sPontoCarga.ValorCarga != null)
                            {
                                itemPontoCarga.ValorCarga = (Decimal)sPontoCarga.ValorCarga;
                                itemPontoCarga.ValorCargaSpecified = (itemPontoCarga.ValorCarga != 0);
                            }

                            listCargas.Add(itemPontoCarga);
                        }
                        // A point whose Cargas list is empty gets null; a point whose list is null
                        // keeps the default.
                        if (listCargas.Count() > 0)
                        {
                            itemPonto.Cargas = listCargas.ToArray();
                        }
                        else
                        {
                            itemPonto.Cargas = null;
                        }
                    }
                    #endregion

                    #region Coordenadas
                    // Coordenadas is iterated without a null check, so each point must carry a
                    // list, even an empty one.
                    foreach (DrateVio.Virtual.Types.SolriRa.Apisul.Coordenada sCoordenada in sPonto.Coordenadas)
                    {
                        DrateVio.Virtual.Services.WS.SolriRa.Apisul200.Coordenada itemCoordenada = null;

                        itemCoordenada = new DrateVio.Virtual.Services.WS.SolriRa.Apisul200.Coordenada();
                        itemCoordenada.Latitude = sCoordenada.Latitude;
                        itemCoordenada.LatitudeSpecified = (itemCoordenada.Latitude != 0); // Se for 0 não envia
                        itemCoordenada.Longitude = sCoordenada.Longitude;
                        itemCoordenada.LongitudeSpecified = (itemCoordenada.Longitude != 0); // Se for 0 não envia

                        listCoordenada.Add(itemCoordenada);
                    }
                    if (listCoordenada.Count() > 0)
                    {
                        itemPonto.Coordenadas = listCoordenada.ToArray();
                    }
                    else
                    {
                        itemPonto.Coordenadas = null;
                    }
                    #endregion

                    #region Documentos
                    // Documents are copied with one level of origin documents. The items in
                    // ListDocumentoSMP are copied with their own fields, but any list inside them
                    // is not carried over.
                    if (sPonto.Documentos != null)
                    {
                        var listDocumentosSMP = new System.Collections.Generic.List<SMPPontoDocumentoSMPModeloIntegracao>();
                        var listDocumentoSMP = new System.Collections.Generic.List<SMPPontoDocumentoSMPModeloIntegracao>();

                        foreach (DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoDocumentoSMPModeloIntegracao sDocumentos in sPonto.Documentos)
                        {
                            SMPPontoDocumentoSMPModeloIntegracao itemDocumentos = new SMPPontoDocumentoSMPModeloIntegracao();
                            itemDocumentos.Documento = sDocumentos.Documento;
                            itemDocumentos.IdTipoDocumentoSMP = sDocumentos.IdTipoDocumentoSMP;
                            itemDocumentos.IdTipoDocumentoSMPSpecified = (itemDocumentos.IdTipoDocumentoSMP != 0);
                            itemDocumentos.Valor = sDocumentos.Valor;
                            // A zero value or a zero document type is omitted from the message.
                            itemDocumentos.ValorSpecified = (itemDocumentos.Valor != 0);

                            //Documentos Origem
                            listDocumentoSMP = new System.Collections.Generic.List<SMPPontoDocumentoSMPModeloIntegracao>();
                            if (sDocumentos.ListDocumentoSMP != null)
                            {
                                foreach (DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoDocumentoSMPModeloIntegracao sDocumentosOrigem in sDocumentos.ListDocumentoSMP)
                                {
                                    SMPPontoDocumentoSMPModeloIntegracao itemDocumentosOrigem = new SMPPontoDocumentoSMPModeloIntegracao();
                                    itemDocumentosOrigem.Documento = sDocumentosOrigem.Documento;
                                    itemDocumentosOrigem.IdTipoDocumentoSMP = sDocumentosOrigem.IdTipoDocumentoSMP;
                                    itemDocumentosOrigem.IdTipoDocumentoSMPSpecified = (itemDocumentosOrigem.IdTipoDocumentoSMP != 0);
                                    itemDocumentosOrigem.Valor = sDocumentosOrigem.Valor;
                                    itemDocumentosOrigem.ValorSpecified = (itemDocumentosOrigem.Valor != 0);
                                    listDocumentoSMP.Add(itemDocumentosOrigem);
                                }
                            }
                            // An empty origin list leaves ListDocumentoSMP at its default.
                            if (listDocumentoSMP.Count() > 0)
                            {
                                itemDocumentos.ListDocumentoSMP = listDocumentoSMP.ToArray();
                            }
                            listDocumentosSMP.Add(itemDocumentos);
                        }

                        // An empty document list leaves Documentos at its default.
                        if (listDocumentosSMP.Count() > 0)
                        {
                            itemPonto.Documentos = listDocumentosSMP.ToArray();
                        }
                    }
                    #endregion
                    
                    listPontos.Add(itemPonto);
                }

                if (listPontos.Count() > 0)
                {
                    pSMPModeloIntegracaoWS.Pontos = listPontos.ToArray();
                }
                else
                {
                    pSMPModeloIntegracaoWS.Pontos = null;
                }
            }
            #endregion Pontos

            #region Rastreadores
            var listRastreadores = new System.Collections.Generic.List<RastreadorModeloIntegracao>();
            // Trip-level trackers are copied whenever the source list is non-null, and the array
            // is assigned even if empty. EquipamentoMovel is always sent.
            if (pSMPModeloIntegracao.Rastreadores != null)
            {
                foreach (DrateVio.Virtual.Types.SolriRa.Apisul.RastreadorModeloIntegracao sRastreador in pSMPModeloIntegracao.Rastreadores)
                {
                    RastreadorModeloIntegracao itemRastreador = null;

                    itemRastreador = new RastreadorModeloIntegracao();
                    itemRastreador.EmitenteCNPJ = sRastreador.EmitenteCNPJ;
                    itemRastreador.Numero = sRastreador.Numero;
                    itemRastreador.EquipamentoMovel = sRastreador.EquipamentoMovel;
                    itemRastreador.EquipamentoMovelSpecified = true;
                    itemRastreador.IdFabricante = sRastreador.IdFabricante;
                    itemRastreador.IdFabricanteSpecified = (itemRastreador.IdFabricante != 0);
                    itemRastreador.IdRastreador = sRastreador.IdRastreador;
                    itemRastreador.IdRastreadorSpecified = (itemRastreador.IdRastreador != 0);
                    itemRastreador.IdTipoComunicacao = sRastreador.IdTipoComunicacao;
                    itemRastreador.IdTipoComunicacaoSpecified = (itemRastreador.IdTipoComunicacao != 0);

                    listRastreadores.Add(itemRastreador);
                }
                pSMPModeloIntegracaoWS.Rastreadores = listRastreadores.ToArray();
            }
            #endregion Rastreadores

            #region Veiculos
            var listVeiculos = new System.Collections.Generic.List<VeiculoModeloIntegracao>();

            // Veiculos is iterated without a null check, so the model must carry a list.
            foreach (DrateVio.Virtual.Types.SolriRa.Apisul.VeiculoModeloIntegracao sVeiculo in pSMPModeloIntegracao.Veiculos)
            {
                VeiculoModeloIntegracao itemVeiculo = null;

                itemVeiculo = new VeiculoModeloIntegracao();
                itemVeiculo.ANTT = sVeiculo.ANTT;
                itemVeiculo.Chassi = sVeiculo.Chassi;
                itemVeiculo.EmitenteCNPJ = sVeiculo.EmitenteCNPJ;
                itemVeiculo.Frota = sVeiculo.Frota;
                itemVeiculo.Marca = sVeiculo.Marca;
                itemVeiculo.Modelo = sVeiculo.Modelo;
                itemVeiculo.Observacao = sVeiculo.Observacao;
                itemVeiculo.Placa = sVeiculo.Placa;
                itemVeiculo.Renavam = sVeiculo.Renavam;
                itemVeiculo.TipoVeiculo = sVeiculo.TipoVeiculo;
                itemVeiculo.IdVeiculo = sVeiculo.IdVeiculo;
                itemVeiculo.IdVeiculoSpecified = (itemVeiculo.IdVeiculo != 0);
                itemVeiculo.Emblemado = sVeiculo.Emblemado;
                // Emblemado and Autonomo are always sent, so false is transmitted explicitly
                // rather than omitted.
                itemVeiculo.EmblemadoSpecified = true;
                itemVeiculo.Autonomo = sVeiculo.Autonomo;
                itemVeiculo.AutonomoSpecified = true;
                // Nullable casts keep null as null; a value such as 2020 fits Int16 and is sent
                // with its flag set.
                itemVeiculo.AnoFabricacao = (Int16?)sVeiculo.AnoFabricacao;
                itemVeiculo.AnoFabricacaoSpecified = (itemVeiculo.AnoFabricacao != null);
                itemVeiculo.AnoModelo = (Int16?)sVeiculo.AnoModelo;
                itemVeiculo.AnoModeloSpecified = (itemVeiculo.AnoModelo != null);
                itemVeiculo.IdCor = (Int16?)sVeiculo.IdCor;
                itemVeiculo.IdCorSpecified = (itemVeiculo.IdCor != null);
                itemVeiculo.IdPerfil = (Int16?)sVeiculo.IdPerfil;
                itemVeiculo.IdPerfilSpecified = (itemVeiculo.IdPerfil != null);
                itemVeiculo.IdTipoClassificacao = sVeiculo.IdTipoClassificacao;
                itemVeiculo.IdTipoClassificacaoSpecified = (itemVeiculo.IdTipoClassificacao != 0);
                // Fuel type treats only values above 0 as present. A 0 or a negative id becomes
                // null and is omitted, while 3 would be sent as 3.
                itemVeiculo.IdTipoCombustivel = (sVeiculo.IdTipoCombustivel > 0 ? (Int16?)sVeiculo.IdTipoCombustivel : null);
                itemVeiculo.IdTipoCombustivelSpecified = (itemVeiculo.IdTipoCombustivel != null);
                itemVeiculo.IdTipoFaturamento = (Byte?)sVeiculo.IdTipoFaturamento;
                itemVeiculo.IdTipoFaturamentoSpecified = (itemVeiculo.IdTipoFaturamento != null);

                #region Rastreadores
                // Vehicle trackers are copied like the trip-level ones, except that an empty list
                // leaves the vehicle's Rastreadores unset.
                if (sVeiculo.Rastreadores != null)
                {
                    var listRastreadoresVeiculo = new System.Collections.Generic.List<RastreadorModeloIntegracao>();
                    foreach (DrateVio.Virtual.Types.SolriRa.Apisul.RastreadorModeloIntegracao sRastreador in sVeiculo.Rastreadores)
                    {
                        RastreadorModeloIntegracao itemRastreador = null;

                        itemRastreador = new RastreadorModeloIntegracao();
                        itemRastreador.EmitenteCNPJ = sRastreador.EmitenteCNPJ;
                        itemRastreador.Numero = sRastreador.Numero;
                        itemRastreador.EquipamentoMovel = sRastreador.EquipamentoMovel;
                        itemRastreador.IdFabricante = sRastreador.IdFabricante;
                        itemRastreador.IdFabricanteSpecified = (itemRastreador.IdFabricante != 0);
                        itemRastreador.IdRastreador = sRastreador.IdRastreador;
                        itemRastreador.IdRastreadorSpecified = (itemRastreador.IdRastreador != 0);
                        itemRastreador.IdTipoComunicacao = sRastreador.IdTipoComunicacao;
                        itemRastreador.IdTipoComunicacaoSpecified = (itemRastreador.IdTipoComunicacao != 0);
                        itemRastreador.EquipamentoMovelSpecified = true;

                        listRastreadoresVeiculo.Add(itemRastreador);
                    }

                    if (listRastreadoresVeiculo.Count() > 0)
                    {
                        itemVeiculo.Rastreadores = listRastreadoresVeiculo.ToArray();
                    }
                }
                #endregion Rastreadores

                listVeiculos.Add(itemVeiculo);
            }

            // An empty vehicle list leaves Veiculos at its default.
            if (listVeiculos.Count() > 0)
            {
                pSMPModeloIntegracaoWS.Veiculos = listVeiculos.ToArray();
            }
            #endregion Veiculos

            return pSMPModeloIntegracaoWS;
        }

        /// <summary>
        /// Turns the InsereSMP reply into the caller's result and writes the outcome to the record.
        /// Success stores Aguardando_Aprovacao or Autorizado, depending on configuration; rejection
        /// stores Erro with the full message. Route-registration messages collected by EnviarViagem
        /// appear only in the rejection text.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoEnviarSMP(Configuracao pConfiguracao, RetornoInsereSMP pRetornoWS, DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio pRetornoWSDrateVio = new RetornoWSDrateVio();

            if (pRetornoWS.TransacaoOk)
            {
                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                pRetornoWSDrateVio.Mensagem = "Arquivo enviado com sucesso!";
                // The trip number is returned as text and the year as received. Both are also
                // stored in the database by the calls below.
                pRetornoWSDrateVio.NumeroSMP = pRetornoWS.NumeroSMP.ToString();
                pRetornoWSDrateVio.AnoSMP = pRetornoWS.AnoSMP;

                string cMensagemSucesso = "";
                // MensagensSucesso may be null on success; then no extra messages are added.
                if (pRetornoWS.MensagensSucesso != null)
                {
                    foreach (RetornoMensagem pMensagemSucesso in pRetornoWS.MensagensSucesso)
                    {
                        // Success texts are joined with no separator before being appended after
                        // "; Lista Mensagens Adicionais: ".
                        cMensagemSucesso += pMensagemSucesso.Mensagem;
                    }
                }

                if (!string.IsNullOrEmpty(cMensagemSucesso))
                {
                    pRetornoWSDrateVio.Mensagem += "; Lista Mensagens Adicionais: " + cMensagemSucesso;
                }

                // When AutorizacaoSMPAtravesEventoAprovacao is 1, the record is stored as
                // Aguardando_Aprovacao; any other value stores Autorizado. Both branches store the
                // same fixed message.
                if (pConfiguracao.AutorizacaoSMPAtravesEventoAprovacao == 1)
                {
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao
                                                                                       , pGerenciamentoRiscoSelect.Sequencia
                                                                                       , pRetornoWSDrateVio.NumeroSMP
                                                                                       , pRetornoWSDrateVio.AnoSMP
                                                                                       , SituacaoEnvioGR.Aguardando_Aprovacao
                                                                                       , "Autorizado com sucesso."
                                                                                       , ""
                                                                                       , ""
                                                                                       , false);
                }
                else
                {
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao
                                                                                       , pGerenciamentoRiscoSelect.Sequencia
                                                                                       , pRetornoWSDrateVio.NumeroSMP
                                                                                       , pRetornoWSDrateVio.AnoSMP
                                                                                       , SituacaoEnvioGR.Autorizado
                                                                                       , "Autorizado com sucesso."
                                                                                       , ""
                                                                                       , ""
                                                                                       , false);
                }
            }
            else
            {
                // Trace of the rejection text: errors ["E1"], warnings ["W1"] and one route
                // message "[CADASTRO ROTA]: X" give "Rejeitado pela gerenciadora de risco.",
                // followed on new lines by "Lista Erros Adicionais: E1; ", then "Lista Avisos
                // Adicionais: W1; ", then the route message.
                string cMensagemAviso = "";
                string cMensagemErro = "";

                if (pRetornoWS.MensagensAviso != null)
                {
                    pRetornoWS.MensagensAviso.ToList().ForEach(x => cMensagemAviso += x.Mensagem + "; ");
                }

                if (pRetornoWS.MensagensErro != null)
                {
                    pRetornoWS.MensagensErro.ToList().ForEach(x => cMensagemErro += x.Mensagem + "; ");
                }

                string cMensagemAdicional = "";
                // Route messages are joined with no separator; EnviarViagem adds at most one
                // entry.
                pMensagemAdicional.ForEach(x => cMensagemAdicional += x);

                pRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                pRetornoWSDrateVio.Mensagem = "Rejeitado pela gerenciadora de risco.";

                if (!string.IsNullOrEmpty(cMensagemErro))
                {
                    pRetornoWSDrateVio.Mensagem += Environment.NewLine + "Lista Erros Adicionais: " + cMensagemErro;
                }

                if (!string.IsNullOrEmpty(cMensagemAviso))
                {
                    pRetornoWSDrateVio.Mensagem += Environment.NewLine + "Lista Avisos Adicionais: " + cMensagemAviso;
                }

                if (!string.IsNullOrEmpty(cMensagemAdicional))
                {
                    pRetornoWSDrateVio.Mensagem += Environment.NewLine + cMensagemAdicional;
                }

                // The stored message is the full rejection text built above, with an empty number
                // and year 0.
                DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao
                                                                                   , pGerenciamentoRiscoSelect.Sequencia
                                                                                   , ""
                                                                                   , 0
                                                                                   , SituacaoEnvioGR.Erro
                                                                                   , pRetornoWSDrateVio.Mensagem
                                                                                   , ""
                                                                                   , ""
                                                                                   , false);
            }

            return pRetornoWSDrateVio;
        }

        /// <summary>
        /// Stores the InsereSMP request and reply as XML, plus a summary, under operation EnviarSMP
        /// and complement "GerenciamentoRisco". Serialization and summary errors are swallowed
        /// separately, so whatever could be produced is still saved. The file goes under the
        /// SMPModeloIntegracao service name.
        /// </summary>
        private void GravarXMLAutorizacaoSMP(Int64 pSequenciaGerenciamentoRisco, SMPModeloIntegracao pSMPModeloIntegracao, RetornoInsereSMP pRetornoWS)
        {
            try
            {
                XmlDocument pXmlEnvio = null;
                XmlDocument pXmlRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pSMPModeloIntegracao != null)
                {
                    try
                    {
                        pXmlEnvio = Serializacao.Serialize(pSMPModeloIntegracao);
                    }
                    catch 
                    {}
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        pXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    {}

                    try
                    {
                        if (pRetornoWS != null)
                        {
                            string cMensagemAviso = "";
                            string cMensagemRejeicao = "";

                            // The summary starts with the rejection or success text; the message
                            // lists are collected only for a rejection.
                            if (!pRetornoWS.TransacaoOk)
                            {
                                cMensagemRetornoDetalhada = "Rejeitado pela gerenciadora de risco.";

                                if (pRetornoWS.MensagensAviso != null)
                                {
                                    pRetornoWS.MensagensAviso.ToList().ForEach(x => cMensagemAviso += Environment.NewLine + x.Mensagem + "; ");
                                }

                                if (pRetornoWS.MensagensErro != null)
                                {
                                    pRetornoWS.MensagensErro.ToList().ForEach(x => cMensagemRejeicao += Environment.NewLine + x.Mensagem + "; ");
                                }
                            }
                            else
                            {
                                cMensagemRetornoDetalhada = "Arquivo enviado com sucesso!";
                            }

                            if (!string.IsNullOrEmpty(cMensagemRejeicao))
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + "Lista Erros Adicionais: " + cMensagemRejeicao;
                            }

                            if (!string.IsNullOrEmpty(cMensagemRejeicao))
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + "Lista Avisos Adicionais: " + cMensagemAviso;
                            }

                            cMensagemRetornoDetalhada += cMensagemAviso + cMensagemRejeicao;
                        }
                    }
                    catch
                    {}
                }

                SaveXmlBD(pSequenciaGerenciamentoRisco, Operacao.EnviarSMP, "GerenciamentoRisco", pXmlEnvio, pXmlRetorno, cMensagemRetornoDetalhada);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);
                SaveXml("SMPModeloIntegracao", pSequenciaGerenciamentoRisco.ToString(), pXmlEnvio, pXmlRetorno);
            }
            catch (Exception e)
            {
                string cMensagemException = e.Message == null ? "" : e.Message.ToString();
                string cInnerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string cStackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                string pLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(pLog, TipoMensagemLog.Erro);
            }
        }

        #endregion SMP

        #region metodos auxiliares
        /// <summary>
        /// Configures a FileSystemHelper with the integration type's name, a fixed partner name and
        /// the given service name, then saves both XML documents under the given name part. The
        /// helper is disposed after the save.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            DrateVio.Virtual.Util.FileSystemHelper Document = new Util.FileSystemHelper();
            Document.DirectoryStyle = DirectoryStyle.Default;
            Document.ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString();
            Document.PartnerName = "APISUL";
            Document.PartnerServiceName = pNomeServico;

            Document.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);

            Document.Dispose();
        }

        /// <summary>
        /// Same as the XML overload but takes raw strings; used for the JSON route exchange.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, string pJsonEnvio, string pJsonRetorno)
        {
            DrateVio.Virtual.Util.FileSystemHelper Document = new Util.FileSystemHelper();
            Document.DirectoryStyle = DirectoryStyle.Default;
            Document.ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString();
            Document.PartnerName = "APISUL";
            Document.PartnerServiceName = pNomeServico;

            Document.SaveXml(pComplementoNome, pJsonEnvio, pJsonRetorno);

            Document.Dispose();
        }

        /// <summary>
        /// Keeps one row per sequence, operation and complement in GerenciamentoRisco_Xml, so each
        /// new exchange of the same kind overwrites the previous request, reply and summary.
        /// </summary>
        private void SaveXmlBD(Int64 pSequenciaGR, Operacao pOperacao, string pComplemento, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno, string cMensagemRetornoDetalhada = null, string pXmlEnvioString = null, string pXmlRetornoString = null)
        {
            // Se tiver sequencia grava xml na tabela.
            if (pSequenciaGR == 0)
            {
                return;
            }

            #region Grava o xmlenvio/retorno no Banco.
            BLL.GerenciamentoRisco_Xml pBLL = new BLL.GerenciamentoRisco_Xml();

            Types.GerenciamentoRisco_Xml pGerenciamentoRisco_Xml = new Types.GerenciamentoRisco_Xml();

            // An XmlDocument takes precedence; the string parameters are used only when the
            // document is null.
            string pXmlEnvioStringTemp = (pXmlEnvio != null) ? pXmlEnvio.OuterXml : pXmlEnvioString;
            string pXmlRetornoStringTemp = (pXmlRetorno != null) ? pXmlRetorno.OuterXml : pXmlRetornoString;

            pGerenciamentoRisco_Xml = pBLL.Select(pSequenciaGR, (int)pOperacao, pComplemento);
            // Select returns an object even when no row exists, and Sequencia greater than 0 marks
            // a found row. In the insert branch, that same object is filled with the keys and
            // saved.
            if (pGerenciamentoRisco_Xml.Sequencia > 0)
            {
                pGerenciamentoRisco_Xml.XmlEnvio = pXmlEnvioStringTemp;
                pGerenciamentoRisco_Xml.XmlRetorno = pXmlRetornoStringTemp;
                pGerenciamentoRisco_Xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                pGerenciamentoRisco_Xml.DtAlt = DateTime.Now;

                pBLL.Update(pGerenciamentoRisco_Xml);
            }
            else
            {
                pGerenciamentoRisco_Xml.Sequencia = pSequenciaGR;
                pGerenciamentoRisco_Xml.Operacao = (int)pOperacao;
                pGerenciamentoRisco_Xml.Complemento = pComplemento;
                pGerenciamentoRisco_Xml.XmlEnvio = pXmlEnvioStringTemp;
                pGerenciamentoRisco_Xml.XmlRetorno = pXmlRetornoStringTemp;
                pGerenciamentoRisco_Xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                pGerenciamentoRisco_Xml.DtInc = DateTime.Now;

                pBLL.Insert(pGerenciamentoRisco_Xml);
            }
            #endregion
        }

        /// <summary>
        /// Result of WebServiceApisulEnviar. erro is true, with mensagem set, for any failure.
        /// jsonEnvio holds the serialized request once serialization succeeds. jsonRetorno holds
        /// the response body only when erro is false.
        /// </summary>
        public class retornoWSApisul
        {
            #region Atributos
            public bool erro { get; set; }
            public string mensagem { get; set; }

            public string jsonEnvio { get; set; }
            public string jsonRetorno { get; set; }
            #endregion atributos
        }
        #endregion métodos auxiliares
    }
}
