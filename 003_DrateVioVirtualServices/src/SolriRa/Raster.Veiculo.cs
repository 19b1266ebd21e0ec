/*
 * Registers or queries a vehicle at the risk-management webservice, using the traction payloads
 * (SetVeiculo, GetVeiculo) or the trailer payloads (SetCarreta, GetCarreta) as the stored Tracao
 * flag decides. CadastrarVeiculo runs its stages in a fixed order: collect attachments as base64
 * documents fetched over HTTP, build the payload from the database record, send it through
 * WebServiceRasterEnviar, record the sent and returned XML, then interpret the reply.
 * ConsultarVeiculo follows the same path but has no attachment stage. Each stage catches its own
 * exceptions, logs message, inner exception and stack trace, and returns a Falha result carrying
 * only the message, so later stages do not run. The conexao field is handed to every BLL helper
 * built here.
 */
using DrateVio.Virtual.Types.SolriRa.Raster;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.arquivo;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using System.Net;
using System.IO;


namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {
        /// <summary>
        /// Connection passed to each BLL helper these methods construct; this file reads it but
        /// never assigns it.
        /// </summary>
        PelvivioConnection conexao;

        /// <summary>
        /// Returns Falha with the raw exception message as soon as any stage throws, otherwise the
        /// result built by ProcessarRetornoCadastrarVeiculo. XML is recorded both after a
        /// successful send and when the send throws (then with a null reply).
        /// </summary>
        public RetornoWSVeiculo CadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            // Used only on the failure paths; on success ProcessarRetornoCadastrarVeiculo builds
            // and returns its own instance.
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            retornoWSRaster retornoWSRaster = null;

            // Exactly one of these two is filled, depending on tracao, and the other stays null;
            // GravarXMLVeiculo relies on that to pick which payload to serialize and which reply
            // type to read.
            SetVeiculo SetVeiculo = null;
            SetCarreta SetCarreta = null;

            // Replaced only once the database lookup succeeds; if that stage fails the method
            // returns before the default is ever used.
            bool tracao = true;

            // Stays null when attachments are disabled or no file qualifies, and the null itself
            // (not an empty list) is handed to the payload builders.
            List<Documentos> documentos = null;

            //Essa parte do código serve para buscar os aquivos que anexei da pagina dos veiculos, e converter em um base 64 é importante ressaltar que ela procura um por um
            #region "Consultar Anexos Conta"
            try
            {
                // Attachments are gathered only for settings 1 and 3: with 1 every file with an
                // accepted extension is sent, with 3 the files are also filtered by the file types
                // configured for the risk-manager account.
                if (pConfiguracao.EnviarAnexosCadastroMotoristaVeiculo == 1 || pConfiguracao.EnviarAnexosCadastroMotoristaVeiculo == 3)
                {
                    // Starts empty so that, for setting 1, the Count > 0 check below is false and
                    // no file is filtered out by type.
                    List<Types.GerenciadoraRisco_ConfiguracaoEnvioAnexos> configuracaoEnvioAnexos = new List<Types.GerenciadoraRisco_ConfiguracaoEnvioAnexos>();

                    if (pConfiguracao.EnviarAnexosCadastroMotoristaVeiculo == 3)
                    {
                        // If this returns null or an empty list, the type filter is skipped and
                        // every accepted file goes out, just as with setting 1.
                        configuracaoEnvioAnexos = new BLL.GerenciadoraRisco_ConfiguracaoEnvioAnexos().SelectByContaGerenciadoraRisco(pConfiguracao.IdContaGerenciadoraRisco);
                    }

                    // Each file is handled in turn, and each one costs its own configuration read
                    // and HTTP download below.
                    foreach (Types.arquivo.ArquivoBinario arquivo in new BLL.Arquivo.ArquivoBinario().Select("VEICULO", pVeiculo))
                    {
                        // Files without an extension are skipped without any message.
                        if (!String.IsNullOrEmpty(arquivo.Extensao))
                        {
                            // The match ignores case because of ToUpper: "pdf" or "Jpg" is
                            // accepted, while "txt" or "TIFF" is skipped.
                            if (new List<string> { "PDF", "XLSX", "XLS", "DOC", "DOCX", "PNG", "JPEG", "JPG" }.Contains(arquivo.Extensao.ToUpper()))
                            {
                                if (configuracaoEnvioAnexos != null)
                                {
                                    if (configuracaoEnvioAnexos.Count > 0)
                                    {
                                        // With a non-empty configuration, a file is dropped when
                                        // its TipoArquivo matches no configured
                                        // iDTipoArquivobinario; for example, configured types 2
                                        // and 5 reject a file of type 3.
                                        if (configuracaoEnvioAnexos.Where(x => x.iDTipoArquivobinario == arquivo.TipoArquivo).FirstOrDefault() == null)
                                        {
                                            continue;
                                        }
                                    }
                                }

                                // Created lazily on the first accepted file, so when no file is
                                // accepted documentos stays null.
                                if (documentos == null)
                                {
                                    documentos = new List<Documentos>();
                                }

                                Documentos documento = new Documentos();
                                // Falls back to the file name when Observacao is null or empty.
                                documento.Descricao = !String.IsNullOrEmpty(arquivo.Observacao) ? arquivo.Observacao : arquivo.NomeArquivo;

                                // Stored in the same upper-case form that was checked against the
                                // extension list.
                                documento.Extensao = arquivo.Extensao.ToUpper();

                                #region "Conversão"
                                byte[] streamBytesArquivo = null;
                                string urlIxlaNorWS = "";

                                // The service address is read again for every accepted file. A
                                // missing URL throws outside the inner try, so the outer catch
                                // turns it into a Falha return and the whole registration stops.
                                Types.Aboutjetclass infoAboutJet = new BLL.Aboutjetclass().Select(1);
                                if (String.IsNullOrEmpty(infoAboutJet.URLwsImpressao))
                                { throw new Exception("Processo Abortado! Não foi possível obter a url do IxlaNorWS."); }

                                // Adds a trailing slash only when one is missing, so a base ending
                                // in "ws" becomes "ws/" and one ending in "ws/" is kept as is.
                                // Length - 1 is safe here because the empty case has already
                                // thrown.
                                if (infoAboutJet.URLwsImpressao.Substring(infoAboutJet.URLwsImpressao.Length - 1, 1) != "/")
                                { urlIxlaNorWS = infoAboutJet.URLwsImpressao + "/"; }
                                else
                                { urlIxlaNorWS = infoAboutJet.URLwsImpressao; }

                                // For file id 42 the path ends in
                                // "Arquivo.svc/GetArquivoBinario/42".
                                urlIxlaNorWS += "Arquivo.svc/GetArquivoBinario/" + arquivo.id;

                                try
                                {
                                    // A plain synchronous GET; the using block disposes the
                                    // response after the body has been read.
                                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlIxlaNorWS);
                                    using (WebResponse response = request.GetResponse())
                                    {
                                        // The whole file body is held in memory as a byte array
                                        // before encoding.
                                        streamBytesArquivo = DrateVio.Virtual.Util.Arquivo.StreamToByteArray(response.GetResponseStream());
                                    }
                                }
                                catch (Exception exException)
                                {
                                    // The log entry gets the full details plus the URL, while the
                                    // exception thrown below carries only the file id. The outer
                                    // catch then copies that short text into retorno.Mensagem.
                                    string strMensagemException = exException.Message == null ? "" : exException.Message.ToString();
                                    string strInnerException = exException.InnerException == null ? "" : exException.InnerException.ToString();
                                    string strStackTrace = exException.StackTrace == null ? "" : exException.StackTrace.ToString();
                                    String sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}," + Environment.NewLine + " UrlIxlaNorWS: {3}", strMensagemException, strInnerException, strStackTrace, urlIxlaNorWS);
                                    LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
                                    throw new Exception(String.Format("Processo Abortado! Ocorreu um erro ao buscar o arquivo binário de id {0}.", arquivo.id));
                                }
                                #endregion

                                // Base64 text roughly four thirds the size of the file, stored
                                // inline in the document sent to the webservice.
                                documento.Documento = Convert.ToBase64String(streamBytesArquivo);

                                documentos.Add(documento);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The caller gets only the message (sbM is the same string); inner exception and
                // stack trace go only to the log. This same pattern repeats in every catch block
                // below.
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();             
                string sbM = String.Format("{0}", strMensagemException);
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = sbM;
                return retorno;
            }
            #endregion

            //gerando o SetVeiculo caso tenha tracao, e o SetCarreta para reboque
            #region "Gerar Parâmetro de Envio"
            try
            {
                //Aqui esta consultando no banco os dados do veiculo
                GerenciamentoRiscoSelectVeiculoRetorno veiculo = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);

                // The lookup's own error flag is turned into an exception, so database-reported
                // failures take the same catch path and their Mensagem becomes the returned text.
                if (veiculo.Erro)
                {
                    throw new Exception(veiculo.Mensagem);
                }

                // Chamar a consulta e inclusão do proprietario
                if (!String.IsNullOrEmpty(veiculo.NumeroCPFprop))
                {
                    //Aqui ele irar consultar se o proprietario ja esta cadastrado e se não estiver ele faz o cadastro do mesmo
                    ConsultarCadastrarProprietario(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, veiculo.NumeroCPFprop, pCodigoUsuario);
                }

                // Only the value 1 means traction; 0, 2 or any other value builds a trailer
                // payload. This line runs after the owner step above, so any exception thrown by
                // ConsultarCadastrarProprietario lands in the catch below and ends the method
                // before a payload is built.
                tracao = (veiculo.Tracao == 1 ? true : false);

                //Verifica se esta cadianstrando o veiculo for uma tração registra na classe de SetVeiculo caso reminque na classe de SetCarreta que esta no dieretorio de Raster
                if (tracao)
                {
                    // Receives the record already fetched and the possibly null document list, so
                    // attachments travel only with this payload.
                    SetVeiculo = new BLL.SolriRa.Raster.SetVeiculo(conexao).GerarSetVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo, veiculo, documentos);
                }
                else
                {
                    // Trailer counterpart; it receives the same record and document list.
                    SetCarreta = new BLL.SolriRa.Raster.SetCarreta(conexao).GerarSetCarreta(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo, veiculo, documentos);
                }
            }
            catch (Exception exception)
            {
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();
                string sbM = String.Format("{0}", strMensagemException);
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = sbM;
                return retorno;
            }
            #endregion

            //Chamar a transmissão Raster
            #region "Transmitir Informações por Webservice"
            try
            {
                // The method name string must match the payload object, because the payload is
                // passed as object with nothing here to tie the two together.
                if (tracao)
                {
                    retornoWSRaster = TransmitirCadastroVeiculo(pConfiguracao, "SetVeiculo", SetVeiculo);
                }
                else
                {
                    retornoWSRaster = TransmitirCadastroVeiculo(pConfiguracao, "SetCarreta", SetCarreta);
                }
            }
            catch (Exception exception)
            {
                //Aqui ele grava o xml enviado caso ele de uma exessão que seria um retorno do webservice
                GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pVeiculo, SetVeiculo, SetCarreta, null, pCodigoUsuario);
                // The recording call just above runs before the error is logged, with a null
                // reply. GravarXMLVeiculo then skips parsing the reply and stores null request and
                // reply texts through its ?. accesses.
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();
                string sbM = String.Format("{0}", strMensagemException);
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = sbM;
                return retorno;
            }
            #endregion

            #region "Gravar XML Gerado"
            // Runs outside any try, but GravarXMLVeiculo catches and logs its own errors, so a
            // failed recording does not stop the reply from being processed.
            GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pVeiculo, SetVeiculo, SetCarreta, retornoWSRaster, pCodigoUsuario);
            #endregion

            #region "Processar Retorno Webservice"
            try
            {
                // Deserialization errors thrown while reading the reply are caught below and
                // become a Falha result.
                return ProcessarRetornoCadastrarVeiculo(retornoWSRaster, tracao);

            }
            catch (Exception exception)
            {
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();
                string sbM = String.Format("{0}", strMensagemException);
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = sbM;
                return retorno;
            }
            #endregion
        }

        //Faz a consulta de Veiculos passando o caminha correto do webservice externo
        public RetornoWSVeiculo ConsultarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            // Reloads the vehicle record, builds GetVeiculo or GetCarreta, sends it, records it
            // and interprets the reply. It has no attachment or owner step, and unlike
            // registration a send that throws returns without recording any XML.
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();

            GetVeiculo getVeiculo = null;
            GetCarreta getCarreta = null;
            retornoWSRaster retornoWSRaster = null;

            // Only replaced after the lookup succeeds; on failure the method returns first.
            bool tracao = true;

            //Aqui faz novamente a consulta caso no cadastro esteja maricado tração ele consulta o GetVeiculo caso seja reboque ele ira consultar o GetCarreta
            #region "Gerar Parâmetro de Envio"
            try
            {
                // Same lookup as registration; the query builders below read vehicle data from
                // pVeiculo themselves rather than from this record.
                GerenciamentoRiscoSelectVeiculoRetorno veiculo = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);

                // A lookup error becomes an exception so its Mensagem is what the caller receives.
                if (veiculo.Erro)
                {
                    throw new Exception(veiculo.Mensagem);
                }

                // As in registration, only 1 selects the traction query; any other value queries
                // as a trailer.
                tracao = (veiculo.Tracao == 1 ? true : false);

                if (tracao)
                {
                    getVeiculo = new BLL.SolriRa.Raster.GetVeiculo(conexao).GerarGetVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
                }
                else
                {
                    getCarreta = new BLL.SolriRa.Raster.GetCarreta(conexao).GerarGetCarreta(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
                }
            }
            catch (Exception exception)
            {
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();
                string sbM = String.Format("{0}", strMensagemException);
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = sbM;
                return retorno;
            }
            #endregion

            #region "Transmitir Informações por Webservice"
            try
            {
                // Exactly one of getVeiculo or getCarreta is non-null here, matching the method
                // name sent.
                if (tracao)
                {
                    retornoWSRaster = TransmitirConsultarVeiculo(pConfiguracao, "GetVeiculo", getVeiculo);
                }
                else
                {
                    retornoWSRaster = TransmitirConsultarVeiculo(pConfiguracao, "GetCarreta", getCarreta);
                }
            }
            catch (Exception exception)
            {
                // A failed send returns right away, so this path records no XML.
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();
                string sbM = String.Format("{0}", strMensagemException);
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = sbM;
                return retorno;
            }
            #endregion

            #region "Gravar XML Gerado"
            // XML is recorded only when at least one of the two ids is non-zero. With both zero
            // nothing is written, so the group/company branch inside GravarXMLConsultaVeiculo is
            // not reached from this caller.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                GravarXMLConsultaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pVeiculo, getVeiculo, getCarreta, retornoWSRaster, pCodigoUsuario);
            }

            if (pIdPreGerenciamentoRisco != 0)
            {
                GravarXMLConsultaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pVeiculo, getVeiculo, getCarreta, retornoWSRaster, pCodigoUsuario);
            }
            #endregion

            #region "Processar Retorno Webservice"
            try
            {
                // Errors raised while reading the reply are turned into a Falha result below.
                return ProcessarRetornoConsultarVeiculo(retornoWSRaster, tracao);

            }
            catch (Exception exception)
            {
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();
                string sbM = String.Format("{0}", strMensagemException);
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = sbM;
                return retorno;
            }
            #endregion
        }

        /// <summary>
        /// Starts the asynchronous send and holds the calling thread until the task finishes, then
        /// hands back its result, so callers see a synchronous method.
        /// </summary>
        public retornoWSRaster TransmitirConsultarVeiculo(Configuracao pConfiguracao, string pNomeMetodo, object pConsultaVeiculo)
        {
            //Como estou usando ele de forma assincrono isso implica que tenho que utilizar task e aguardar essa task esperar ate ser completada e continuar
            System.Threading.Tasks.Task<retornoWSRaster> exMetodo = WebServiceRasterEnviar(pConsultaVeiculo, pNomeMetodo, pConfiguracao.LoginWS.URL);

            // An empty loop that polls IsCompleted on the current thread; it has no timeout or
            // exit of its own and ends only when the task finishes, whether it succeeded, failed
            // or was cancelled.
            do { } while (!exMetodo.IsCompleted);

            // On a faulted task Result throws an AggregateException wrapping the original error,
            // so the caller's catch logs that wrapper's message.
            return exMetodo.Result;
        }

        /// <summary>
        /// Same blocking pattern as the query send, used for the SetVeiculo and SetCarreta
        /// payloads.
        /// </summary>
        public retornoWSRaster TransmitirCadastroVeiculo(Configuracao pConfiguracao, string pNomeMetodo, object pCadastroVeiculo)
        {

            System.Threading.Tasks.Task<retornoWSRaster> exMetodo = WebServiceRasterEnviar(pCadastroVeiculo, pNomeMetodo, pConfiguracao.LoginWS.URL);

            do { } while (!exMetodo.IsCompleted);

            return exMetodo.Result;
        }

        #region "Processar Retorno"
        //Aqui ele reprocessa o retorno do webserivce caso ele tenha alguma rejeição
        private RetornoWSVeiculo ProcessarRetornoCadastrarVeiculo(retornoWSRaster pRetornoWS, bool pCavalo)
        {
            // EfetuarPesquisa is always false in this result. A transport error is checked first
            // and the reply XML is not parsed in that case.
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            retorno.EfetuarPesquisa = false;

            // Set by WebServiceRasterEnviar when the call itself failed, as opposed to a rejection
            // returned inside the reply.
            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // pCavalo is the tracao flag, so the reply is read with the same shape as the
                // payload that was sent.
                if (pCavalo)
                {
                    //Tanto no retorno que tem a sessão VEI/ERR = CodErro, e a sessão MSG/FRA=MsgErro
                    retVeiculo RetFrota = retVeiculo.Deserialize(pRetornoWS.xmlRetorno);

                    // Only code 0 counts as success; any other code is a rejection. For example,
                    // CodErro 7 with MsgErro "X" gives "Rejeitado pela gerenciadora de risco: X".
                    if (RetFrota.CodErro == 0)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + RetFrota.MsgErro;
                    }

                }
                else
                {
                    //Tanto no retorno que tem a sessão VEI/ERR = CodErro, e a sessão MSG/FRA=MsgErro
                    retCarreta RetFrota = retCarreta.Deserialize(pRetornoWS.xmlRetorno);

                    // Same rule for the trailer reply: 0 succeeds and any other code is a
                    // rejection with MsgErro appended.
                    if (RetFrota.CodErro == 0)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + RetFrota.MsgErro;
                    }

                }

            }

            return retorno;
        }

        private RetornoWSVeiculo ProcessarRetornoConsultarVeiculo(retornoWSRaster pRetornoWS, bool pCavalo)
        {
            // Uses the same rules and the same texts as registration, so a successful query also
            // reports "Arquivo enviado com sucesso!".
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            retorno.EfetuarPesquisa = false;

            // Transport failures are reported before any attempt to parse the reply.
            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                if (pCavalo)
                {
                    //Tanto no retorno que tem a sessão VEI/ERR = CodErro, e a sessão MSG/FRA=MsgErro
                    retVeiculo RetFrota = retVeiculo.Deserialize(pRetornoWS.xmlRetorno);

                    // CodErro 0 is success; any other value is reported with the service's
                    // MsgErro.
                    if (RetFrota.CodErro == 0)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + RetFrota.MsgErro;
                    }
                }
                else
                {
                    //Tanto no retorno que tem a sessão VEI/ERR = CodErro, e a sessão MSG/FRA=MsgErro
                    retCarreta RetFrota = retCarreta.Deserialize(pRetornoWS.xmlRetorno);

                    if (RetFrota.CodErro == 0)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + RetFrota.MsgErro;
                    }
                }

            }

            return retorno;
        }
        #endregion

        #region "Gravar informações"
        /// <summary>
        /// Serializes whichever payload is non-null (the vehicle first), sums up the reply as
        /// "CodErro: n, MsgErro: text", stores both through one of three save routines chosen by
        /// which id is non-zero, and writes a file. Every exception is logged here and never
        /// rethrown.
        /// </summary>
        private void GravarXMLVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pComplemento, SetVeiculo pCadastroVeiculo, SetCarreta pCadastroCarreta, retornoWSRaster pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlEnvio = null;
                // Stays null when there is no reply or it fails to deserialize. Since += treats
                // null as empty, a good reply gives just the formatted text, for example "CodErro:
                // 0, MsgErro: ".
                string strXmlRetorno = null;

                if (pCadastroVeiculo != null)
                {
                    try
                    {
                        // Serialization errors are swallowed, leaving xmlEnvio null for SaveXml.
                        xmlEnvio = Serializacao.Serialize(pCadastroVeiculo);
                    }
                    catch { }
                }
                else if (pCadastroCarreta != null)
                {
                    try
                    {
                        xmlEnvio = Serializacao.Serialize(pCadastroCarreta);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        XmlDocument xdImportado = new XmlDocument();
                        xdImportado.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }
                    try
                    {
                        // The reply shape follows the payload: trailer when SetCarreta was given,
                        // otherwise vehicle, which includes the case where both payloads are null.
                        if (pCadastroCarreta != null)
                        {
                            retCarreta RetFrota = retCarreta.Deserialize(pRetornoWS.xmlRetorno);
                            strXmlRetorno += string.Format("CodErro: {0}, MsgErro: {1}", RetFrota.CodErro.ToString(), RetFrota.MsgErro);
                        }
                        else
                        {
                            retVeiculo RetFrota = retVeiculo.Deserialize(pRetornoWS.xmlRetorno);
                            strXmlRetorno += string.Format("CodErro: {0}, MsgErro: {1}", RetFrota.CodErro.ToString(), RetFrota.MsgErro);
                        }
                    }
                    catch { }
                }

                string strArquivoGravado = "";
                // The sequence id takes precedence over the pre-GR id; the group/company branch is
                // used only when both are zero.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // Sequence 1234 with complement "V1" gives "1234_V1".
                    strArquivoGravado = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    // The ?. accesses pass null texts when there is no reply, as on the
                    // failed-send path.
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.GRIdentificador, pComplemento, pRetornoWS?.xmlEnvio, pRetornoWS?.xmlRetorno, strXmlRetorno);
                }
                else if (pIdPreGerenciamentoRisco != 0)
                {
                    strArquivoGravado = pIdPreGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, Types.SolriRa.Enums.Operacao.GRIdentificador, pComplemento, pRetornoWS?.xmlEnvio, pRetornoWS?.xmlRetorno, strXmlRetorno);
                }
                else
                {
                    // With grupo 1, empresa 2, gerenciadora 3 and complement "V1" at 14:05:09 the
                    // name is "1_2_3_V1_140509". Only this branch passes the user code to its save
                    // call.
                    strArquivoGravado = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao.GRIdentificador, pComplemento, pRetornoWS?.xmlEnvio, pRetornoWS?.xmlRetorno, strXmlRetorno, pCodigoUsuario);
                }
                
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);
                // The "SetVeiculo" label is used for trailer payloads as well.
                SaveXml("SetVeiculo", strArquivoGravado, xmlEnvio);

            }
            catch (Exception exception)
            {
                // The error is only logged, so the caller goes on to process the reply.
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Mirrors GravarXMLVeiculo for queries, but keeps the parsed reply document and writes it
        /// next to the request. The save calls read pRetornoWS directly, so it expects a non-null
        /// reply; ConsultarVeiculo calls it only after the send has returned.
        /// </summary>
        private void GravarXMLConsultaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pComplemento, GetVeiculo pConsultaVeiculo, GetCarreta pConsultaCarreta, retornoWSRaster pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlEnvio = null;
                XmlDocument xmlRetorno = null;
                string strXmlRetorno = null;

                if (pConsultaVeiculo != null)
                {
                    try
                    {
                        xmlEnvio = Serializacao.Serialize(pConsultaVeiculo);
                    }
                    catch { }
                }
                else if (pConsultaCarreta != null)
                {
                    try
                    {
                        xmlEnvio = Serializacao.Serialize(pConsultaCarreta);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        // Assigned before LoadXml, so unparsable reply text leaves an empty
                        // XmlDocument rather than null.
                        xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }
                    try
                    {
                        // The reply shape is chosen by which query payload exists, carreta first,
                        // otherwise the vehicle reply.
                        if (pConsultaCarreta != null)
                        {
                            retCarreta RetFrota = retCarreta.Deserialize(pRetornoWS.xmlRetorno);
                            strXmlRetorno += string.Format("CodErro: {0}, MsgErro: {1}", RetFrota.CodErro.ToString(), RetFrota.MsgErro);
                        }
                        else
                        {
                            retVeiculo RetFrota = retVeiculo.Deserialize(pRetornoWS.xmlRetorno);
                            strXmlRetorno += string.Format("CodErro: {0}, MsgErro: {1}", RetFrota.CodErro.ToString(), RetFrota.MsgErro);
                        }
                    }
                    catch { }
                }

                string strArquivoGravado = "";
                // Same precedence as registration: the sequence id, then the pre-GR id, then
                // group/company.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    strArquivoGravado = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.GRIdentificador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, strXmlRetorno);
                }
                else if (pIdPreGerenciamentoRisco != 0)
                {
                    strArquivoGravado = pIdPreGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBDPreGR(pIdPreGerenciamentoRisco, Types.SolriRa.Enums.Operacao.GRIdentificador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, strXmlRetorno);
                }
                else
                {
                    // The fallback name adds the time as HHmmss, so two queries within the same
                    // second share one name.
                    strArquivoGravado = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao.GRIdentificador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, strXmlRetorno, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);
                // Request and parsed reply are both written under the "GetVeiculo" label, for
                // trailer queries too.
                SaveXml("GetVeiculo", strArquivoGravado, xmlEnvio, xmlRetorno);

            }
            catch (Exception exception)
            {
                // Logged only, so ConsultarVeiculo still goes on to process the reply.
                string strMensagemException = exception.Message == null ? "" : exception.Message.ToString();
                string strInnerException = exception.InnerException == null ? "" : exception.InnerException.ToString();
                string strStackTrace = exception.StackTrace == null ? "" : exception.StackTrace.ToString();
                string sbMensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMensagemException, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(sbMensagem, TipoMensagemLog.Erro);
            }
        }
        #endregion
    }
}
