/*
 * Queries a driver against a remote web service and registers the driver when the query does not
 * succeed, and starts the same query-then-register flow for an owner. Each stage builds a request
 * object through a BLL builder and sends it through WebServiceRasterEnviar, blocking until the
 * send completes. The GravarXML helpers then record the request and the reply, and the
 * ProcessarRetorno methods map the service reply onto a RetornoWSMotorista. The public query and
 * register methods log every exception with its message, inner exception and stack trace, and
 * return it as a Falha result instead of letting it reach the caller, so callers read the outcome
 * from SituacaoEnvio. Registration attachments are downloaded by id from a file service whose base
 * URL is the URLwsImpressao of the Aboutjetclass record selected with 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {

        /// <summary>
        /// Any Falha from the query starts a registration attempt. That includes a failed build or
        /// transmission of the query, not only a rejection by the service, so a network error on
        /// the query leads straight to a registration. When the query succeeds, its own message and
        /// fields are discarded and a fresh result is returned.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista ConsultarCadastrarMotorista(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista lReturnWS = new DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista();
            bool lEnviarCadastro = false;

            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista lReturnWSConsultarMotorista = ConsultarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, pCodigoUsuario);

            if (lReturnWSConsultarMotorista.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha)
            {
                lEnviarCadastro = true;
            }

            if (lEnviarCadastro)
                return CadastrarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, pCodigoUsuario);

            // Reached only when the query did not report Falha; the message is a fixed text, not
            // one taken from the service.
            lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
            lReturnWS.Mensagem = "Arquivo enviado com sucesso!";
            return lReturnWS;
        }

        /// <summary>
        /// Runs four guarded stages in order: collect attachments, build the SetMotorista request,
        /// transmit it, and interpret the reply. An exception in any stage is logged and returned
        /// as Falha carrying the exception message, so a later stage runs only after the earlier
        /// ones succeed. The exchange is recorded after transmission on both the success path and
        /// the transmit-failure path, but not when collecting or building fails.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista CadastrarMotorista(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista lReturnWS = new DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista();
            Raster.retornoWSRaster mRetornoWS = null;
            DrateVio.Virtual.Types.SolriRa.Raster.SetMotorista mCadastroMotorista = null;
            // Stays null unless at least one attachment passes every filter; in that case
            // GerarSetMotorista receives null rather than an empty list.
            List<DrateVio.Virtual.Types.SolriRa.Raster.Documentos> mDocumentos = null;
            try
            {
                // Setting 1 sends every attachment with an allowed extension. Setting 3 also
                // limits them to the types configured for the account. Any other value skips
                // attachments entirely.
                if (pConfiguracao.EnviarAnexosCadastroMotoristaVeiculo == 1 || pConfiguracao.EnviarAnexosCadastroMotoristaVeiculo == 3)
                {
                    List<DrateVio.Virtual.Types.GerenciadoraRisco_ConfiguracaoEnvioAnexos> mTiposAnexosQueDevemSerEnviados = new List<DrateVio.Virtual.Types.GerenciadoraRisco_ConfiguracaoEnvioAnexos>();
                    if (pConfiguracao.EnviarAnexosCadastroMotoristaVeiculo == 3)
                    {
                        // An empty result from this lookup behaves like setting 1, because the
                        // filter below lets every file through when the list is null or empty.
                        mTiposAnexosQueDevemSerEnviados = new DrateVio.Virtual.BLL.GerenciadoraRisco_ConfiguracaoEnvioAnexos().SelectByContaGerenciadoraRisco(pConfiguracao.IdContaGerenciadoraRisco);
                    }

                    // Files are looked up under the "CADASTRO" category, keyed by the driver
                    // identifier; a file without an extension is skipped without any log.
                    foreach (var lArquivo in new DrateVio.Virtual.BLL.Arquivo.ArquivoBinario().Select("CADASTRO", pMotorista))
                    {
                        if (!String.IsNullOrEmpty(lArquivo.Extensao))
                        {
                            // The extension is upper-cased before the check, so "pdf" and "Pdf"
                            // both pass, while an extension outside the list is skipped without
                            // any log.
                            if (new string[] { "PDF", "XLSX", "XLS", "DOC", "DOCX", "PNG", "JPEG", "JPG" }.Contains(lArquivo.Extensao.ToUpper()))
                            {
                                // Example: with configured types {2, 5}, a file of TipoArquivo 5
                                // is kept and one of TipoArquivo 7 is dropped; with no configured
                                // types, both are kept.
                                if ((mTiposAnexosQueDevemSerEnviados == null || mTiposAnexosQueDevemSerEnviados.Count() <= 0) || mTiposAnexosQueDevemSerEnviados.Where(x => x.iDTipoArquivobinario == lArquivo.TipoArquivo).FirstOrDefault() != null)
                                {
                                    if (mDocumentos == null)
                                    {
                                        mDocumentos = new List<DrateVio.Virtual.Types.SolriRa.Raster.Documentos>();
                                    }

                                    DrateVio.Virtual.Types.SolriRa.Raster.Documentos lDocumentos = new DrateVio.Virtual.Types.SolriRa.Raster.Documentos();
                                    // Observacao is used as the description, falling back to the
                                    // file name when Observacao is null or empty.
                                    lDocumentos.Descricao = (!String.IsNullOrEmpty(lArquivo.Observacao) ? lArquivo.Observacao : lArquivo.NomeArquivo);
                                    lDocumentos.Extensao = lArquivo.Extensao.ToUpper();

                                    //Buscando o arquivo (Anexo).
                                    byte[] lArquivoBinario = null;
                                    string lUrlIxlaNorWS = "";

                                    // The base URL is read again for each attachment that passes
                                    // the filters. A missing URL therefore aborts only when the
                                    // first such file is reached, and with no qualifying file the
                                    // URL is never checked.
                                    DrateVio.Virtual.Types.Aboutjetclass lAboutjetclass = new DrateVio.Virtual.BLL.Aboutjetclass().Select(1);

                                    if (String.IsNullOrEmpty(lAboutjetclass.URLwsImpressao))
                                        throw new Exception("Processo Abortado! Não foi possível obter a url do IxlaNorWS.");

                                    // The empty case is excluded by the check above, so Length - 1
                                    // is at least zero. A base B with or without a trailing slash
                                    // and file id 42 both yield
                                    // B/Arquivo.svc/GetArquivoBinario/42.
                                    if (lAboutjetclass.URLwsImpressao.Substring(lAboutjetclass.URLwsImpressao.Length - 1, 1) != "/")
                                    {
                                        lUrlIxlaNorWS = lAboutjetclass.URLwsImpressao + "/";
                                    }
                                    else
                                    {
                                        lUrlIxlaNorWS = lAboutjetclass.URLwsImpressao;
                                    }
                                    lUrlIxlaNorWS = (lUrlIxlaNorWS + ("Arquivo.svc/GetArquivoBinario/" + lArquivo.id));

                                    try
                                    {
                                        // The using block disposes the response after its stream
                                        // has been read fully into the byte array.
                                        using (var lResponse = System.Net.WebRequest.Create(lUrlIxlaNorWS).GetResponse())
                                        {
                                            lArquivoBinario = DrateVio.Virtual.Util.Arquivo.StreamToByteArray(lResponse.GetResponseStream());
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The detailed log entry keeps the request URL, while the
                                        // rethrown exception carries only the file id; the outer
                                        // catch turns that message into the Falha result.
                                        string lMensagem = ex.Message == null ? "" : ex.Message.ToString();
                                        string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                                        string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                                        String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}," + Environment.NewLine + " UrlIxlaNorWS: {3}", lMensagem, lInnerException, lStackTrace, lUrlIxlaNorWS);
                                        DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                                        throw new Exception(String.Format("Processo Abortado! Ocorreu um erro ao buscar o arquivo binário de id {0}.", lArquivo.id));
                                    }

                                    // The file contents travel as Base64 text inside the request.
                                    lDocumentos.Documento = Convert.ToBase64String(lArquivoBinario);
                                    mDocumentos.Add(lDocumentos);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while collecting attachments, a failed download included, abandons
                // the registration before a request is built or sent.
                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageReturn = String.Format("{0}", lMessage);
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                // Only the top-level exception message reaches the caller; the inner exception and
                // the stack trace go to the log alone.
                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = lMessageReturn;
                return lReturnWS;
            }

            try
            {
                // The builder receives the collected documents, which may be null, and the conexao
                // member that the builder in ConsultarMotorista also receives.
                mCadastroMotorista = new DrateVio.Virtual.BLL.SolriRa.Raster.SetMotorista(conexao).GerarSetMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista, mDocumentos);
            }
            catch (Exception ex)
            {
                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageReturn = String.Format("{0}", lMessage);
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = lMessageReturn;
                return lReturnWS;
            }

            ////envia para a raster
            try
            {
                // Blocks until the service call completes; an exception raised while reading the
                // result lands in the catch below.
                mRetornoWS = TransmitirCadastroMotorista(pConfiguracao, mCadastroMotorista);
            }
            catch (Exception ex)
            {
                // The built request is passed with a null reply. GravarXMLMotorista catches and
                // logs its own exceptions, so this call cannot stop the Falha return below.
                GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, mCadastroMotorista, null, pCodigoUsuario);

                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageReturn = String.Format("{0}", lMessage);
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = lMessageReturn;
                return lReturnWS;
            }

            // Recording happens before the reply is interpreted, so the exchange is stored even
            // when the reply then fails to deserialize.
            GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, mCadastroMotorista, mRetornoWS, pCodigoUsuario);

            try
            {
                // An unexpected reply that fails to deserialize throws here and is returned as
                // Falha carrying the parser's message.
                return ProcessarRetornoCadastrarMotorista(mRetornoWS);
            }
            catch (Exception ex)
            {
                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageReturn = String.Format("{0}", lMessage);
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = lMessageReturn;
                return lReturnWS;
            }
        }

        /// <summary>
        /// Follows the same build, transmit and interpret sequence as CadastrarMotorista, without
        /// attachments. A failed build or transmission returns Falha without recording anything.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista ConsultarMotorista(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista lReturnWS = new DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista();
            DrateVio.Virtual.Types.SolriRa.Raster.GetMotorista mConsultaMotorista = null;
            Raster.retornoWSRaster mRetornoWS = null;
            try
            {
                mConsultaMotorista = new DrateVio.Virtual.BLL.SolriRa.Raster.GetMotorista(conexao).GerarGetMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            }
            catch (Exception ex)
            {
                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageReturn = String.Format("{0}", lMessage);
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = lMessageReturn;
                return lReturnWS;
            }

            try
            {
                mRetornoWS = TransmitirConsultaMotorista(pConfiguracao, mConsultaMotorista);
            }
            catch (Exception ex)
            {
                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageReturn = String.Format("{0}", lMessage);
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = lMessageReturn;
                return lReturnWS;
            }

            // When both ids are nonzero the recorder runs twice, and both runs take the sequence
            // branch inside it. For example, sequence 10 and pre id 5 store two records under
            // "10_" plus the driver. With both ids zero nothing is recorded, whereas
            // CadastrarMotorista falls back to a group and company key.
            if (pSequenciaGerenciamentoRisco != 0)
                GravarXMLConsultaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, mConsultaMotorista, mRetornoWS, pCodigoUsuario);

            if (pIdPreGerenciamentoRisco != 0)
                GravarXMLConsultaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, mConsultaMotorista, mRetornoWS, pCodigoUsuario);

            try
            {
                // A Falha returned from here is what makes ConsultarCadastrarMotorista attempt a
                // registration.
                return ProcessarRetornoConsultarMotorista(mRetornoWS);
            }
            catch (Exception ex)
            {
                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageReturn = String.Format("{0}", lMessage);
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = lMessageReturn;
                return lReturnWS;
            }
        }

        /// <summary>
        /// Sends the GetMotorista request to the URL in the configuration's LoginWS settings. The
        /// empty loop keeps the calling thread busy spinning on IsCompleted and has no exit other
        /// than completion; Result is then read synchronously. Any exception from that read goes to
        /// the caller, which catches it.
        /// </summary>
        public Raster.retornoWSRaster TransmitirConsultaMotorista(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Raster.GetMotorista pConsultaMotorista)
        {
            var result = WebServiceRasterEnviar(pConsultaMotorista, "GetMotorista", pConfiguracao.LoginWS.URL);
            while (!result.IsCompleted)
            {
            }
            return result.Result;
        }

        /// <summary>
        /// Uses the same blocking pattern as TransmitirConsultaMotorista, with the "SetMotorista"
        /// operation name.
        /// </summary>
        public Raster.retornoWSRaster TransmitirCadastroMotorista(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Raster.SetMotorista pCadastroMotorista)
        {
            var result = WebServiceRasterEnviar(pCadastroMotorista, "SetMotorista", pConfiguracao.LoginWS.URL);
            while (!result.IsCompleted)
            {
            }
            return result.Result;
        }

        #region RetornoWS
        /// <summary>
        /// When the transport error flag is set, the result is Falha carrying the service's
        /// mensagem. Otherwise the XML reply is deserialized: CodErro 0 means Sucesso, and any
        /// other code becomes a rejection carrying MsgErro. EfetuarPesquisa is set to false on
        /// every path.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista ProcessarRetornoCadastrarMotorista(Raster.retornoWSRaster pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista lReturnWS = new DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista();
            lReturnWS.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // Deserialization is not guarded here; malformed xmlRetorno throws to the caller,
                // which converts the exception into Falha.
                DrateVio.Virtual.Types.SolriRa.Raster.retMotorista RetWSRetorno = Virtual.Types.SolriRa.Raster.retMotorista.Deserialize(pRetornoWS.xmlRetorno);
                if (RetWSRetorno.CodErro == 0)
                {
                    lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    lReturnWS.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    lReturnWS.Mensagem = "Rejeitado pela gerenciadora de risco: " + RetWSRetorno.MsgErro;
                }
            }
            return lReturnWS;
        }

        /// <summary>
        /// Applies the same mapping as ProcessarRetornoCadastrarMotorista to the query reply. For
        /// example, CodErro 3 with MsgErro "X" gives "Rejeitado pela gerenciadora de risco: X".
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista ProcessarRetornoConsultarMotorista(Raster.retornoWSRaster pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista lReturnWS = new DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista();
            lReturnWS.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                lReturnWS.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                DrateVio.Virtual.Types.SolriRa.Raster.retMotorista RetWSRetorno = Virtual.Types.SolriRa.Raster.retMotorista.Deserialize(pRetornoWS.xmlRetorno);
                if (RetWSRetorno.CodErro == 0)
                {
                    lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    lReturnWS.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    lReturnWS.Mensagem = "Rejeitado pela gerenciadora de risco: " + RetWSRetorno.MsgErro;
                }
            }
            return lReturnWS;
        }
        #endregion

        #region "Métodos Auxiliares"
        /// <summary>
        /// Stores a registration exchange as a database record, with the table chosen by which id
        /// is set, and as XML files through SaveXml. The XML documents for the files are built
        /// best-effort: a serialization or parse failure leaves that document unset instead of
        /// aborting. The database calls read xmlEnvio and xmlRetorno from pRetornoWS directly. With
        /// a null reply the exception raised there is only logged by the outer catch, and SaveXml
        /// is not reached.
        /// </summary>
        private void GravarXMLMotorista(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pComplemento, DrateVio.Virtual.Types.SolriRa.Raster.SetMotorista pCadastroMotorista, Raster.retornoWSRaster pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                System.Xml.XmlDocument lXMLEnvio = null;
                System.Xml.XmlDocument lXMLRetorno = null;
                String lInformacoesRetorno = null;

                if (pCadastroMotorista != null)
                {
                    // The file copy of the request is the locally serialized object, while the
                    // database copy uses the xmlEnvio text carried by the reply.
                    try { lXMLEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pCadastroMotorista); }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        lXMLRetorno = new System.Xml.XmlDocument();
                        // The document is created before LoadXml, so when the text is null or
                        // malformed the empty catch leaves an empty document rather than null.
                        lXMLRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        DrateVio.Virtual.Types.SolriRa.Raster.retMotorista lRetMotorista = DrateVio.Virtual.Types.SolriRa.Raster.retMotorista.Deserialize(pRetornoWS.xmlRetorno);
                        // lInformacoesRetorno starts null, and += with a string yields just that
                        // string, for example "CodErro: 0, MsgErro: " when MsgErro is null. It
                        // stays null if deserialization fails.
                        lInformacoesRetorno += String.Format("CodErro: {0}, MsgErro: {1}", lRetMotorista.CodErro.ToString(), lRetMotorista.MsgErro);
                    }
                    catch
                    {
                    }
                }

                String lFileName = "";
                // The sequence id takes precedence over the pre-management id; only when both are
                // zero is the group, company and manager key used.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    lFileName = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.EnvioMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, lInformacoesRetorno);
                }
                else if (pIdPreGerenciamentoRisco != 0)
                {
                    lFileName = pIdPreGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.EnvioMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, lInformacoesRetorno);
                }
                else
                {
                    // The time of day is appended. Example: group 1, company 2, manager 3 and
                    // driver "X" at 14:05:09 give "1_2_3_X_140509", so two calls in the same
                    // second share a name.
                    lFileName = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.EnvioMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, lInformacoesRetorno, pCodigoUsuario);
                }

                // The success message is logged before SaveXml runs, so it appears even if writing
                // the files then fails; a failed database save skips both.
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Sucesso);
                SaveXml("CadastrarMotorista", lFileName, lXMLEnvio, lXMLRetorno);
            }
            catch (Exception ex)
            {
                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Records query exchanges with the same best-effort document building and the same id
        /// precedence as GravarXMLMotorista. The database record is tagged EnvioMotorista, the same
        /// operation as registration, and the files go under "GetMotorista".
        /// </summary>
        private void GravarXMLConsultaMotorista(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pComplemento, DrateVio.Virtual.Types.SolriRa.Raster.GetMotorista pConsultaMotorista, Raster.retornoWSRaster pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                System.Xml.XmlDocument lXMLEnvio = null;
                System.Xml.XmlDocument lXMLRetorno = null;
                String lInformacoesRetorno = null;

                if (pConsultaMotorista != null)
                {
                    try { lXMLEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pConsultaMotorista); }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        lXMLRetorno = new System.Xml.XmlDocument();
                        lXMLRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        DrateVio.Virtual.Types.SolriRa.Raster.retMotorista lRetMotorista = DrateVio.Virtual.Types.SolriRa.Raster.retMotorista.Deserialize(pRetornoWS.xmlRetorno);
                        lInformacoesRetorno += String.Format("CodErro: {0}, MsgErro: {1}", lRetMotorista.CodErro.ToString(), lRetMotorista.MsgErro);
                    }
                    catch
                    {
                    }
                }

                String lFileName = "";

                if (pSequenciaGerenciamentoRisco != 0)
                {
                    lFileName = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.EnvioMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, lInformacoesRetorno);
                }
                else if (pIdPreGerenciamentoRisco != 0)
                {
                    lFileName = pIdPreGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.EnvioMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, lInformacoesRetorno);
                }
                else
                {
                    lFileName = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.EnvioMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, lInformacoesRetorno, pCodigoUsuario);
                }

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Sucesso);
                SaveXml("GetMotorista", lFileName, lXMLEnvio, lXMLRetorno);
            }
            catch (Exception ex)
            {
                string lMessage = ex.Message == null ? "" : ex.Message.ToString();
                string lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lMessageToLogs = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", lMessage, lInnerException, lStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lMessageToLogs, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }
        #endregion
    }

    //Proprietário.
    public partial class Raster
    {
        /// <summary>
        /// Owner counterpart of ConsultarCadastrarMotorista: a Falha from the query leads to
        /// CadastrarProprietario, and any other result yields a fixed Sucesso result.
        /// pIdPreGerenciamentoRisco is not passed to the query; only the registration receives it.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSProprietario ConsultarCadastrarProprietario(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pProprietario, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSProprietario lReturnWS = new DrateVio.Virtual.Types.SolriRa.RetornoWSProprietario();

            bool lEnviarCadastro = false;

            DrateVio.Virtual.Types.SolriRa.RetornoWSProprietario lReturnWSConsultarProprietario = ConsultarProprietario(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pProprietario, pCodigoUsuario);

            if (lReturnWSConsultarProprietario.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha)
            {
                lEnviarCadastro = true;
            }

            if (lEnviarCadastro)
                return CadastrarProprietario(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pProprietario, pCodigoUsuario);

            lReturnWS.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
            lReturnWS.Mensagem = "Arquivo enviado com sucesso!";
            return lReturnWS;
        }
    }
}
