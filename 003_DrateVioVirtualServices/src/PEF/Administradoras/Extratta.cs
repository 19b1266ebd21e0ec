/*
 * Drives a remote JSON web service for freight contracts on behalf of one group and company. Each
 * public operation loads a contract, builds a request through a Versao1 builder, posts it via
 * TransmitirExtratta, and turns the reply into the RetornoWSDrateVio status it returns, using a
 * matching ProcessarRetorno method. Exchanges are saved to disk by SaveXml, and most are also
 * recorded through the BLL. The Configuracao field is shared: BaixarViagem, CancelarViagem,
 * IntegrarViagem and LiquidarParcela load it, while the other operations read whatever an earlier
 * call left there. IntegrarViagem runs the branch, client, owner, card, vehicle and driver
 * registrations before posting the trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

using DrateVio.Virtual;
using DrateVio.Virtual.OpenAccess;

using DrateVio.Virtual.Types;

using DrateVio.Virtual.BLL;

using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Extratta.Versao1;

using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public class Extratta : BaseObject
    {
        /// <summary>
        /// Connection handed to every BLL call and used for the error log. Only the constructor
        /// sets it.
        /// </summary>
        PelvivioConnection pelvivioConnection;

        /// <summary>
        /// Keys given to the constructor. They are used to load contracts and configuration and to
        /// write DRATEVIO return records, while most file records use the loaded contract's own
        /// Grupo and Empresa.
        /// </summary>
        int grupo;
        int empresa;

        Util.Structs.ProxySettings proxy;

        /// <summary>
        /// Settings of the contract last passed to CarregarConfiguracao, null until then. Versao
        /// picks the builder branch, Login.Senha goes into registration requests, and UrlWebService
        /// is the base of every post. The operations that do not load it hit a
        /// NullReferenceException inside their try when nothing loaded it earlier, and their catch
        /// reports FalhaProcessamento.
        /// </summary>
        Types.ConfiguracaoIntegracaoAdministradora Configuracao = null;

        #region SaveXml
        /// <summary>
        /// Writes the sent and received texts of one exchange to disk through FileSystemHelper,
        /// under the PEF service and partner folder. pContext names the sub-service and
        /// pComplementoNome completes the file name; that is the contract sequence at every call
        /// site but LiquidarParcela. Callers reach this only after the reply was processed without
        /// throwing, so failed HTTP calls are never saved here.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, string pJsonEnvio, string pJsonRetorno)
        {

            // The using block disposes the helper right after its single save.
            using (FileSystemHelper save = new FileSystemHelper())
            {

                save.DirectoryStyle = Util.Enums.DirectoryStyle.Default;
                save.ServiceName = "PEF";
                save.PartnerName = "Extratta";
                save.PartnerServiceName = pContext.ToString();
                save.SaveXml(pComplementoNome, pJsonEnvio, pJsonRetorno);
            }
        }
        #endregion

        /// <summary>
        /// Raw outcome of one POST. erro marks a non-success status or an exception, and mensagem
        /// holds the failure text. jsonEnvio is the body that was sent, and jsonRetorno is the
        /// reply body, which is filled only when the status was a success.
        /// </summary>
        public class retornoWSExtratta
        {
            public bool erro { get; set; }

            public string mensagem { get; set; }

            public string jsonEnvio { get; set; }

            public string jsonRetorno { get; set; }
        }

        /// <summary>
        /// Serialises pObjEnvio with JavaScriptSerializer and posts it to the base URL joined with
        /// pMetodo. The outcome is reported in a retornoWSExtratta instead of being thrown: a
        /// non-success status and any exception both set erro, and only a success status fills
        /// jsonRetorno.
        /// </summary>
        public async Task<retornoWSExtratta> WebServiceExtrattaEnviar(object pObjEnvio, string pMetodo, string pUrlWebService)
        {
            retornoWSExtratta retornoWS = new retornoWSExtratta();

            try
            {
                string cUrl;

                // Ensures exactly one slash before the method path. A base ending in /api with
                // Viagem/Integrar gives /api/Viagem/Integrar, and a base already ending in /api/
                // is not doubled.
                if (pUrlWebService.EndsWith("/"))
                    cUrl = pUrlWebService;
                else
                    cUrl = pUrlWebService + "/";


                cUrl += pMetodo;

                // Callers leave the request null when Versao is neither 1.00 nor 2.00.
                // JavaScriptSerializer turns null into the JSON literal null, and that text is
                // still posted.
                var json = new JavaScriptSerializer().Serialize(pObjEnvio);
                

                var content = new StringContent(json, Encoding.UTF8, "application/json");

                // A fresh client is made on each call. The 300000 ms timeout is five minutes; a
                // slower post ends in an exception that the catch below reports.
                HttpClient client = new HttpClient();
                client.Timeout = TimeSpan.FromMilliseconds(300000);

                // Reads the buffered StringContent back, so jsonEnvio holds exactly the text sent.
                // StringContent can be read more than once, so the post still carries the same
                // body.
                retornoWS.jsonEnvio = await content.ReadAsStringAsync();

                var result = await client.PostAsync(cUrl, content);

                if (!result.IsSuccessStatusCode)
                {
                    retornoWS.erro = true;
                    // The message embeds the request description rather than the response body.
                    // jsonRetorno stays null, so nothing of a failed reply's content is kept.
                    retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, result.RequestMessage);
                }
                else
                {
                    retornoWS.erro = false;
                    retornoWS.jsonRetorno = await result.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                // Each part is guarded against null and joined with line breaks in the order
                // Message, InnerException, StackTrace. The inner exception is rendered with
                // ToString, which already includes its own trace.
                string cMessageException = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerExceptionException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTraceException = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", cMessageException, cInnerExceptionException, cStackTraceException);
            }



            return retornoWS;
        }

        /// <summary>
        /// Synchronous bridge over WebServiceExtrattaEnviar, used by every operation. It spins in
        /// an empty loop until the task reports IsCompleted, then reads Result. The async method
        /// catches its own exceptions, so Result normally yields a filled retornoWSExtratta instead
        /// of throwing.
        /// </summary>
        private retornoWSExtratta TransmitirExtratta(object pObjEnvio, string pMetodo, string pUrlWebService)
        {

            var t = WebServiceExtrattaEnviar(pObjEnvio, pMetodo, pUrlWebService);

            while (!t.IsCompleted)
            {
            }


            return t.Result;

        }

        /// <summary>
        /// Posts the write-off request for one contract. A reply that is processed without an
        /// exception reports Baixada with EmProcessamento; any exception reports Aberta with
        /// FalhaProcessamento and the exception message. Loading the contract and the configuration
        /// happens before the try, so failures there reach the caller as exceptions.
        /// </summary>
        public RetornoWSDrateVio BaixarViagem(long pSequenciaPEF)
        {
            var pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pef.Grupo;
            retornoWS.EmpresaPEF = pef.Empresa;
            retornoWS.SequenciaPEF = pef.SequenciaPEF;

            // Must run before the builder, because the version switch, the password and the URL
            // all come from Configuracao.
            CarregarConfiguracao(pSequenciaPEF);

            try
            {

                object oBaixarViagem = null;
                // Both accepted version strings build the same Versao1 request. Any other value
                // leaves the request null, and it is posted as the JSON literal null.
                if (Configuracao.Versao == "1.00")
                {
                    oBaixarViagem = new BLL.PEF.Extratta.Versao1.BaixarViagem().GerarBaixarViagem(pef, Configuracao);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oBaixarViagem = new BLL.PEF.Extratta.Versao1.BaixarViagem().GerarBaixarViagem(pef, Configuracao);
                }

                var RetornoWSExtratta = TransmitirExtratta(oBaixarViagem, "Viagem/BaixarViagem", Configuracao.UrlWebService);

                // Throws when the HTTP call failed, so the save and the BLL processing below run
                // only for an exchange that returned a body. A provider rejection does not throw
                // and passes through them as an Erro message.
                var RetornoWSAdministradora = ProcessarRetornoBaixarViagem(RetornoWSExtratta);

                SaveXml("BaixarViagem", pef.SequenciaPEF.ToString(), RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);

                // Hands the reply to the BLL as an Adiantamento_BaixarViagem processing for this
                // contract. The status set below does not look at the message type, so unless this
                // call throws, a rejected reply still returns Baixada.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pef.SequenciaPEF), Types.PEF.Enums.TipoProcessamento.Adiantamento_BaixarViagem, RetornoWSAdministradora, true);

                // Concatenates every description with no separator. A success message has no
                // description, and appending null leaves the text unchanged.
                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });


                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.EmProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Baixada;
            }
            catch (Exception ex)
            {
                // Every exception lands here, including the one raised for a failed HTTP call. The
                // contract is reported as Aberta with only the top-level message, while the
                // connection log also receives the stack trace.
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Converts the raw reply into a RetornoWSAdministradora holding one message. The message
        /// is Sucesso when the reply's Sucesso flag is true; otherwise it is Erro with the reply's
        /// Mensagem and no administrator error code. It throws first if the transport failed,
        /// carrying that failure text. Sent and received texts are copied so callers can save and
        /// record them.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoBaixarViagem(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            // Deserialising is not guarded. A body that is not JSON of the expected shape throws
            // into the calling operation's catch.
            var retorno = serializer.Deserialize<retBaixarViagem>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                MensagemRetorno.CodigoErroAdministradora = null;
                MensagemRetorno.Descricao = retorno.Mensagem;
            }


            // Exactly one message is added on every path. That is why callers read
            // Mensagens.FirstOrDefault() without a null check.
            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Same flow as BaixarViagem, aimed at the cancellation endpoint. The reply is processed as
        /// CancelarViagem, and a reply handled without an exception reports Cancelada. Contract and
        /// configuration loading run outside the try and propagate their exceptions.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(long pSequenciaPEF, string pMotivoCancelamento)
        {
            var pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pef.Grupo;
            retornoWS.EmpresaPEF = pef.Empresa;
            retornoWS.SequenciaPEF = pef.SequenciaPEF;

            CarregarConfiguracao(pSequenciaPEF);

            try
            {

                object oCancelarViagem = null;
                if (Configuracao.Versao == "1.00")
                {
                    oCancelarViagem = new BLL.PEF.Extratta.Versao1.CancelarViagem().GerarCancelarViagem(pef, Configuracao);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oCancelarViagem = new BLL.PEF.Extratta.Versao1.CancelarViagem().GerarCancelarViagem(pef, Configuracao);
                }

                var RetornoWSExtratta = TransmitirExtratta(oCancelarViagem, "Viagem/CancelarViagem", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoCancelarViagem(RetornoWSExtratta);

                SaveXml("CancelarViagem", pef.SequenciaPEF.ToString(), RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);

                // The cancellation reason reaches only this BLL processing, together with the
                // contract key. The posted request is built from the contract and configuration
                // alone.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pef.SequenciaPEF, pMotivoCancelamento), Types.PEF.Enums.TipoProcessamento.CancelarViagem, RetornoWSAdministradora, true);
                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });


                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.EmProcessamento;
                // Set whether the reply's message was Sucesso or Erro. Only an exception replaces
                // it with Aberta.
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Cancelada;
            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Mirrors the write-off handler with the cancellation reply type. It yields one message,
        /// Sucesso without description or Erro with the reply's Mensagem, and it throws when the
        /// transport failed.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarViagem(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retCancelarViagem>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                MensagemRetorno.CodigoErroAdministradora = null;
                MensagemRetorno.Descricao = retorno.Mensagem;
            }


            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Queries the remote state of a contract and reports Processado or FalhaProcessamento from
        /// the single reply message. A successful query leaves CodigoSituacaoDrateVio untouched. It
        /// does not load Configuracao, so it relies on an earlier call on this instance. When pPef
        /// is null the contract is loaded outside the try, and that load's exceptions reach the
        /// caller.
        /// </summary>
        public RetornoWSDrateVio ConsultarViagem(long pSequenciaPEF, Types.PEF.PEF pPef = null)
        {
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pPef.Grupo;
            retornoWS.EmpresaPEF = pPef.Empresa;
            retornoWS.SequenciaPEF = pPef.SequenciaPEF;

            try
            {

                object oConsultarViagem = null;
                if (Configuracao.Versao == "1.00")
                {
                    oConsultarViagem = new BLL.PEF.Extratta.Versao1.ConsultarViagem().GerarConsultarViagem(pPef, Configuracao);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oConsultarViagem = new BLL.PEF.Extratta.Versao1.ConsultarViagem().GerarConsultarViagem(pPef, Configuracao);
                }
                

                // The reply is read with the same reply type that trip integration uses, but only
                // its flag and Mensagem are taken.
                var RetornoWSExtratta = TransmitirExtratta(oConsultarViagem, "Consultar/Viagem", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoConsultarViagem(RetornoWSExtratta);

                try
                {
                    // Recording the exchange under ListarViagens is best-effort: the empty catch
                    // keeps a storage failure from changing the outcome. On this path
                    // ArquivoRetorno comes from a read reply body, so the check passes.
                    if (RetornoWSAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.ListarViagens, null, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    }
                }
                catch
                {

                }

                SaveXml("ConsultarViagem", pSequenciaPEF.ToString(), RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);

                // The outcome depends only on the first message's type, and the handler always
                // adds exactly one message.
                if (RetornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Processado;
                }
                else
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                }

                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                // The failure record below uses pSequenciaPEF and the instance's group and
                // company, not the fields of the loaded contract.
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                try
                {
                    // The failure text is stored with a "DRATEVIO:" prefix to tell locally raised
                    // errors from provider replies. Failing to store it must not mask the original
                    // error.
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Types.PEF.Enums.TipoProcessamento.ListarViagens, string.Format("DRATEVIO: {0}", retornoWS.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Unlike the write-off and cancellation handlers, this one copies the reply's Mensagem
        /// into the description on both outcomes. A successful query therefore also adds text to
        /// MensagemCompleta.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarViagem(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retIntegrarViagem>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }


            MensagemRetorno.Descricao = retorno.Mensagem;

            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }



        /// <summary>
        /// Only stores the connection and keys. Configuracao stays null until an operation calls
        /// CarregarConfiguracao, so on a fresh instance a registration or query called first ends
        /// in its catch as a failure.
        /// </summary>
        public Extratta(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            grupo = pGrupo;
            empresa = pEmpresa;
            pelvivioConnection = pConexao;
        }

        /// <summary>
        /// Loads the contract's integration settings, then overwrites UrlWebService with the
        /// address the BLL returns for this administrator, the configuration's AmbienteEmissao and
        /// the Emissao operation. The URL stored in the configuration record itself is never used
        /// here. Exceptions propagate to the caller.
        /// </summary>
        private void CarregarConfiguracao(long pSequenciaPEF)
        {
            Configuracao = BLL.PEF.Configuracao.Carregar(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            Configuracao.UrlWebService = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.extrattapef, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.Emissao);

        }

        /// <summary>
        /// Integrates a contract with the remote side. It validates the contract, attempts each
        /// prerequisite registration, builds and posts the trip request, then stores the reply.
        /// Prerequisite failures are only logged and never stop the trip request, and an exception
        /// inside one try block skips only the rest of that block. The trip result decides the
        /// return: Integrada with the CIOT number and EmProcessamento, or Aberta with
        /// FalhaProcessamento.
        /// </summary>
        public RetornoWSDrateVio IntegrarViagem(long pSequenciaPEF)
        {
            var pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pef.Grupo;
            retornoWS.EmpresaPEF = pef.Empresa;
            retornoWS.SequenciaPEF = pef.SequenciaPEF;

            CarregarConfiguracao(pSequenciaPEF);

            try
            {
                // Captured before anything below can change the contract. A contract with no
                // IDViagemAdministradora later selects Adiantamento_SolicitarPagamento, and one
                // that already has an id selects IntegarViagem_FinalizarViagem.
                bool bIntegrado = false;

                if (!string.IsNullOrEmpty(pef.IDViagemAdministradora))
                {
                    bIntegrado = true;
                }

                // Aggregated-fleet contracts stop here. No registration or trip request is sent,
                // and CodigoSituacaoDrateVio keeps its initial value.
                if (pef.Agregado == true)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                    retornoWS.MensagemCompleta = "Processo Abortado! Emissão de CIOT não homologada para veículo de frota agregada.";
                    return retornoWS;

                }

                // Remetente and Destinatario are dereferenced without a null check. A null party
                // throws into the outer catch and reports Aberta, instead of returning the abort
                // message below.
                if (string.IsNullOrEmpty(pef.Remetente.Codigo))
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                    retornoWS.MensagemCompleta = "Processo Abortado! Não foi possível definir o CNPJ de origem.";
                    return retornoWS;
                }
                else if (string.IsNullOrEmpty(pef.Destinatario.Codigo))
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                    retornoWS.MensagemCompleta = "Processo Abortado! Não foi possível definir o CNPJ de destino.";
                    return retornoWS;
                }

                try
                {
                    // The branch is registered only when CnpjFilialContratante differs from
                    // CnpjFilialMatriz. CnpjFilialMatriz is the value every registration builder
                    // receives alongside the group and company.
                    if (pef.CnpjFilialMatriz != pef.CnpjFilialContratante)
                    {
                        var RetornoIntegrarFilial = IntegrarFilial(pef.SequenciaPEF, pef);

                        if (RetornoIntegrarFilial.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarFilial: {0}, Retorno: {1}", pef.CnpjFilialContratante, RetornoIntegrarFilial.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                try
                {
                    // Sender, receiver and freight payer are each registered when present and
                    // coded, so a code that fills two roles is sent twice. Because the three calls
                    // share this try, an exception in one skips the ones after it.
                    if (pef.Remetente != null && !string.IsNullOrEmpty(pef.Remetente.Codigo))
                    {
                        var RetornoIntegrarCliente = IntegrarCliente(pef.SequenciaPEF, pef.Remetente, pef);

                        if (RetornoIntegrarCliente.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarCliente: {0}, Retorno: {1}", pef.Remetente.Codigo, RetornoIntegrarCliente.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }

                    if (pef.Destinatario != null && !string.IsNullOrEmpty(pef.Destinatario.Codigo))
                    {
                        var RetornoIntegrarCliente = IntegrarCliente(pef.SequenciaPEF, pef.Destinatario, pef);

                        if (RetornoIntegrarCliente.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarCliente: {0}, Retorno: {1}", pef.Destinatario.Codigo, RetornoIntegrarCliente.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }

                    if (pef.PagadorFrete != null && !string.IsNullOrEmpty(pef.PagadorFrete.Codigo))
                    {
                        var RetornoIntegrarCliente = IntegrarCliente(pef.SequenciaPEF, pef.PagadorFrete, pef);

                        if (RetornoIntegrarCliente.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarCliente: {0}, Retorno: {1}", pef.PagadorFrete.Codigo, RetornoIntegrarCliente.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                try
                {
                    // The tractor owner comes first, and a card is linked only when the owner
                    // registration did not report FalhaProcessamento. ProprietarioVeiculo is
                    // dereferenced directly, so a missing owner object throws and skips every
                    // owner registration below.
                    if (!string.IsNullOrEmpty(pef.ProprietarioVeiculo.Codigo))
                    {
                        var RetornoIntegrarProprietario = IntegrarProprietario(pef.SequenciaPEF, pef.ProprietarioVeiculo.Codigo, pef.PlacaVeiculo, pef);

                        if (RetornoIntegrarProprietario.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarProprietario: {0}, Retorno: {1}", pef.ProprietarioVeiculo.Codigo, RetornoIntegrarProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                        else
                        {
                            var RetornoVincularCartao = VincularCartao(pef.SequenciaPEF, pef.ProprietarioVeiculo.Codigo, pef);
                            if (RetornoVincularCartao.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("VincularCartao: {0}, Retorno: {1}", pef.ProprietarioVeiculo.Codigo, RetornoVincularCartao.MensagemCompleta), TipoMensagemLog.Erro);
                            }
                        }
                    }

                    // A trailer owner is skipped only when it equals the tractor owner; trailers
                    // are not compared with each other. Example: tractor owner A with both
                    // trailers owned by B registers and links A once and B twice.
                    if (!string.IsNullOrEmpty(pef.ProprietarioCarreta1.Codigo) && pef.ProprietarioCarreta1.Codigo != pef.ProprietarioVeiculo.Codigo)
                    {
                        var RetornoIntegrarProprietario = IntegrarProprietario(pef.SequenciaPEF, pef.ProprietarioCarreta1.Codigo, pef.PlacaCarreta1, pef);

                        if (RetornoIntegrarProprietario.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarProprietario: {0}, Retorno: {1}", pef.ProprietarioCarreta1.Codigo, RetornoIntegrarProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                        else
                        {
                            var RetornoVincularCartao = VincularCartao(pef.SequenciaPEF, pef.ProprietarioCarreta1.Codigo, pef);
                            if (RetornoVincularCartao.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("VincularCartao: {0}, Retorno: {1}", pef.ProprietarioCarreta1.Codigo, RetornoVincularCartao.MensagemCompleta), TipoMensagemLog.Erro);
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.ProprietarioCarreta2.Codigo) && pef.ProprietarioCarreta2.Codigo != pef.ProprietarioVeiculo.Codigo)
                    {
                        var RetornoIntegrarProprietario = IntegrarProprietario(pef.SequenciaPEF, pef.ProprietarioCarreta2.Codigo, pef.PlacaCarreta2, pef);

                        if (RetornoIntegrarProprietario.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarProprietario: {0}, Retorno: {1}", pef.ProprietarioCarreta2.Codigo, RetornoIntegrarProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                        else
                        {
                            var RetornoVincularCartao = VincularCartao(pef.SequenciaPEF, pef.ProprietarioCarreta2.Codigo, pef);
                            if (RetornoVincularCartao.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("VincularCartao: {0}, Retorno: {1}", pef.ProprietarioCarreta2.Codigo, RetornoVincularCartao.MensagemCompleta), TipoMensagemLog.Erro);
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.ProprietarioCarreta3.Codigo) && pef.ProprietarioCarreta3.Codigo != pef.ProprietarioVeiculo.Codigo)
                    {
                        var RetornoIntegrarProprietario = IntegrarProprietario(pef.SequenciaPEF, pef.ProprietarioCarreta3.Codigo, pef.PlacaCarreta3, pef);

                        if (RetornoIntegrarProprietario.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarProprietario: {0}, Retorno: {1}", pef.ProprietarioCarreta3.Codigo, RetornoIntegrarProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                        else
                        {
                            var RetornoVincularCartao = VincularCartao(pef.SequenciaPEF, pef.ProprietarioCarreta3.Codigo, pef);
                            if (RetornoVincularCartao.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("VincularCartao: {0}, Retorno: {1}", pef.ProprietarioCarreta3.Codigo, RetornoVincularCartao.MensagemCompleta), TipoMensagemLog.Erro);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                try
                {
                    // Every non-empty plate is registered in order, tractor first, then trailers 1
                    // to 3. Repeated plates are not checked.
                    if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
                    {
                        var RetornoIntegrarVeiculo = IntegrarVeiculo(pef.SequenciaPEF, pef.PlacaVeiculo, pef);

                        if (RetornoIntegrarVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarVeiculo: {0}, Retorno: {1}", pef.PlacaVeiculo, RetornoIntegrarVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                    {
                        var RetornoIntegrarVeiculo = IntegrarVeiculo(pef.SequenciaPEF, pef.PlacaCarreta1, pef);

                        if (RetornoIntegrarVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta1, RetornoIntegrarVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                    {
                        var RetornoIntegrarVeiculo = IntegrarVeiculo(pef.SequenciaPEF, pef.PlacaCarreta2, pef);

                        if (RetornoIntegrarVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta2, RetornoIntegrarVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                    {
                        var RetornoIntegrarVeiculo = IntegrarVeiculo(pef.SequenciaPEF, pef.PlacaCarreta3, pef);

                        if (RetornoIntegrarVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("IntegrarVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta3, RetornoIntegrarVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }


                try
                {
                    // The driver registration always runs, without any check on the driver's code.
                    var RetornoIntegrarMotorista = IntegrarMotorista(pef.SequenciaPEF, pef);

                    if (RetornoIntegrarMotorista.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento)
                    {
                        pelvivioConnection.WriteLineLog(string.Format("IntegrarMotorista: {0}, Retorno: {1}", pef.Motorista.Codigo, RetornoIntegrarMotorista.MensagemCompleta), TipoMensagemLog.Erro);
                    }
                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                // Built after every registration attempt, whatever their results were.
                object oIntegrarViagem = null;
                if (Configuracao.Versao == "1.00")
                {
                    oIntegrarViagem = new BLL.PEF.Extratta.Versao1.IntegrarViagem().GerarIntegrarViagem(pef, Configuracao);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oIntegrarViagem = new BLL.PEF.Extratta.Versao1.IntegrarViagem().GerarIntegrarViagem(pef, Configuracao);
                }

                var RetornoWSExtratta = TransmitirExtratta(oIntegrarViagem, "Viagem/Integrar", Configuracao.UrlWebService);

                // Throws if the HTTP call failed. While parsing a successful reply, it also writes
                // the remote event ids onto the contract's instalments.
                var RetornoWSAdministradora = ProcessarRetornoIntegrarViagem(pef, RetornoWSExtratta);

                SaveXml("IntegrarViagem", pef.SequenciaPEF.ToString(), RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);

                // With no CIOT number stored yet, the reply goes to the BLL processing chosen by
                // bIntegrado, and this method raises nothing for a rejected reply itself. When a
                // CIOT number already exists, the exchange is only recorded under
                // IntegarViagem_FinalizarViagem, and any Erro message becomes an exception.
                if (string.IsNullOrEmpty(pef.NumeroCIOT))
                {
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pef.SequenciaPEF), (!bIntegrado ? Types.PEF.Enums.TipoProcessamento.Adiantamento_SolicitarPagamento : Types.PEF.Enums.TipoProcessamento.IntegarViagem_FinalizarViagem), RetornoWSAdministradora, true);
                }
                else
                {
                    BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, grupo, empresa, pef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.IntegarViagem_FinalizarViagem, null, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    if (RetornoWSAdministradora.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).FirstOrDefault() != null)
                    {
                        string cMensagem = null;
                        // cMensagem starts null, and appending each description gives their plain
                        // concatenation. For example, descriptions A and B produce AB after the
                        // prefix.
                        RetornoWSAdministradora.Mensagens.ForEach(x => { cMensagem += x.Descricao; });

                        throw new Exception("Rejeitado pela Administradora - " + cMensagem);
                    }
                }

                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });


                // Reached only when nothing above threw. NumeroCIOT comes from the processed reply
                // and is null when the reply carried no CIOT data.
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Integrada;
                retornoWS.NumeroCIOT = RetornoWSAdministradora.NumeroCIOT;
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.EmProcessamento;
            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Reads the trip reply into one message plus trip and CIOT data. A true Sucesso with an
        /// Objeto and a trip id sets IdViagemAdministradora, and the CIOT block then picks the
        /// message. Resultado 1 is Erro with the CIOT text. Resultado 0 with data is Sucesso with
        /// the CIOT number. Anything else, or no CIOT block, is Sucesso with a notice that the CIOT
        /// data is missing. A false Sucesso, a missing Objeto or a missing id gives Erro with the
        /// reply's Mensagem.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarViagem(Types.PEF.PEF pPef, retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retIntegrarViagem>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true && retorno.Objeto != null)
            {
                if (retorno.Objeto.Idviagem.HasValue)
                {
                    // Passed through int before formatting, so the id text never carries a decimal
                    // part.
                    RetornoWS.IdViagemAdministradora = ((int)retorno.Objeto.Idviagem.Value).ToString();

                    if (retorno.Objeto.CIOT != null)
                    {
                        if (retorno.Objeto.CIOT.Resultado == 1)
                        {
                            MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                            MensagemRetorno.CodigoErroAdministradora = null;
                            MensagemRetorno.Descricao = retorno.Objeto.CIOT.Mensagem;

                        }
                        else if (retorno.Objeto.CIOT.Resultado == 0 && retorno.Objeto.CIOT.Dados != null)
                        {
                            MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                            MensagemRetorno.Descricao = "CIOT autorizado!";
                            // The same CIOT number fills both NumeroCIOT and
                            // NumeroCIOTAdministradoraPef.
                            RetornoWS.NumeroCIOT = retorno.Objeto.CIOT.Dados.Ciot;
                            RetornoWS.NumeroCIOTAdministradoraPef = retorno.Objeto.CIOT.Dados.Ciot;
                        }
                        else
                        {
                            MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                            MensagemRetorno.Descricao = "Viagem Integrada mas não foi possível obter os dados do CIOT.";
                        }
                    }
                    else
                    {
                        MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                        MensagemRetorno.Descricao = "Viagem Integrada mas não foi possível obter os dados do CIOT.";
                    }

                    // Instalment ids are written whenever events are present, even when the CIOT
                    // block reported Erro. The write happens during parsing, before the caller
                    // saves or records the exchange.
                    if (retorno.Objeto.Eventos != null)
                    {
                        ProcessarRetornoAtualizarParcelas(pPef, retorno.Objeto.Eventos);
                    }

                }
                else
                {
                    MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    MensagemRetorno.CodigoErroAdministradora = null;
                    MensagemRetorno.Descricao = retorno.Mensagem;
                }
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                MensagemRetorno.CodigoErroAdministradora = null;
                MensagemRetorno.Descricao = retorno.Mensagem; 
            }

            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Copies each remote event id onto the matching stored instalment. An event matches when
        /// its NumeroControle, read as a number, equals an instalment's IDParcelaPEF. The stored
        /// row is then loaded by contract key and sequenciaparcela and updated with IdViagemEvento
        /// as text. Events without a control number or id, unmatched instalments and rows that do
        /// not exist are skipped silently.
        /// </summary>
        private void ProcessarRetornoAtualizarParcelas(Types.PEF.PEF pPef, System.Collections.Generic.List<retEventos> pViagemEventos)
        {
            // One try covers the whole loop. Example: with control numbers 10 and X1, event 10 is
            // stored, X1 makes Convert.ToInt64 throw, the error is logged, and every later event
            // is left unprocessed. The trip integration itself does not fail.
            try
            {
                foreach (var viagemEvento in pViagemEventos)
                {
                    if (!string.IsNullOrEmpty(viagemEvento.NumeroControle))
                    {
                        if (viagemEvento.IdViagemEvento.HasValue)
                        {
                            // The conversion runs inside the predicate for each instalment
                            // examined. The first instalment whose id matches is the one used.
                            var parcela = pPef.Parcelas.Where(x => x.IDParcelaPEF == Convert.ToInt64(viagemEvento.NumeroControle)).FirstOrDefault();

                            if (parcela != null)
                            {
                                if (parcela.sequenciaparcela.HasValue)
                                {
                                    var pefParcela = new BLL.PagamentoEletronicoFrete_Parcela();

                                    var dadosPEFParcela = pefParcela.Select(pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, parcela.sequenciaparcela.Value);

                                    // HasRow protects against a sequence with no stored row.
                                    // Nothing is inserted in that case.
                                    if (dadosPEFParcela.HasRow)
                                    {
                                        dadosPEFParcela.IdParcelaAdministradora = viagemEvento.IdViagemEvento.ToString();

                                        pefParcela.Update(dadosPEFParcela);
                                    }

                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Registers one party (sender, receiver or payer) at the client endpoint and reports
        /// Processado or FalhaProcessamento from the reply. It depends on Configuracao from an
        /// earlier call, and pPef is loaded outside the try when not supplied. Exchanges are
        /// recorded under Cliente_Integrar keyed by the party code, and local failures are stored
        /// as DRATEVIO return records.
        /// </summary>
        public RetornoWSDrateVio IntegrarCliente(long pSequenciaPEF, Types.Cadastro pCadastro, Types.PEF.PEF pPef = null)
        {
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);


            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pPef.Grupo;
            retornoWS.EmpresaPEF = pPef.Empresa;
            retornoWS.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                object oIntegrarCliente = null;
                if (Configuracao.Versao == "1.00")
                {
                    // The builder receives the contract's group, company and CnpjFilialMatriz, the
                    // configured password, and the party's code and data. Both version strings
                    // build the same request.
                    oIntegrarCliente = new BLL.PEF.Extratta.Versao1.IntegrarCliente().GerarIntegrarCliente(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pCadastro.Codigo, pCadastro);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oIntegrarCliente = new BLL.PEF.Extratta.Versao1.IntegrarCliente().GerarIntegrarCliente(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pCadastro.Codigo, pCadastro);
                }

                var RetornoWSExtratta = TransmitirExtratta(oIntegrarCliente, "Cliente/Integrar", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoIntegrarCliente(RetornoWSExtratta);

                // Best-effort record: the empty catch keeps a storage failure from turning a
                // processed reply into a failure.
                try
                {
                    if (RetornoWSAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.Cliente_Integrar, pCadastro.Codigo, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    }
                }
                catch { }

                SaveXml("IntegrarCliente", pSequenciaPEF.ToString(), RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);

                // A reply with Sucesso false yields FalhaProcessamento without an exception.
                // IntegrarViagem then only logs it.
                if (RetornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Processado;
                }
                else
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                }

                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });

            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Types.PEF.Enums.TipoProcessamento.Cliente_Integrar, string.Format("DRATEVIO: {0}", retornoWS.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Maps the flag to Sucesso or Erro and copies the reply's Mensagem into the description in
        /// both cases.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarCliente(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retIntegrarCliente>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }


            MensagemRetorno.Descricao = retorno.Mensagem;

            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Registers CnpjFilialContratante under CnpjFilialMatriz and reports Processado or
        /// FalhaProcessamento. Like the other registrations, it needs Configuracao loaded earlier.
        /// The exchange record and the DRATEVIO failure record both use IntegarFilial, and the
        /// exchange record is keyed by the contracting CNPJ.
        /// </summary>
        public RetornoWSDrateVio IntegrarFilial(long pSequenciaPEF, Types.PEF.PEF pPef = null)
        {
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);


            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pPef.Grupo;
            retornoWS.EmpresaPEF = pPef.Empresa;
            retornoWS.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                object oIntegrarFilial = null;
                if (Configuracao.Versao == "1.00")
                {
                    oIntegrarFilial = new BLL.PEF.Extratta.Versao1.IntegrarFilial().GerarIntegrarFilial(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pPef.CnpjFilialContratante);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oIntegrarFilial = new BLL.PEF.Extratta.Versao1.IntegrarFilial().GerarIntegrarFilial(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pPef.CnpjFilialContratante);
                }



                var RetornoWSExtratta = TransmitirExtratta(oIntegrarFilial, "Filial/Integrar", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoIntegrarFilial(RetornoWSExtratta);

                // Best-effort record keyed by CnpjFilialContratante; a storage failure is
                // swallowed.
                try
                {
                    if (RetornoWSAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.IntegarFilial, pPef.CnpjFilialContratante, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    }
                }
                catch { }


                SaveXml("IntegrarFilial", pSequenciaPEF.ToString(),  RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);


                // The first and only message decides the status.
                if (RetornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Processado;
                }
                else
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                }

                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Types.PEF.Enums.TipoProcessamento.IntegarFilial, string.Format("DRATEVIO: {0}", retornoWS.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Maps the branch reply like the client one: flag to Sucesso or Erro, and Mensagem to the
        /// description.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarFilial(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retIntegrarFilial>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }

            MensagemRetorno.Descricao = retorno.Mensagem;

            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Registers the contract's driver from pPef.Motorista. A null Motorista throws inside the
        /// try, so it is reported as a failure and stored as a DRATEVIO record under
        /// Motorista_Integrar.
        /// </summary>
        public RetornoWSDrateVio IntegrarMotorista(long pSequenciaPEF, Types.PEF.PEF pPef = null)
        {
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pPef.Grupo;
            retornoWS.EmpresaPEF = pPef.Empresa;
            retornoWS.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                object oIntegrarMotorista = null;
                if (Configuracao.Versao == "1.00")
                {
                    oIntegrarMotorista = new BLL.PEF.Extratta.Versao1.IntegrarMotorista().GerarIntegrarMotorista(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pPef.Motorista.Codigo, pPef.Motorista);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oIntegrarMotorista = new BLL.PEF.Extratta.Versao1.IntegrarMotorista().GerarIntegrarMotorista(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pPef.Motorista.Codigo, pPef.Motorista);
                }

                var RetornoWSExtratta = TransmitirExtratta(oIntegrarMotorista, "Motorista/Integrar", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoIntegrarMotorista(RetornoWSExtratta);

                // Best-effort record keyed by the driver code.
                try
                {
                    if (RetornoWSAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.Motorista_Integrar, pPef.Motorista.Codigo, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    }
                }
                catch { }


                SaveXml("IntegrarMotorista", pSequenciaPEF.ToString(),  RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);


                if (RetornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Processado;
                }
                else
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                }

                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Types.PEF.Enums.TipoProcessamento.Motorista_Integrar, string.Format("DRATEVIO: {0}", retornoWS.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Maps the driver reply: flag to Sucesso or Erro, with the reply's Mensagem as the
        /// description either way.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarMotorista(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retIntegrarMotorista>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }

            MensagemRetorno.Descricao = retorno.Mensagem;

            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Registers a vehicle owner, given by code, together with one plate. IntegrarViagem calls
        /// it once per distinct-from-tractor owner, passing that owner's plate. Records of the
        /// exchange and of local failures are keyed by the owner code.
        /// </summary>
        public RetornoWSDrateVio IntegrarProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, string pPlaca, Types.PEF.PEF pPef = null)
        {
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pPef.Grupo;
            retornoWS.EmpresaPEF = pPef.Empresa;
            retornoWS.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                object oIntegrarProprietario = null;
                if (Configuracao.Versao == "1.00")
                {
                    oIntegrarProprietario = new BLL.PEF.Extratta.Versao1.IntegrarProprietario().GerarIntegrarProprietario(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, pPlaca);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oIntegrarProprietario = new BLL.PEF.Extratta.Versao1.IntegrarProprietario().GerarIntegrarProprietario(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, pPlaca);
                }

                var RetornoWSExtratta = TransmitirExtratta(oIntegrarProprietario, "Proprietario/Integrar", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoIntegrarProprietario(RetornoWSExtratta);

                // Best-effort record; a storage failure is swallowed and does not affect the
                // status.
                try
                {
                    if (RetornoWSAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.IntegarFilial, pCnpjCpfCodigo, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    }
                }
                catch { }


                SaveXml("IntegrarProprietario", pSequenciaPEF.ToString(),  RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);


                if (RetornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Processado;
                }
                else
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                }

                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;


                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Types.PEF.Enums.TipoProcessamento.IntegarFilial, string.Format("DRATEVIO: {0}", retornoWS.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Maps the owner reply: flag to Sucesso or Erro, with the reply's Mensagem as the
        /// description either way.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarProprietario(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retIntegrarProprietario>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }

            MensagemRetorno.Descricao = retorno.Mensagem;

            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Registers one plate. The request carries the plate plus the shared group, company,
        /// CnpjFilialMatriz and password. Exchanges are recorded under IntegarVeiculo keyed by the
        /// plate.
        /// </summary>
        public RetornoWSDrateVio IntegrarVeiculo(long pSequenciaPEF, string pPlacaVeiculo, Types.PEF.PEF pPef = null)
        {
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pPef.Grupo;
            retornoWS.EmpresaPEF = pPef.Empresa;
            retornoWS.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                object oIntegrarVeiculo = null;
                if (Configuracao.Versao == "1.00")
                {
                    oIntegrarVeiculo = new BLL.PEF.Extratta.Versao1.IntegrarVeiculo().GerarIntegrarVeiculo(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pPlacaVeiculo);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oIntegrarVeiculo = new BLL.PEF.Extratta.Versao1.IntegrarVeiculo().GerarIntegrarVeiculo(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pPlacaVeiculo);
                }

                var RetornoWSExtratta = TransmitirExtratta(oIntegrarVeiculo, "Veiculo/Integrar", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoIntegrarVeiculo(RetornoWSExtratta);

                // Best-effort record; a storage failure is swallowed.
                try
                {
                    if (RetornoWSAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.IntegarVeiculo, pPlacaVeiculo, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    }
                }
                catch { }

                SaveXml("IntegrarVeiculo", pSequenciaPEF.ToString(),  RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);

                if (RetornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Processado;
                }
                else
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                }

                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Types.PEF.Enums.TipoProcessamento.IntegarVeiculo, string.Format("DRATEVIO: {0}", retornoWS.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

        /// <summary>
        /// Maps the vehicle reply: flag to Sucesso or Erro, with the reply's Mensagem as the
        /// description either way.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarVeiculo(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retIntegrarVeiculo>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }

            MensagemRetorno.Descricao = retorno.Mensagem;

            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Settles one payable instalment identified by group, company, branch, unit and sequence.
        /// The contract sequence comes from the payable record, the configuration for it is loaded
        /// outside the try, and the request goes to the trip integration path. A reply that passes
        /// validation reports Liquidada with EmProcessamento. Any exception unmarks the instalment
        /// and returns FalhaProcessamento.
        /// </summary>
        public RetornoWSDrateVio LiquidarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // Runs before the try, so a failure while resolving the contract sequence reaches the
            // caller and the instalment is not unmarked.
            var sequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

            var parcela = new BLL.PEF.GPSPamcary.Parcela(pelvivioConnection);

            // Besides the contract key, the result echoes the instalment key so the caller can
            // match the outcome to the payable entry.
            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pGrupo;
            retornoWS.EmpresaPEF = pEmpresa;
            retornoWS.SequenciaPEF = sequenciaPEF;
            retornoWS.EmpresaParcela = pEmpresa;
            retornoWS.FilialParcela = pFilial;
            retornoWS.UnidadeParcela = pUnidade;
            retornoWS.SequenciaParcela = pSequencia;


            CarregarConfiguracao(sequenciaPEF);

            try
            {
                
                var pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, sequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

                object oLiquidarParcela = null;
                if (Configuracao.Versao == "1.00")
                {
                    oLiquidarParcela = new BLL.PEF.Extratta.Versao1.LiquidarParcela().GerarLiquidarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pef, Configuracao);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oLiquidarParcela = new BLL.PEF.Extratta.Versao1.LiquidarParcela().GerarLiquidarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pef, Configuracao);
                }
                

                // Settlement posts to Viagem/Integrar, the same path IntegrarViagem uses, and its
                // reply is read with the trip reply type.
                var RetornoWSExtratta = TransmitirExtratta(oLiquidarParcela, "Viagem/Integrar", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoLiquidarParcela(RetornoWSExtratta);

                try
                {
                    if (RetornoWSAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.IntegarParcela, pSequencia.ToString(), RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    }
                }
                catch { }

                SaveXml("LiquidarParcela", pef.ToString(), RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);

                // Validation is left to the BLL under IntegarParcela. Liquidada is set only if
                // this returns without throwing; an exception from it leads to the unmarking
                // below.
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(RetornoWSAdministradora, pelvivioConnection, Types.PEF.Enums.TipoProcessamento.IntegarParcela, pGrupo, pEmpresa, retornoWS.SequenciaPEF);


                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });

                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Liquidada;
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.EmProcessamento;
            }
            catch (Exception ex)
            {
                // Any failure releases the instalment's mark so it can be selected for settlement
                // again. This path writes no error log and no DRATEVIO return record, unlike the
                // other operations.
                BLL.PEF.Parcela.Desmarcar(pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.MensagemCompleta = ex.Message;

                return retornoWS;
            }

            return retornoWS;
        }

        /// <summary>
        /// Maps the settlement reply like the write-off handler: Sucesso without description, or
        /// Erro with the reply's Mensagem. The trip and CIOT data the reply type can hold are not
        /// read.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoLiquidarParcela(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retIntegrarViagem>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                MensagemRetorno.CodigoErroAdministradora = null;
                MensagemRetorno.Descricao = retorno.Mensagem;

            }


            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Maps the card-link reply: flag to Sucesso or Erro, with the reply's Mensagem as the
        /// description in both cases.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoVincularCartao(retornoWSExtratta pRetornoWS)
        {
            var RetornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.extrattapef);
            var MensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro == true)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            var serializer = new JavaScriptSerializer();

            var retorno = serializer.Deserialize<retVincularCartao>(pRetornoWS.jsonRetorno);

            if (retorno.Sucesso == true)
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                MensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }


            MensagemRetorno.Descricao = retorno.Mensagem;

            RetornoWS.Mensagens.Add(MensagemRetorno);

            List<string> comentarios = new List<string>() { "URL Web Service: " + Configuracao.UrlWebService };

            RetornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            RetornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;

            RetornoWS.TagRetorno = null;

            return RetornoWS;
        }

        /// <summary>
        /// Links an owner's stored card on the remote side and reports Processado or
        /// FalhaProcessamento. Like the other registrations, it depends on Configuracao loaded
        /// earlier. Exchanges are recorded under PreAutorizarCartao keyed by the owner code, and
        /// local failures become DRATEVIO records under the same type.
        /// </summary>
        public RetornoWSDrateVio VincularCartao(long pSequenciaPEF, string pCnpjCpfCodigo, Types.PEF.PEF pPef = null)
        {
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.Operacao.Emissao);

            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            retornoWS.GrupoPEF = pPef.Grupo;
            retornoWS.EmpresaPEF = pPef.Empresa;
            retornoWS.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                // Picks the first stored card of this owner that belongs to this administrator,
                // has Padrao 1 and AtivoInativo 1, and is used as Preferencial or Secundario.
                // Which card wins among several matches follows the order Select returns.
                var cartao = new BLL.Cadastro_Cartao(pelvivioConnection).Select(pCnpjCpfCodigo).Where(x => x.Administradora == (int)Types.PEF.Enums.Adiministradora.extrattapef &&
                                                                                                    x.Padrao == 1 &&
                                                                                                    x.AtivoInativo == 1 &&
                                                                                                   new System.Collections.Generic.List<int>() { (int)Types.PEF.Enums.TipoUtilizacaoCartao.Preferencial,
                                                                                                                                                (int)Types.PEF.Enums.TipoUtilizacaoCartao.Secundario}.Contains(x.Utilizacao))
                                                                                                        .FirstOrDefault();

                // With no eligible card, the call ends before any request, log entry or DRATEVIO
                // record. IntegrarViagem still logs the returned failure.
                if (cartao == null)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                    retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                    retornoWS.MensagemCompleta = "Processo Abortado! Proprietário não possui cartão configurado.";
                    return retornoWS;
                }

                object oVincularCartao = null;
                if (Configuracao.Versao == "1.00")
                {
                    oVincularCartao = new BLL.PEF.Extratta.Versao1.VincularCartao().GerarVincularCartao(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, cartao.Numero);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    oVincularCartao = new BLL.PEF.Extratta.Versao1.VincularCartao().GerarVincularCartao(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, cartao.Numero);
                }

                var RetornoWSExtratta = TransmitirExtratta(oVincularCartao, "Cartoes/VincularCartao", Configuracao.UrlWebService);

                var RetornoWSAdministradora = ProcessarRetornoVincularCartao(RetornoWSExtratta);

                // Best-effort record; a storage failure is swallowed and the card-link outcome
                // stands.
                try
                {
                    if (RetornoWSAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.PreAutorizarCartao, pCnpjCpfCodigo, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                    }
                }
                catch { }

                SaveXml("VincularCartao", pSequenciaPEF.ToString(), RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno);


                // The first and only message decides between Processado and FalhaProcessamento.
                if (RetornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Processado;
                }
                else
                {
                    retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                }

                RetornoWSAdministradora.Mensagens.ForEach(x => { retornoWS.MensagemCompleta += x.Descricao; });

            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.FalhaProcessamento;
                retornoWS.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.CodigoSituacaoDrateVio.Aberta;
                retornoWS.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWS.MensagemCompleta);

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Types.PEF.Enums.TipoProcessamento.PreAutorizarCartao, string.Format("DRATEVIO: {0}", retornoWS.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWS;
        }

    }



}
