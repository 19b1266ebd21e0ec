/*
 * Sends search, search-document, table and route requests to the Raster web service and turns each
 * raw reply into a typed result with a SituacaoEnvio and a Mensagem. PesquisaVeiculo,
 * RetornarDocumentoPesquisa and ImportarRota work in three stages, each inside its own try/catch.
 * First a BLL builder, given the class's conexao, turns the configuration and keys into a request
 * object. Then a Transmitir method sends it through WebServiceRasterEnviar under an operation name
 * and waits for the reply. Last, a Processar method reads the error flag and the returned XML. The
 * two search flows call a Gravar method between sending and processing, which stores the raw XML
 * in the database and through SaveXml and logs its own failures instead of throwing.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.SolriRa;
using System;
using System.Net.Http;
using System.Xml;
using System.Xml.Serialization;
using DrateVio.Virtual.Util.Helpers;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {
        #region setSolicitacaoPesquisaConsulta
        /// <summary>
        /// Sends an already built request as "setSolicitacaoPesquisaConsulta" to the URL in the
        /// login settings and hands back the raw reply synchronously. Nothing is caught here, so
        /// callers must wrap the call.
        /// </summary>
        public Raster.retornoWSRaster TransmitirPesquisaMotorista(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Raster.SetSolicitacaoPesquisaConsulta pSolicitacaoPesquisaConsulta)
        {
            var resultado = WebServiceRasterEnviar(pSolicitacaoPesquisaConsulta, "setSolicitacaoPesquisaConsulta", pConfiguracao.LoginWS.URL);
            // Spins on the calling thread until the operation reports completion, so Result is
            // read only once it has finished. If the operation failed, reading Result raises that
            // failure to the caller.
            while (!resultado.IsCompleted) { }

            return resultado.Result;
        }

        /// <summary>
        /// Maps a raw reply into a RetornoWSMotorista. Deserialize is not guarded, so malformed XML
        /// throws to the caller.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoPesquisaMotorista(Raster.retornoWSRaster pRetornoWS)
        {
            RetornoWSMotorista retorno = new RetornoWSMotorista();

            // EfetuarPesquisa is set only here, so it is false on every path out of this method.
            retorno.EfetuarPesquisa = false;

            // The transport error flag is checked first, so xmlRetorno is deserialized only when
            // the call itself reported no error.
            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.SolriRa.Raster.retSolicitacaoPesquisaConsulta objeto = Types.SolriRa.Raster.retSolicitacaoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);

                // Only CodErro 0 counts as success. Any other value is a rejection that carries
                // MsgErro; for example, CodErro 3 with MsgErro "x" gives "Rejeitado pela
                // gerenciadora de risco: x".
                if (objeto.CodErro == 0)
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + objeto.MsgErro;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Records one request and reply pair in the database through SaveXmlBDGRRETWS and as files
        /// through SaveXml. Every failure ends in the outer catch and is only logged, so the
        /// caller's result never depends on this step.
        /// </summary>
        private void GravarXMLPesquisaMotorista(Types.SolriRa.Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int64 pSequenciaGerenciamentoRisco, Int64 pIdPreGerenciamentoRisco, String pComplemento, Types.SolriRa.Raster.SetSolicitacaoPesquisaConsulta pSolicitacaoPesquisaConsulta, Raster.retornoWSRaster pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlPesquisaMotorista = null;
                XmlDocument xmlPesquisaMotoristaRetorno = null;
                String msgRetorno = null;
                String codigoRaster = null;

                // Each conversion has its own empty catch. A request that fails to serialize, or a
                // reply that is not well-formed XML, leaves that document unusable while the
                // remaining steps still run.
                if (pSolicitacaoPesquisaConsulta != null)
                {
                    try
                    {
                        xmlPesquisaMotorista = Util.Helpers.Serializacao.Serialize(pSolicitacaoPesquisaConsulta);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        // The document is created before LoadXml. If LoadXml throws, the variable
                        // holds an empty, non-null document rather than null.
                        xmlPesquisaMotoristaRetorno = new XmlDocument();
                        xmlPesquisaMotoristaRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        Types.SolriRa.Raster.retSolicitacaoPesquisaConsulta objeto = Types.SolriRa.Raster.retSolicitacaoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);
                        // msgRetorno starts as null, and += treats null as empty, so the result is
                        // exactly the formatted text. A null MsgErro formats as empty, giving for
                        // example "CodErro: 0, MsgErro: ".
                        msgRetorno += String.Format("CodErro: {0}, MsgErro: {1}", objeto.CodErro.ToString(), objeto.MsgErro);
                        // codigoRaster stays null when the reply has no code or fails to parse,
                        // and it is passed on to the database as it is.
                        if (objeto.Codigo != null)
                        {
                            codigoRaster = objeto.Codigo.ToString();
                        }
                    }
                    catch { }
                }

                String complemento;
                complemento = "";
                // The file key is group, company, the literal 4, the caller's text and the time of
                // day. For example, group 1, company 2, text "X" at 14:05:09 gives
                // "1_2_4_X_140509", so two recordings with the same keys in one second share a
                // name.
                complemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_4_" + pComplemento + "_" + System.DateTime.Now.ToString("HHmmss");

                // The database gets the raw xmlEnvio and xmlRetorno strings, not the parsed
                // documents, so it does not depend on the conversions above. When pRetornoWS is
                // null, reading xmlEnvio throws here. The outer catch then logs it, and the debug
                // message and the file copy are skipped.
                SaveXmlBDGRRETWS(pGrupo, pEmpresa, 4, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.PesquisaMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, msgRetorno, pCodigoUsuario, codigoRaster);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // The file copy uses the parsed documents, either of which may be null or empty if
                // its conversion failed.
                SaveXml("SetSolicitacaoPesquisaConsulta", complemento, xmlPesquisaMotorista, xmlPesquisaMotoristaRetorno);

            }
            catch (Exception ex)
            {
                // Null parts become empty strings. The inner exception is written through
                // ToString, which includes its own message and stack.
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erro);
            }
        }

        /// <summary>
        /// Builds a vehicle search for the given plate, sends it, records the exchange and maps the
        /// reply. Each stage that fails returns Falha, with only the exception message as Mensagem.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo PesquisaVeiculo(Types.SolriRa.Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int64 pSequenciaGerenciamentoRisco, Int64 pIdPreGerenciamentoRisco, String pPlaca, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo();
            Raster.retornoWSRaster retornoWS = null;

            DrateVio.Virtual.Types.SolriRa.Raster.SetSolicitacaoPesquisaConsulta pesquisaVeiculo = null;

            try
            {
                // The builder gets null as its fourth argument and the plate as its fifth. A
                // failure here ends the call before anything is sent or recorded.
                pesquisaVeiculo = new DrateVio.Virtual.BLL.SolriRa.Raster.SetSolicitacaoPesquisaConsulta(conexao).GerarSetSolicitacaoPesquisaConsulta(pConfiguracao,
                                                                                                                                 pGrupo,
                                                                                                                                 pEmpresa,
                                                                                                                                 null,
                                                                                                                                 pPlaca);

            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                // erro is just the message. Callers see only that, while the log also gets the
                // inner exception and the stack trace.
                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }

            try
            {
                // If sending throws, the catch first hands the request, with a null reply, to the
                // recording step, then logs the error and returns Falha.
                retornoWS = TransmitirPesquisaVeiculo(pConfiguracao, pesquisaVeiculo);
            }
            catch (Exception ex)
            {
                //Tentar gravar o xml no servidor de messageria se tiver tido sucesso
                GravarXMLPesquisaVeiculo(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pPlaca, pesquisaVeiculo, null, pCodigoUsuario);

                // The recording call above runs before these values are built, so whatever it logs
                // lands in the log before this error.
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }

            //Retornos do envio realizado com sucesso
            GravarXMLPesquisaVeiculo(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pPlaca, pesquisaVeiculo, retornoWS, pCodigoUsuario);

            // Recording happens before processing, so the exchange is stored even when processing
            // below throws.
            try
            {
                // Any processing exception, such as Deserialize rejecting malformed XML, becomes a
                // Falha whose Mensagem is only the exception message.
                return ProcessarRetornoPesquisaVeiculo(retornoWS);
            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }
        }

        /// <summary>
        /// Has the same body as TransmitirPesquisaMotorista: same operation name, URL source and
        /// synchronous wait. Only its callers differ.
        /// </summary>
        public Raster.retornoWSRaster TransmitirPesquisaVeiculo(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Raster.SetSolicitacaoPesquisaConsulta pSolicitacaoPesquisaConsulta)
        {
            var resultado = WebServiceRasterEnviar(pSolicitacaoPesquisaConsulta, "setSolicitacaoPesquisaConsulta", pConfiguracao.LoginWS.URL);
            while (!resultado.IsCompleted) { }

            return resultado.Result;
        }

        /// <summary>
        /// Maps the reply the same way as ProcessarRetornoPesquisaMotorista, with EfetuarPesquisa
        /// left false, but fills a RetornoWSVeiculo.
        /// </summary>
        private RetornoWSVeiculo ProcessarRetornoPesquisaVeiculo(Raster.retornoWSRaster pRetornoWS)
        {
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();

            retorno.EfetuarPesquisa = false;

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.SolriRa.Raster.retSolicitacaoPesquisaConsulta objeto = Types.SolriRa.Raster.retSolicitacaoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);

                if (objeto.CodErro == 0)
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + objeto.MsgErro;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Records vehicle-search traffic with the same operation value, file name and key layout
        /// as GravarXMLPesquisaMotorista, so rows and files from both searches look alike.
        /// pComplemento holds the plate here.
        /// </summary>
        private void GravarXMLPesquisaVeiculo(Types.SolriRa.Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int64 pSequenciaGerenciamentoRisco, Int64 pIdPreGerenciamentoRisco, String pComplemento, Types.SolriRa.Raster.SetSolicitacaoPesquisaConsulta pSolicitacaoPesquisaConsulta, Raster.retornoWSRaster pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlPesquisaVeiculo = null;
                XmlDocument xmlPesquisaVeiculoRetorno = null;
                String msgRetorno = null;
                String codigoRaster = null;

                if (pSolicitacaoPesquisaConsulta != null)
                {
                    try
                    {
                        xmlPesquisaVeiculo = Util.Helpers.Serializacao.Serialize(pSolicitacaoPesquisaConsulta);
                    }
                    catch { }
                }

                // On the send-failure path pRetornoWS is null, so this block is skipped and the
                // database call below throws into the outer catch.
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlPesquisaVeiculoRetorno = new XmlDocument();
                        xmlPesquisaVeiculoRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        Types.SolriRa.Raster.retSolicitacaoPesquisaConsulta objeto = Types.SolriRa.Raster.retSolicitacaoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);
                        msgRetorno += String.Format("CodErro: {0}, MsgErro: {1}", objeto.CodErro.ToString(), objeto.MsgErro);
                        if (objeto.Codigo != null)
                        {
                            codigoRaster = objeto.Codigo.ToString();
                        }
                    }
                    catch { }
                }

                String complemento;
                complemento = "";
                // For example, group 10, company 3, plate "ABC1D23" at 08:15:00 gives
                // "10_3_4_ABC1D23_081500".
                complemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_4_" + pComplemento + "_" + System.DateTime.Now.ToString("HHmmss");

                SaveXmlBDGRRETWS(pGrupo, pEmpresa, 4, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.PesquisaMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, msgRetorno, pCodigoUsuario, codigoRaster);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                SaveXml("SetSolicitacaoPesquisaConsulta", complemento, xmlPesquisaVeiculo, xmlPesquisaVeiculoRetorno);

            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erro);
            }
        }
        #endregion

        #region Retornar Documento Pesquisa
        /// <summary>
        /// Asks for the document of an earlier search, identified by pCodigoPesquisa. It follows
        /// the same build, send, record and process stages as PesquisaVeiculo. A decoded file is
        /// returned in ConteudoArquivo.
        /// </summary>
        public Types.SolriRa.RetornoWSDocumento RetornarDocumentoPesquisa(Types.SolriRa.Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int64 pSequenciaGerenciamentoRisco, Int64 pIdPreGerenciamentoRisco, String pCodigoPesquisa, Int32 pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDocumento retorno = new RetornoWSDocumento();
            Raster.retornoWSRaster retornoWS = null;

            DrateVio.Virtual.Types.SolriRa.Raster.GetDocumentoPesquisaConsulta documentoPesquisa = null;

            try
            {
                // Unlike the vehicle builder, this one takes only the configuration, group,
                // company and search code.
                documentoPesquisa = new DrateVio.Virtual.BLL.SolriRa.Raster.GetDocumentoPesquisaConsulta(conexao).GerarGetDocumentoPesquisaConsulta(pConfiguracao,
                                                                                                                                                  pGrupo,
                                                                                                                                                  pEmpresa,
                                                                                                                                                  pCodigoPesquisa);
            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }

            try
            {
                // If sending throws, the request is still recorded with a null reply before Falha
                // is returned.
                retornoWS = TransmitirRetornarDocumentoPesquisa(pConfiguracao, documentoPesquisa);
            }
            catch (Exception ex)
            {
                //Tentar gravar o xml no servidor de messageria se tiver tido sucesso
                GravarXMLRetornarDocumentoPesquisa(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pCodigoPesquisa, documentoPesquisa, null, pCodigoUsuario);

                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }

            //Retornos do envio realizado com sucesso
            GravarXMLRetornarDocumentoPesquisa(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pCodigoPesquisa, documentoPesquisa, retornoWS, pCodigoUsuario);

            try
            {
                // Processing errors include a FormatException from decoding the Base64 content.
                // That also ends as Falha with just the message.
                return ProcessarRetornoRetornarDocumentoPesquisa(retornoWS);
            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }
        }

        /// <summary>
        /// Sends the document request as "getDocumentoPesquisaConsulta" and waits for it in the
        /// same spinning way as the other Transmitir methods.
        /// </summary>
        public Raster.retornoWSRaster TransmitirRetornarDocumentoPesquisa(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Raster.GetDocumentoPesquisaConsulta pDocumentoPesquisaConsulta)
        {
            var resultado = WebServiceRasterEnviar(pDocumentoPesquisaConsulta, "getDocumentoPesquisaConsulta", pConfiguracao.LoginWS.URL);
            while (!resultado.IsCompleted) { }

            return resultado.Result;
        }

        /// <summary>
        /// Deserializes into retDocumentoPesquisaConsulta rather than the search reply type. On
        /// success it may also fill ConteudoArquivo.
        /// </summary>
        private RetornoWSDocumento ProcessarRetornoRetornarDocumentoPesquisa(Raster.retornoWSRaster pRetornoWS)
        {
            RetornoWSDocumento retorno = new RetornoWSDocumento();

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.SolriRa.Raster.retDocumentoPesquisaConsulta objeto = Types.SolriRa.Raster.retDocumentoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);

                if (objeto.CodErro == 0)
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Solicitação obtida com sucesso!";

                    // Gerou is compared case-sensitively with "S". Any other value, including "s"
                    // or null, counts as no document, yet the result stays Sucesso and only gets
                    // an extra line appended.
                    if (objeto.Gerou == "S")
                    {
                        // With Gerou "S" but empty or null Conteudo, the result is still Sucesso
                        // and ConteudoArquivo is not set here. Content that is not valid Base64
                        // throws to the caller.
                        if (!String.IsNullOrEmpty(objeto.Conteudo))
                        {
                            retorno.ConteudoArquivo = Convert.FromBase64String(objeto.Conteudo);
                        }
                    }
                    else
                    {
                        retorno.Mensagem += Environment.NewLine + "Pesquisa não gerou PDF.";
                    }
                }
                else
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Solicitação rejeitada pela gerenciadora de risco: " + objeto.MsgErro;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Records the document exchange. Unlike the search recorders, it picks one of three
        /// database tables by which key is non-zero and never stores a Raster code.
        /// </summary>
        private void GravarXMLRetornarDocumentoPesquisa(Types.SolriRa.Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, Int64 pSequenciaGerenciamentoRisco, Int64 pIdPreGerenciamentoRisco, String pComplemento, Types.SolriRa.Raster.GetDocumentoPesquisaConsulta pDocumentoPesquisaConsulta, Raster.retornoWSRaster pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlDocumentoPesquisa = null;
                XmlDocument xmlDocumentoPesquisaRetorno = null;
                String msgRetorno = null;

                // As in the other recorders, each conversion swallows its own failure and leaves
                // that document null or empty.
                if (pDocumentoPesquisaConsulta != null)
                {
                    try
                    {
                        xmlDocumentoPesquisa = Util.Helpers.Serializacao.Serialize(pDocumentoPesquisaConsulta);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentoPesquisaRetorno = new XmlDocument();
                        xmlDocumentoPesquisaRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        Types.SolriRa.Raster.retDocumentoPesquisaConsulta objeto = Types.SolriRa.Raster.retDocumentoPesquisaConsulta.Deserialize(pRetornoWS.xmlRetorno);
                        // No code is read from this reply type, so only the CodErro and MsgErro
                        // text reaches the database.
                        msgRetorno += String.Format("CodErro: {0}, MsgErro: {1}", objeto.CodErro.ToString(), objeto.MsgErro);
                    }
                    catch { }
                }

                String complemento = "";
                // The keys are tried in order: a non-zero sequence wins, then a non-zero
                // pre-registration id, then group and company. For example, sequence 0 and id 57
                // with code "X" go to SaveXmlBDPreGR with key "57_X".
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // For example, sequence 900 with code "X" gives "900_X". This key has no time
                    // part.
                    complemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.RetornarDocumentoPesquisa, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, msgRetorno);
                }
                else if (pIdPreGerenciamentoRisco != 0)
                {
                    complemento = pIdPreGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.RetornarDocumentoPesquisa, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, msgRetorno);
                }
                else
                {
                    // Only this fallback key carries the time of day, in the same layout as the
                    // search recorders.
                    complemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_4_" + pComplemento + "_" + System.DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, 4, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.RetornarDocumentoPesquisa, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, msgRetorno, pCodigoUsuario, null);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);
                // Files from this flow use the name "SolicitacaoPesquisaConsulta", distinct from
                // "SetSolicitacaoPesquisaConsulta" used by the searches.
                SaveXml("SolicitacaoPesquisaConsulta", complemento, xmlDocumentoPesquisa, xmlDocumentoPesquisaRetorno);
            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erro);
            }
        }
        #endregion

        /// <summary>
        /// Fetches one named table as XML and passes a successful reply to
        /// ProcessarRetornoGetTabela. It builds the request here instead of through a BLL builder,
        /// and uses a single try for everything.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ImportarTabela(Types.SolriRa.Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa, String pNomeTabela)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();

            try
            {
                Types.SolriRa.Raster.GetTabela getTabela = new DrateVio.Virtual.Types.SolriRa.Raster.GetTabela();
                // Only Ambiente.Producao maps to "Producao". Every other value is sent as
                // "Homologacao".
                getTabela.Ambiente = pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao ? "Producao" : "Homologacao";
                getTabela.Login = pConfiguracao.LoginWS.Usuario;
                getTabela.Senha = pConfiguracao.LoginWS.Senha;
                getTabela.TipoRetorno = "XML";
                getTabela.NomeTabela = pNomeTabela;

                var resultado = WebServiceRasterEnviar(getTabela, "getTabela", pConfiguracao.LoginWS.URL);
                // Waits for completion in the same spinning way as the Transmitir methods before
                // Result is read.
                while (!resultado.IsCompleted) { }

                // The erro flag decides the path. On success, the whole result object, the group
                // and company, and the table name go to the processor, whose return value is
                // returned directly.
                if (!resultado.Result.erro)
                {
                    return ProcessarRetornoGetTabela(pConfiguracao, pGrupo, pEmpresa, pNomeTabela, resultado.Result);
                }
                else
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    // On a transport error the service's own message is returned unchanged.
                    retorno.Mensagem = resultado.Result.mensagem;
                }
            }
            catch (Exception ex)
            {
                // Any exception in this method, including one raised by ProcessarRetornoGetTabela,
                // becomes Falha with the bare message. Nothing is logged here, unlike the other
                // entry points.
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Fetches routes in the same three guarded stages as the searches. It records no XML, so
        /// nothing from this exchange is stored by this class.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ImportarRota(Types.SolriRa.Configuracao pConfiguracao, Int32 pGrupo, Int32 pEmpresa)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();
            Raster.retornoWSRaster retornoWS = null;

            DrateVio.Virtual.Types.SolriRa.Raster.GetRotas getRotas = null;

            try
            {
                // The builder gets the group, company, the literal 4 and three nulls. Any failure
                // stops before sending.
                getRotas = new DrateVio.Virtual.BLL.SolriRa.Raster.GetRotas(conexao).GerarGetRotas(pConfiguracao,
                                                                                              pGrupo,
                                                                                              pEmpresa,
                                                                                              4,
                                                                                              null,
                                                                                              null,
                                                                                              null);
            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }

            try
            {
                // A send failure is only logged and returned as Falha. There is no recording step
                // on this path.
                retornoWS = TransmitirGetRotas(pConfiguracao, getRotas);
            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }

            try
            {
                // Whatever ProcessarRetornoGetRotas returns is passed straight back. Its
                // exceptions become Falha with the bare message.
                return ProcessarRetornoGetRotas(pConfiguracao, pGrupo, pEmpresa, retornoWS);
            }
            catch (Exception ex)
            {
                String msgErro = ex.Message == null ? "" : ex.Message.ToString();
                String innerErro = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackErro = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                String erro = String.Format("{0}", msgErro);

                String erroLog = String.Format("Message: {0}," + Environment.NewLine
                   + " InnerException: {1}," + Environment.NewLine
                   + " StackTrace: {2}", msgErro, innerErro, stackErro);

                LogProvider.LogAtual.AddMensagem(erroLog);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = erro;
                return retorno;
            }
        }

        /// <summary>
        /// Private, unlike the other Transmitir methods. It sends the operation name "GetRotas"
        /// exactly as written and waits for completion the same way.
        /// </summary>
        private Raster.retornoWSRaster TransmitirGetRotas(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Raster.GetRotas pGetRotas)
        {
            var resultado = WebServiceRasterEnviar(pGetRotas, "GetRotas", pConfiguracao.LoginWS.URL);
            while (!resultado.IsCompleted) { }

            return resultado.Result;
        }
    }
}
