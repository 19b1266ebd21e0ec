/*
 * Sends SetProprietario and GetProprietario requests to the Raster web service and turns the
 * replies into RetornoWSProprietario results, plus a vehicle routine that runs a lookup and falls
 * back to registration. Each proprietario flow runs three stages in order: a BLL object builds the
 * request from the configuration, group, company, risk-manager id and the raw pProprietario
 * string; a Transmitir method sends it through WebServiceRasterEnviar and waits for the task; a
 * ProcessarRetorno method maps the reply's erro flag and CodErro into SituacaoEnvio and Mensagem.
 * Between sending and processing, a GravarXML method archives the request and reply to a database
 * table chosen by which identifier is nonzero, and to a file through SaveXml. An exception in any
 * stage is logged with inner exception and stack trace, and the flow returns Falha carrying only
 * the exception message.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Types.SolriRa.Raster;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using DrateVio.Virtual.DAL.SolriRa;
using SetProprietarioBLO = DrateVio.Virtual.BLL.SolriRa.Raster.SetProprietario;
using GetProprietarioBLO = DrateVio.Virtual.BLL.SolriRa.Raster.GetProprietario;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {
        #region Metodos publicos
        /*
         * @return RetornoWSProprietario
         * Metodo de chamado para cadastrar proprietario
         * */
        public RetornoWSProprietario CadastrarProprietario(Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco, Int64 pSequenciaGerenciamentoRisco, Int64 pIdPreGerenciamentoRisco, String pProprietario, Int32 pCodigoUsuario)
        {
            // Result used by every catch block; the success path returns the fresh object built by
            // ProcessarRetornoCadastrarProprietario instead.
            RetornoWSProprietario r = new RetornoWSProprietario();
            retornoWSRaster retornoWebService = null;
            // Stays null if building fails, and GravarXMLProprietario skips serialising the
            // request when it is null.
            SetProprietario cadastroProprietario = null;

            //Gerar objeto do servico a partir do obj do BLL
            try
            {
                // A new BLL object is built on each call around the class's shared conexao field.
                cadastroProprietario = new SetProprietarioBLO(conexao).GerarSetProprietario(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pProprietario);
            }
            catch (Exception ex)
            {
                //Tratamento de exceção
                String erro = ex.Message == null ? "" : ex.Message.ToString();
                // InnerException.ToString() carries the inner type, message and stack trace; this
                // goes only to the log, never to the caller.
                String erroDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String pilhaErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                // The single placeholder just copies erro, so the caller sees the bare message
                // while the log gets the full detail.
                String msgRetornoToWS = String.Format("{0}", erro);
                String msgLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erro, erroDetalhe, pilhaErro);
                LogProvider.LogAtual.AddMensagem(msgLog, TipoMensagemLog.Erro);

                r.SituacaoEnvio = SituacaoEnvio.Falha;
                r.Mensagem = msgRetornoToWS;
                // Returning here means nothing is transmitted and nothing is archived when the
                // request cannot be built.
                return r;
            }

            //Transmitir o cadastro e receber o retorno
            try
            {
                retornoWebService = TransmitirCadastroProprietario(pConfiguracao, cadastroProprietario);
            }
            catch (Exception ex)
            {
                #region GravarXML
                // The request is still archived when transmission throws; passing a null reply
                // makes GravarXMLProprietario store null envio and retorno strings in the database
                // and no reply document in the file.
                GravarXMLProprietario(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pProprietario, cadastroProprietario, null, pCodigoUsuario);
                #endregion GravarXML

                //Tratamento de exceção
                String erro = ex.Message == null ? "" : ex.Message.ToString();
                String erroDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String pilhaErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String msgRetornoToWS = String.Format("{0}", erro);
                String msgLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erro, erroDetalhe, pilhaErro);
                LogProvider.LogAtual.AddMensagem(msgLog, TipoMensagemLog.Erro);

                r.SituacaoEnvio = SituacaoEnvio.Falha;
                r.Mensagem = msgRetornoToWS;
                return r;
            }

            #region GravarXML
            // Archiving runs before processing, so the reply is stored even when it is later
            // rejected or fails to deserialize.
            GravarXMLProprietario(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pProprietario, cadastroProprietario, retornoWebService, pCodigoUsuario);
            #endregion GravarXML

            //Processa o retorno do xml e gerar os retorno do metodo
            try
            {
                // Any deserialization error thrown inside ProcessarRetornoCadastrarProprietario
                // lands in the catch below and becomes a Falha result.
                return ProcessarRetornoCadastrarProprietario(retornoWebService);
            }
            catch (Exception ex)
            {
                //Tratamento de exceção
                String erro = ex.Message == null ? "" : ex.Message.ToString();
                String erroDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String pilhaErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String msgRetornoToWS = String.Format("{0}", erro);
                String msgLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erro, erroDetalhe, pilhaErro);
                LogProvider.LogAtual.AddMensagem(msgLog, TipoMensagemLog.Erro);

                r.SituacaoEnvio = SituacaoEnvio.Falha;
                r.Mensagem = msgRetornoToWS;
                return r;
            }
        }
        /*
         * @return RetornoWSProprietario
         * Consulta o cadastro do proprietario.
         */
        public RetornoWSProprietario ConsultarProprietario(Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco, Int64 pSequenciaGerenciamentoRisco, String pProprietario, Int32 pCodigoUsuario)
        {
            // Failure result for the catch blocks, built the same way as in CadastrarProprietario.
            RetornoWSProprietario r = new RetornoWSProprietario();
            GetProprietario consultaProprietario = null;
            retornoWSRaster retornoWebService = null;

            //Gerar objeto do servico a partir do obj do BLL
            try
            {
                // Built fresh per call from the shared conexao field.
                consultaProprietario = new GetProprietarioBLO(conexao).GerarGetProprietario(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pProprietario);
            }
            catch (Exception ex)
            {
                //Tratamento de exceção
                String erro = ex.Message == null ? "" : ex.Message.ToString();
                String erroDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String pilhaErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String msgRetornoToWS = String.Format("{0}", erro);
                String msgLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erro, erroDetalhe, pilhaErro);
                LogProvider.LogAtual.AddMensagem(msgLog, TipoMensagemLog.Erro);

                r.SituacaoEnvio = SituacaoEnvio.Falha;
                r.Mensagem = msgRetornoToWS;
                return r;
            }

            //Transmitir
            try
            {
                // Unlike the registration flow, a transmission failure here archives nothing
                // before returning.
                retornoWebService = TransmitirConsultaProprietario(pConfiguracao, consultaProprietario);
            }
            catch (Exception ex)
            {
                //Tratamento de exceção
                String erro = ex.Message == null ? "" : ex.Message.ToString();
                String erroDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String pilhaErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String msgRetornoToWS = String.Format("{0}", erro);
                String msgLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erro, erroDetalhe, pilhaErro);
                LogProvider.LogAtual.AddMensagem(msgLog, TipoMensagemLog.Erro);

                r.SituacaoEnvio = SituacaoEnvio.Falha;
                r.Mensagem = msgRetornoToWS;
                return r;
            }

            // Lookups are archived only when a sequence number is given; with zero the reply goes
            // straight to processing.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                #region GravarXML
                GravarXMLConsultaProprietario(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pProprietario, consultaProprietario, retornoWebService, pCodigoUsuario);
                #endregion GravarXML
            }

            //Processa o retorno do xml e gerar os retorno do metodo
            try
            {
                // The reply is interpreted with the same CodErro rules as registration.
                return ProcessarRetornoConsultarProprietario(retornoWebService);
            }
            catch (Exception ex)
            {
                //Tratamento de exceção
                String erro = ex.Message == null ? "" : ex.Message.ToString();
                String erroDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String pilhaErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String msgRetornoToWS = String.Format("{0}", erro);
                String msgLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erro, erroDetalhe, pilhaErro);
                LogProvider.LogAtual.AddMensagem(msgLog, TipoMensagemLog.Erro);

                r.SituacaoEnvio = SituacaoEnvio.Falha;
                r.Mensagem = msgRetornoToWS;
                return r;
            }
        }
        /*
        * @return retornoWSRaster
        * Metodo de transmissao .  
        */
        public retornoWSRaster TransmitirConsultaProprietario(Configuracao pConfiguracao, GetProprietario pConsultaProprietario)
        {
            // The operation name "GetProprietario" and the URL from pConfiguracao.LoginWS tell
            // WebServiceRasterEnviar what to call and where.
            Task<retornoWSRaster> gerarRetWS = WebServiceRasterEnviar(pConsultaProprietario, "GetProprietario", pConfiguracao.LoginWS.URL);

            // Polls IsCompleted until the task ends, blocking the calling thread so the public
            // flows stay synchronous.
            while (!gerarRetWS.IsCompleted)
            {
            }
            // If the task faulted, Result throws an AggregateException wrapping the error, which
            // the caller's catch logs and reports as Falha.
            return gerarRetWS.Result;
        }
        /*
        * @return retornoWSRaster
        * Metodo de transmissao .  
        */
        public retornoWSRaster TransmitirCadastroProprietario(Configuracao pConfiguracao, SetProprietario pCadastroProprietario)
        {
            // Same as TransmitirConsultaProprietario but with the "SetProprietario" operation
            // name.
            Task<retornoWSRaster> gerarRetWS = WebServiceRasterEnviar(pCadastroProprietario, "SetProprietario", pConfiguracao.LoginWS.URL);

            while (!gerarRetWS.IsCompleted)
            {
            }
            return gerarRetWS.Result;
        }
        /*
        * @return RetornoWSProprietario
        * Transforma o retorno o webservice em retorno do framework .  
        */
        private RetornoWSProprietario ProcessarRetornoCadastrarProprietario(retornoWSRaster pRetornoWS)
        {
            RetornoWSProprietario retorno = new RetornoWSProprietario();

            // The erro flag marks a failed call; in that case xmlRetorno is never parsed and the
            // service's own mensagem is appended.
            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // The reply XML is parsed into retProprietario; a parse failure throws to the
                // caller's catch.
                retProprietario retorno_xml = retProprietario.Deserialize(pRetornoWS.xmlRetorno);

                // CodErro 0 means acceptance; any other value, for example 5, gives Falha with the
                // service's MsgErro appended.
                if (retorno_xml.CodErro == 0)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + retorno_xml.MsgErro;
                }
            }
            return retorno;
        }
        /*
        * @return RetornoWSProprietario
        * Transforma o retorno o webservice em retorno do framework .  
        */
        private RetornoWSProprietario ProcessarRetornoConsultarProprietario(retornoWSRaster pRetornoWS)
        {
            // Same mapping as ProcessarRetornoCadastrarProprietario, reading the lookup reply as a
            // retProprietario too.
            RetornoWSProprietario retorno = new RetornoWSProprietario();

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retProprietario retorno_xml = retProprietario.Deserialize(pRetornoWS.xmlRetorno);

                // CodErro 0 gives Sucesso; any other code gives Falha with MsgErro.
                if (retorno_xml.CodErro == 0)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + retorno_xml.MsgErro;
                }
            }
            return retorno;
        }
        /*
       * Grava o xml recebido do webservice
       * Pega o conteudo do XML de RETORNO(XMLRaster) e GERA LOG
       * */
        private void GravarXMLProprietario(Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco, Int64 pSequenciaGerenciamentoRisco, Int64 pIdPreGerenciamentoRisco, String pComplemento, SetProprietario pCadastroProprietario, retornoWSRaster pRetornoWS, Int32 pCodigoUsuario)
        {
            // Everything here is best effort: the outer catch only logs, so archiving never
            // changes the result of the calling flow.
            try
            {
                XmlDocument xmlEnvio = null;
                XmlDocument xmlRetorno = null;
                // Starts null; += with a null string yields just the formatted text, e.g.
                // "CodErro: 3, MsgErro: X".
                String erro_ws_raster = null;

                if (pCadastroProprietario != null)
                {
                    try
                    {
                        // On serialisation failure xmlEnvio stays null and SaveXml receives null
                        // for the request document.
                        xmlEnvio = Serializacao.Serialize(pCadastroProprietario);
                    }
                    catch
                    {
                        //Não faz nada apenas segue
                    }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        // The document is created before LoadXml, so unparsable reply text leaves
                        // an empty XmlDocument rather than null.
                        xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch
                    {
                        //Não faz nada apenas segue
                    }
                    try
                    {
                        // The reply is parsed a second time only to pull out CodErro and MsgErro;
                        // if that fails erro_ws_raster stays null.
                        retProprietario retorno_xml = retProprietario.Deserialize(pRetornoWS.xmlRetorno);
                        erro_ws_raster += String.Format("CodErro: {0}, MsgErro: {1}", retorno_xml.CodErro.ToString(), retorno_xml.MsgErro);
                    }
                    catch
                    {
                    }
                }

                String _complemento = "";

                // Precedence is sequence number, then pre-risk-management id, then the
                // group/company fallback; with sequence 57 and pComplemento "ABC" the file suffix
                // is "57_ABC".
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    _complemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    // The database gets the raw xmlEnvio and xmlRetorno strings from the reply
                    // object, not the documents built above, and nulls when transmission failed.
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Operacao.CadastroProprietario, pComplemento, pRetornoWS == null ? null : pRetornoWS.xmlEnvio, pRetornoWS == null ? null : pRetornoWS.xmlRetorno, erro_ws_raster);
                }
                else if (pIdPreGerenciamentoRisco != 0)
                {
                    _complemento = pIdPreGerenciamentoRisco.ToString() + "_" + pComplemento;
                    // Used only when the sequence is zero, giving e.g. "9_ABC" for pre id 9.
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, Operacao.CadastroProprietario, pComplemento, pRetornoWS == null ? null : pRetornoWS.xmlEnvio, pRetornoWS == null ? null : pRetornoWS.xmlRetorno, erro_ws_raster);
                }
                else
                {
                    // Fallback suffix adds the time of day; group 1, company 2, risk manager 3,
                    // "ABC" at 14:05:09 gives "1_2_3_ABC_140509".
                    _complemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Operacao.CadastroProprietario, pComplemento, pRetornoWS == null ? null : pRetornoWS.xmlEnvio, pRetornoWS == null ? null : pRetornoWS.xmlRetorno, erro_ws_raster, pCodigoUsuario, null);
                }

                // Logged after the database save and before the file save.
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                //Gravar no caminho
                SaveXml("SetProprietario", _complemento, xmlEnvio, xmlRetorno);
            }
            catch (Exception ex)
            {
                //Tratamento de exceção
                String erro = ex.Message == null ? "" : ex.Message.ToString();
                String erroDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String pilhaErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String msgLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erro, erroDetalhe, pilhaErro);
                // Failures are only logged, so CadastrarProprietario continues with its own result
                // whatever happens here.
                LogProvider.LogAtual.AddMensagem(msgLog, TipoMensagemLog.Erro);
            }
        }
        /*
        * Grava o xml recebido do webservice
        * Pega o conteudo do XML de RETORNO(XMLRaster) e GERA LOG
        * */
        private void GravarXMLConsultaProprietario(Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco, Int64 pSequenciaGerenciamentoRisco, String pComplemento, GetProprietario pConsultaProprietario, retornoWSRaster pRetornoWS, Int32 pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlEnvio = null;
                XmlDocument xmlRetorno = null;
                String erro_ws_raster = null;

                // Serialisation of the request is skipped when it is null and swallowed when it
                // throws.
                if (pConsultaProprietario != null)
                {
                    try
                    {
                        xmlEnvio = Serializacao.Serialize(pConsultaProprietario);
                    }
                    catch
                    {
                        //Não faz nada apenas segue
                    }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        // As in GravarXMLProprietario, a load failure leaves an empty document,
                        // not null.
                        xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch
                    {
                        //Não faz nada apenas segue
                    }
                    try
                    {
                        // Extracts CodErro and MsgErro for the database record; a parse failure
                        // leaves erro_ws_raster null.
                        retProprietario retorno_xml = retProprietario.Deserialize(pRetornoWS.xmlRetorno);
                        erro_ws_raster += String.Format("CodErro: {0}, MsgErro: {1}", retorno_xml.CodErro.ToString(), retorno_xml.MsgErro);
                    }
                    catch (Exception)
                    {

                    }
                }

                String _complemento = "";

                // Sequence 57 with "ABC" gives the file suffix "57_ABC".
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    _complemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    // Reads pRetornoWS directly, so a non-null reply is required;
                    // ConsultarProprietario calls this only after transmission returned.
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Operacao.CadastroProprietario, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, erro_ws_raster);
                }
                else
                {
                    // Same group/company/risk-manager/time pattern as the registration fallback,
                    // e.g. "1_2_3_ABC_140509".
                    _complemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Operacao.CadastroProprietario, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, erro_ws_raster, pCodigoUsuario, null);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                //Gravar no caminho
                SaveXml("GetProprietario", _complemento, xmlEnvio, xmlRetorno);
            }
            catch (Exception ex)
            {
                //Tratamento de exceção
                String erro = ex.Message == null ? "" : ex.Message.ToString();
                String erroDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String pilhaErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String msgLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erro, erroDetalhe, pilhaErro);
                // Only logged; ConsultarProprietario goes on to process the reply regardless.
                LogProvider.LogAtual.AddMensagem(msgLog, TipoMensagemLog.Erro);
            }
        }



        #region ROTINAS PARA VEICULO

        /// <summary>
        /// Common - Deverá ser consultado o veiculo, caso não seja retornado, efetua o cadastro da mesma
        /// </summary>
        public RetornoWSVeiculo ConsultarCadastrarVeiculo(Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco, Int64 pSequenciaGerenciamentoRisco, Int64 pIdPreGerenciamentoRisco, String pVeiculo, Int32 pCodigoUsuario)
        {
            #region Consulta de Veiculo
            // Returned only when the lookup succeeds; the registration path returns
            // CadastrarVeiculo's own result.
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();

            Boolean vaiCadastrar = false;

            //Consulta de veiculo
            if (ConsultarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pVeiculo, pCodigoUsuario).SituacaoEnvio == SituacaoEnvio.Falha)
            {
                // Any Falha from ConsultarVeiculo, whatever its cause, leads to a registration
                // attempt.
                vaiCadastrar = true;
            }

            if (vaiCadastrar)
            {
                // The registration outcome is returned as is, so its failure message reaches the
                // caller directly.
                return CadastrarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pVeiculo, pCodigoUsuario);
            }
            else
            {
                // A successful lookup is reported with the same success text used elsewhere, and
                // no registration is sent.
                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                retorno.Mensagem = "Arquivo enviado com sucesso!";
            }
            #endregion
            return retorno;
        }
        #endregion
        #endregion Metodos publicos
    }
}
