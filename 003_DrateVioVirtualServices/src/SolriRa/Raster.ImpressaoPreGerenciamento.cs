/*
 * Drives three exchanges with the risk-management webservice: checking a vehicle's search result,
 * downloading the printout of an authorized risk-management record, and sending a
 * pre-risk-management request. Each public flow loads its record through the BLL layer and
 * resolves the configuration. It then builds a request object, sends it through
 * WebServiceRasterEnviar, archives the request and reply, and turns the reply into a result
 * object. Each stage has its own try/catch, so a failure logs the message, inner exception and
 * stack trace and returns a Falha result that carries only the message. Archiving runs after
 * transmission and before processing, so the exchange is stored even when processing later throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Services.SolriRa;
using Configuracao = DrateVio.Virtual.Types.SolriRa.Configuracao;
using DrateVio.Virtual.BLL.SolriRa;
using System.Net.Mail;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {

        #region CONSULTAR RESULTADO PESQUISA VEICULO

        /// <summary>
        /// Processar retorno do webservice de Consultar resultado pesquisa do veículo
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <returns></returns>
        private RetornoWSVeiculo ProcessarRetornoConsultarResultadoPesquisaVeiculo(retornoWSRaster pRetornoWS)
        {
            // EfetuarPesquisa starts false and turns true only on the success branch, when the
            // returned situation is SP, NA or EX. Every transport error or rejection leaves it
            // false.
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            retorno.EfetuarPesquisa = false;
            // erro flags a failure reported by the call wrapper itself; in that case the reply XML
            // is never parsed and the wrapper's own mensagem is appended to the text.
            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // The call returned, so the reply is parsed. CodErro 0 means the query was
                // accepted; any other value is a rejection whose reason is in MsgErro.
                Types.SolriRa.Raster.retResultadoPesquisaConsulta retornoxml = Types.SolriRa.Raster.retResultadoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);
                if (retornoxml.CodErro == 0)
                {
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Consulta Efetuada com Sucesso!";
                    // The raw situation code is appended first and the switch then adds a readable
                    // label. A code outside the switch keeps only the raw code, e.g. "AD" gives
                    // "Situação Pesquisa: AD - Adequado ao Risco", while an unlisted "ZZ" gives
                    // just "Situação Pesquisa: ZZ".
                    if (!String.IsNullOrEmpty(retornoxml.Situacao))
                    {
                        retorno.Mensagem += Environment.NewLine + "Situação Pesquisa: " + retornoxml.Situacao;
                        switch (retornoxml.Situacao)
                        {
                            case "SP": retorno.Mensagem += " - Sem Pesquisa"; break;
                            case "EP": retorno.Mensagem += " - Em Pesquisa"; break;
                            case "AP": retorno.Mensagem += " - Aguardando Pesquisa"; break;
                            case "NA": retorno.Mensagem += " - Não Adequado ao Risco"; break;
                            case "AD": retorno.Mensagem += " - Adequado ao Risco"; break;
                            case "EX": retorno.Mensagem += " - Expirado"; break;
                            case "AC": retorno.Mensagem += " - A Consultar"; break;
                        }
                    }
                    // Each justification is appended on its own new line as code and description;
                    // a justification with Codigo 12 and Descricao "X" adds "12 - X".
                    if (retornoxml.Justificativas != null && retornoxml.Justificativas.Count() > 0)
                    {
                        retorno.Mensagem += "Justificativas:";
                        retornoxml.Justificativas.ForEach(x => retorno.Mensagem += Environment.NewLine + String.Format("{0} - {1}", x.Codigo, x.Descricao));
                    }

                    //NA - Não adequado ao risco 
                    //EX - Expirado
                    List<string> situacoesPermitidas = new List<string>() { "SP", "NA", "EX" };
                    // Contains compares case-sensitively against SP, NA and EX, and a null or
                    // empty Situacao matches none of them. Only these three situations set
                    // EfetuarPesquisa, which tells the caller that a new search should be started.
                    if (situacoesPermitidas.Contains(retornoxml.Situacao))
                    {
                        retorno.EfetuarPesquisa = true;
                    }
                }
                else
                {
                    // A rejection still yields a result object rather than an exception; the
                    // gerenciadora's MsgErro is passed on in the message.
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + retornoxml.MsgErro;
                }
            }
            // Exceptions from Deserialize are not caught here and propagate to the caller.
            return retorno;
        }

        /// <summary>
        /// Gravar XML Requisição e retorno do webservice de Consultar resultado pesquisa do veículo
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pComplemento"></param>
        /// <param name="pRetornoWS"></param>
        private void GravarXMLConsultarResultadoPesquisaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pComplemento, Types.SolriRa.Raster.GetResultadoPesquisaConsulta pConsultarResultadoPesquisaVeiculo, retornoWSRaster pRetornoWS, int pCodigoUsuario)
        {
            // The outer try makes archiving best-effort. Any exception, including one from the
            // database or file saves, is logged as an error and swallowed, so the caller's flow
            // continues.
            try
            {
                System.Xml.XmlDocument xmlenvio = null;
                // The request object is serialized only for the file copy. If serialization fails,
                // xmlenvio stays null and SaveXml still runs with it.
                if (pConsultarResultadoPesquisaVeiculo != null)
                {
                    try
                    {
                        xmlenvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pConsultarResultadoPesquisaVeiculo);
                    }
                    catch { }//se der erro fica null xmlEnvio para ser usado no save
                }

                System.Xml.XmlDocument xmlretorno = null;
                string mensagemretornodetalhada = null;
                string codigo = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        // The document is created before LoadXml, so malformed reply text leaves
                        // an empty XmlDocument rather than null for the file copy.
                        xmlretorno = new System.Xml.XmlDocument();
                        xmlretorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        // Builds the detail text for the database row with the same situation
                        // labels as ProcessarRetornoConsultarResultadoPesquisaVeiculo. Because
                        // mensagemretornodetalhada starts null, the first += yields just the
                        // appended text, e.g. "CodErro: 0, MsgErro: ".
                        DrateVio.Virtual.Types.SolriRa.Raster.retResultadoPesquisaConsulta retornoxml = DrateVio.Virtual.Types.SolriRa.Raster.retResultadoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);
                        mensagemretornodetalhada += String.Format("CodErro: {0}, MsgErro: {1}", retornoxml.CodErro.ToString(), retornoxml.MsgErro);
                        if (!String.IsNullOrEmpty(retornoxml.Situacao))
                        {
                            mensagemretornodetalhada += Environment.NewLine + ", Situação Pesquisa: " + retornoxml.Situacao;

                            switch (retornoxml.Situacao)
                            {
                                case "SP": mensagemretornodetalhada += " - Sem Pesquisa"; break;
                                case "EP": mensagemretornodetalhada += " - Em Pesquisa"; break;
                                case "AP": mensagemretornodetalhada += " - Aguardando Pesquisa"; break;
                                case "NA": mensagemretornodetalhada += " - Não Adequado ao Risco"; break;
                                case "AD": mensagemretornodetalhada += " - Adequado ao Risco"; break;
                                case "EX": mensagemretornodetalhada += " - Expirado"; break;
                                case "AC": mensagemretornodetalhada += " - A Consultar"; break;
                            }
                        }
                        if (retornoxml.Justificativas != null && retornoxml.Justificativas.Count() > 0)
                        {
                            mensagemretornodetalhada += "Justificativas:";
                            retornoxml.Justificativas.ForEach(x => mensagemretornodetalhada += Environment.NewLine + String.Format("{0} - {1}", x.Codigo, x.Descricao));
                        }
                        // Codigo is optional. Only when it has a value is it kept as text, and it
                        // is passed only to the group/company save below.
                        if (retornoxml.Codigo.HasValue)
                        {
                            codigo = retornoxml.Codigo.ToString();
                        }
                    }
                    catch { }//se der erro só fica mensagem de erro
                }

                // Exactly one save target is chosen, tested in order: a non-zero risk-management
                // sequence, then a non-zero pre-risk-management id, then group and company. The
                // same key also names the file copy; sequence 123 with pComplemento "ABC" gives
                // "123_ABC".
                string complemento = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    complemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    // The database copy stores the raw request and reply strings carried by
                    // pRetornoWS, not the XmlDocument objects built above. Those objects only feed
                    // SaveXml.
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.ConsultarResultadoPesquisaVeiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, mensagemretornodetalhada);
                }
                else if (pIdPreGerenciamentoRisco != 0)
                {
                    complemento = pIdPreGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, Enums.Operacao.ConsultarResultadoPesquisaVeiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, mensagemretornodetalhada);
                }
                else
                {
                    // Without either id, the file key gets a time-of-day suffix; group 1, company
                    // 2, complement "X" at 14:05:09 gives "1_2_4_X_140509".
                    complemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_4_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, 4, Enums.Operacao.ConsultarResultadoPesquisaVeiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, mensagemretornodetalhada, pCodigoUsuario, codigo);
                }
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Sucesso);
                // The file copy runs after the database save and the success log. If the database
                // save throws, no file is written and only the error is logged.
                SaveXml("ConsultarResultadoPesquisaVeiculo", complemento, xmlenvio, xmlretorno);
            }
            catch (Exception ex)
            {


                // Each part falls back to an empty string when absent, so the logged text always
                // has all three labelled sections.
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);
            }
        }
        #endregion
        #region DOWNLOAD IMPRESSÃO DE GERENCIAMENTO DE RISCO

        /// <summary>
        /// Efetuar Impressão de Gerenciamento de risco 
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pRegistro"></param>
        /// <returns></returns>
        public RetornoWSDocumento DownloadImpressaoGerenciamentoRisco(Configuracao pConfiguracao, long pSequenciaGR)
        {
            // Runs four guarded stages: load and validate the record, build the request, transmit,
            // and process the reply. Each stage returns early with a Falha result whose message is
            // only the exception message, while the full detail goes to the log.
            var retorno = new RetornoWSDocumento();
            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            retornoWSRaster retornoWebservice = null;
            Types.SolriRa.Raster.GetImpressaoSM getImpressaoSM = null;

            var vSequenciaGerenciamentoRisco = pSequenciaGR;

            try
            {
                // The record must load without error and must be in the Autorizado situation.
                // Either problem is thrown as an exception so the catch below turns it into the
                // returned message, e.g. "Processo Abortado! Situação do gerenciamento de risco
                // diferente de autorizado."
                gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(vSequenciaGerenciamentoRisco);
                if (gerenciamentoRiscoSelect.Erro) { throw new Exception(gerenciamentoRiscoSelect.Mensagem); }

                if (gerenciamentoRiscoSelect.Situacao != (int)Enums.SituacaoEnvioGR.Autorizado) { throw new Exception("Processo Abortado! Situação do gerenciamento de risco diferente de autorizado."); }

                // The incoming pConfiguracao is overwritten by configuration looked up for this
                // sequence, so the value passed by the caller is not used further on this path.
                pConfiguracao = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(this.conexao, vSequenciaGerenciamentoRisco);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = msg1;
                return retorno;
            }

            try
            {
                // The request is built from the resolved configuration and the loaded record. Any
                // validation failure raised while building it ends the flow before anything is
                // sent.
                getImpressaoSM = new BLL.SolriRa.Raster.GetImpressaoSM(this.conexao).GerarGetImpressaoSM(pConfiguracao, gerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = msg1;
                return retorno;
            }

            try
            {
                // Blocks until the webservice call finishes. A faulted send surfaces here as an
                // exception and returns Falha without archiving anything.
                retornoWebservice = TransmitirImpressaoSM(pConfiguracao, getImpressaoSM);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = msg1;
                return retorno;
            }

            // Archiving sits outside any try because GravarXMLImpressaoSM catches and logs its own
            // exceptions. It runs before processing, so the exchange is stored whatever the reply
            // says.
            GravarXMLImpressaoSM(vSequenciaGerenciamentoRisco, getImpressaoSM, retornoWebservice);

            try
            {
                // A successful processing result is returned directly. Its UrlImpressaoGR carries
                // the printout link only when the gerenciadora accepted the request.
                return ProcessarRetornoImpressaoSM(retornoWebservice, gerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = msg1;
                return retorno;
            }
        }

        /// <summary>
        /// Transmitir Impressao de Gerenciamento de Risco
        /// </summary>
        /// <param name="pCodigoUsuario"></param>
        /// <param name="pConfiguracao"></param>
        /// <param name="pRegistro"></param>
        /// <returns></returns>
        public retornoWSRaster TransmitirImpressaoSM(Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Raster.GetImpressaoSM pGetImpressaoSM)
        {
            // Starts the asynchronous send for the getImpressaoSM operation to the configured URL
            // and waits until the task completes before reading Result, so callers see a
            // synchronous call. Reading Result on a faulted task throws, which
            // DownloadImpressaoGerenciamentoRisco catches.
            var task = WebServiceRasterEnviar(pGetImpressaoSM, "getImpressaoSM", pConfiguracao.LoginWS.URL);
            while (!task.IsCompleted) { };
            return task.Result;
        }

        /// <summary>
        /// Processar retorno do webservice de Impressão de Gerenciamento de Risco
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <returns></returns>
        private RetornoWSDocumento ProcessarRetornoImpressaoSM(retornoWSRaster pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa = "")
        {
            // UrlImpressaoGR is filled only on CodErro 0; on a transport error or a rejection it
            // keeps its default and the message explains why.
            var retorno = new RetornoWSDocumento();
            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // Exceptions from Deserialize on malformed reply text are not caught here; the
                // caller's catch reports them as Falha.
                var retornoxml = DrateVio.Virtual.Types.SolriRa.Raster.retImpressaoSM.Deserialize(pRetornoWS.xmlRetorno);
                if (retornoxml.CodErro == 0)
                {
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Solicitação obtida com sucesso!!";
                    retorno.UrlImpressaoGR = retornoxml.URL;
                }
                else
                {
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Solicitação rejeitada pela gerenciadora de risco: " + retornoxml.MsgErro;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gravar XML Requisição e retorno do webservice de Impressão de Gerenciamento de Risco
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pRegistro"></param>
        /// <param name="pRetornoWS"></param>
        private void GravarXMLImpressaoSM(long pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Raster.GetImpressaoSM pGetImpressaoSM, retornoWSRaster pRetornoWS)
        {
            // Best-effort archive for the printout exchange: every failure, including the saves,
            // is logged and swallowed so the download flow continues.
            try
            {
                System.Xml.XmlDocument xmlenvio = null;
                System.Xml.XmlDocument xmlretorno = null;
                string mensagemretornodetalhada = null;
                if (pGetImpressaoSM != null)
                {
                    try
                    {
                        // A serialization failure leaves xmlenvio null and the file copy is still
                        // attempted.
                        xmlenvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pGetImpressaoSM);
                    }
                    catch { }//se der erro fica null xmlEnvio para ser usado no save
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        // Created before LoadXml, so unreadable reply text leaves an empty
                        // document rather than null for the file copy.
                        xmlretorno = new System.Xml.XmlDocument();
                        xmlretorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        // The detail text holds only the result code and message, e.g. "CodErro:
                        // 3, MsgErro: ..."; a parse failure leaves it null.
                        DrateVio.Virtual.Types.SolriRa.Raster.retImpressaoSM retornoxml = DrateVio.Virtual.Types.SolriRa.Raster.retImpressaoSM.Deserialize(pRetornoWS.xmlRetorno);
                        mensagemretornodetalhada += String.Format("CodErro: {0}, MsgErro: {1}", retornoxml.CodErro.ToString(), retornoxml.MsgErro);
                    }
                    catch { }//se der erro só fica mensagem de erro
                }

                // Always saved under the risk-management sequence with "GetImpressaoSM" as the
                // complement. The file copy is keyed by the sequence number alone, e.g. "123".
                SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.GetImpressaoSM, "GetImpressaoSM", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, mensagemretornodetalhada);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Sucesso);
                SaveXml("GetImpressaoSM", pSequenciaGerenciamentoRisco.ToString(), xmlenvio, xmlretorno);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);
            }
        }
        #endregion
        /// <summary>
        /// Loads the pre-risk-management record by id and resolves configuration by group, company
        /// and gerenciadora. It checks registration of the driver and vehicles and cancels delayed
        /// pre-requests for the same vehicle. It then refreshes the record and builds, transmits,
        /// archives and processes a new pre-request.
        /// </summary>
        public RetornoWSDrateVio EnviarPreGerenciamentoRisco(Configuracao pConfiguracao, long pID)
        {
            var retorno = new RetornoWSDrateVio();
            PreGerenciamentoRiscoSelectRetorno preGerenciamentoRiscoSelect = null;
            retornoWSRaster retornoWebservice = null;
            DrateVio.Virtual.Types.SolriRa.Raster.SetPreSM preSM = null;
            // Registration failures are collected here as warnings instead of stopping the flow;
            // they are handed to ProcessarRetornoPreGerenciamentoRisco at the end.
            List<string> avisosConsultarCadastro = new List<string>();

            var vID = pID;

            try
            {
                preGerenciamentoRiscoSelect = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(this.conexao).SelectPreGerenciamentoRisco(vID);
                if (preGerenciamentoRiscoSelect.Erro) { throw new Exception(preGerenciamentoRiscoSelect.Mensagem); }
                // The caller's pConfiguracao is replaced by configuration resolved from the
                // record's group, company and gerenciadora id.
                pConfiguracao = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(this.conexao, preGerenciamentoRiscoSelect.Grupo, preGerenciamentoRiscoSelect.Empresa, preGerenciamentoRiscoSelect.IdGerenciadoraRisco);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = msg1;
                return retorno;
            }

            try
            {
                // Each registration check that returns Falha adds a tagged warning, such as
                // "[CADASTRO MOTORISTA]: " followed by its message. The flow goes on whether the
                // check failed or not.
                var resultadoConsulta = ConsultarCadastrarMotorista(pConfiguracao, preGerenciamentoRiscoSelect.Grupo, preGerenciamentoRiscoSelect.Empresa, preGerenciamentoRiscoSelect.IdGerenciadoraRisco, 0, vID, preGerenciamentoRiscoSelect.Motorista, preGerenciamentoRiscoSelect.CodigoUsuario);
                if (resultadoConsulta.SituacaoEnvio == Enums.SituacaoEnvio.Falha) { avisosConsultarCadastro.Add("[CADASTRO MOTORISTA]: " + resultadoConsulta.Mensagem); }

                var resultadoConsulta1 = ConsultarCadastrarVeiculo(pConfiguracao, preGerenciamentoRiscoSelect.Grupo, preGerenciamentoRiscoSelect.Empresa, preGerenciamentoRiscoSelect.IdGerenciadoraRisco, 0, vID, preGerenciamentoRiscoSelect.Veiculo, preGerenciamentoRiscoSelect.CodigoUsuario);
                if (resultadoConsulta1.SituacaoEnvio == Enums.SituacaoEnvio.Falha) { avisosConsultarCadastro.Add("[CADASTRO VEÍCULO CAVALO]: " + resultadoConsulta1.Mensagem); }
                // Trailers are optional: each of Carreta1 to Carreta3 is checked only when
                // non-empty, and each has its own warning tag.
                if (!String.IsNullOrEmpty(preGerenciamentoRiscoSelect.Carreta1))
                {
                    var resultadoConsulta2 = ConsultarCadastrarVeiculo(pConfiguracao, preGerenciamentoRiscoSelect.Grupo, preGerenciamentoRiscoSelect.Empresa, preGerenciamentoRiscoSelect.IdGerenciadoraRisco, 0, vID, preGerenciamentoRiscoSelect.Carreta1, preGerenciamentoRiscoSelect.CodigoUsuario);
                    if (resultadoConsulta2.SituacaoEnvio == Enums.SituacaoEnvio.Falha) { avisosConsultarCadastro.Add("[CADASTRO VEÍCULO CARRETA1]: " + resultadoConsulta2.Mensagem); }
                }
                if (!String.IsNullOrEmpty(preGerenciamentoRiscoSelect.Carreta2))
                {
                    var resultadoConsulta3 = ConsultarCadastrarVeiculo(pConfiguracao, preGerenciamentoRiscoSelect.Grupo, preGerenciamentoRiscoSelect.Empresa, preGerenciamentoRiscoSelect.IdGerenciadoraRisco, 0, vID, preGerenciamentoRiscoSelect.Carreta2, preGerenciamentoRiscoSelect.CodigoUsuario);
                    if (resultadoConsulta3.SituacaoEnvio == Enums.SituacaoEnvio.Falha) { avisosConsultarCadastro.Add("[CADASTRO VEÍCULO CARRETA2]: " + resultadoConsulta3.Mensagem); }
                }
                if (!String.IsNullOrEmpty(preGerenciamentoRiscoSelect.Carreta3))
                {
                    var resultadoConsulta4 = ConsultarCadastrarVeiculo(pConfiguracao, preGerenciamentoRiscoSelect.Grupo, preGerenciamentoRiscoSelect.Empresa, preGerenciamentoRiscoSelect.IdGerenciadoraRisco, 0, vID, preGerenciamentoRiscoSelect.Carreta3, preGerenciamentoRiscoSelect.CodigoUsuario);
                    if (resultadoConsulta4.SituacaoEnvio == Enums.SituacaoEnvio.Falha) { avisosConsultarCadastro.Add("[CADASTRO VEÍCULO CARRETA3]: " + resultadoConsulta4.Mensagem); }
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged but does not return. Warnings gathered before the
                // throw are kept, and the send still proceeds.
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);
            }

            // Before the new request is built, every pre-request of the same gerenciadora and
            // vehicle in the Atraso situation is cancelled through CancelarPreSM. The using block
            // disposes the BLL object afterwards.
            using (var gerenciamentoRisco = new DrateVio.Virtual.BLL.GerenciamentoRisco(this.conexao))
            {
                //Altera para Transmitir Cancelamento SM Completo as Pré Gerenciamento de Risco que estiverem com PreSM com Atraso
                var preGerenciamentosRisco = gerenciamentoRisco.SelectPreGerenciamentoRisco(preGerenciamentoRiscoSelect.IdGerenciadoraRisco, preGerenciamentoRiscoSelect.Veiculo, (int)Enums.SituacaoPreGerenciamentoRisco.Atraso);
                foreach (var preGerenciamentoRisco in preGerenciamentosRisco)
                {
                    CancelarPreSM(pConfiguracao, preGerenciamentoRisco.Sequencia);
                }
            }

            //Atualiza preGerenciamentoRiscoSelect caso alterou situacao Pré Gerenciamento de Risco
            if (preGerenciamentoRiscoSelect.NumeroPreGerenciamentoRisco != "0")
            {
                // A stored number other than "0" means a pre-request already exists, and GetPreSM
                // queries it. When that query reports Falha, the record is reloaded by id so later
                // steps use the current situation. A non-numeric number makes Convert.ToInt32
                // throw, and the catch aborts with Falha.
                try
                {
                    if (GetPreSM(pConfiguracao, Convert.ToInt32(preGerenciamentoRiscoSelect.NumeroPreGerenciamentoRisco), preGerenciamentoRiscoSelect).SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                    {
                        preGerenciamentoRiscoSelect = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(this.conexao).SelectPreGerenciamentoRisco(vID);
                    }
                }
                catch (Exception ex)
                {
                    var message = ex.Message == null ? "" : ex.Message.ToString();
                    var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                    var msg1 = String.Format("{0}", message);
                    var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                    LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = msg1;
                    return retorno;
                }
            }
            try
            {
                // The request is built from the record as it stands after the possible reload
                // above, so any situation change read there is reflected in it.
                preSM = new BLL.SolriRa.Raster.SetPreSM(this.conexao).GerarSetPreSM(pConfiguracao, preGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = msg1;
                return retorno;
            }

            try
            {
                // A transmission exception returns Falha before archiving, so nothing is stored
                // for a send that never completed.
                retornoWebservice = TransmitirPreGerenciamentoRisco(pConfiguracao, preSM);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = msg1;
                return retorno;
            }

            // Archived under the pre-risk-management id, before processing, so the exchange is
            // kept even if processing throws.
            GravarXMLPreGerenciamentoRisco(vID, preSM, retornoWebservice);

            try
            {
                // The collected registration warnings travel with the reply so the final result
                // can report them alongside the webservice outcome.
                return ProcessarRetornoPreGerenciamentoRisco(pConfiguracao, retornoWebservice, preGerenciamentoRiscoSelect, avisosConsultarCadastro);
            }
            catch (Exception ex)
            {
                var message = ex.Message == null ? "" : ex.Message.ToString();
                var inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var msg1 = String.Format("{0}", message);
                var msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, inner, stack);

                LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = msg1;
                return retorno;
            }
        }
    }
}
