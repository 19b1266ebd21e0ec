using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Http;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using Newtonsoft.Json;
using DrateVio.Virtual.Util;
using System.Threading.Tasks;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.BLL.SolriRa.Trafegus;
using System.Web.Script.Serialization;
using DrateVio.Virtual.Services.Shared;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;
using TrafegusTypes = DrateVio.Virtual.Types.SolriRa.Trafegus;

namespace DrateVio.Virtual.Services.SolriRa
{
    public class Trafegus
    {


        /// <summary>
        /// Connection handed to the payload builders, the risk-management lookups,
        /// ObterConfiguracao, GravarRetornoGerenciadoraRisco and the GerenciadoraRisco_Retornows
        /// writer. It is set once by the constructor and never reassigned.
        /// </summary>
        private PelvivioConnection conexao;

        /// <summary>
        /// HTTP verb selector for WebServiceTrafegusEnviar. The callers in this class pass POST for
        /// registrations and trips and GET for lookups; the sender builds a JSON body for POST and
        /// a URL suffix for GET.
        /// </summary>
        public enum enumTipoWS
        {
            POST = 1,
            GET = 2,
            PATCH = 3,
            PUT = 4
        }

        /// <summary>
        /// Outcome of one HTTP exchange. erro is true when the status code is not a success or when
        /// an exception was caught, and mensagem then holds the reason. On success mensagem stays
        /// null and xmlRetorno holds the raw reply text, which the ProcessarRetorno* methods parse
        /// as JSON with JavaScriptSerializer.
        /// </summary>
        public class retornoWSTrafegus
        {
            public Boolean erro { get; set; }
            public string mensagem { get; set; }
            /// <summary>
            /// For POST this holds the serialized JSON body. For GET it holds the final URL with
            /// the parameter appended, so stored lookup records show exactly what was queried.
            /// </summary>
            public String xmlEnvio { get; set; } // xml de envio do webservice
            public string xmlRetorno { get; set; } // xml de retorno do webservice

            public retornoWSTrafegus()
            {
            }


        }

        /// <summary>
        /// Sends one request and reports every exception through erro and mensagem rather than
        /// throwing. The URL is the base address, plus a slash if one is missing, plus pMetodo; for
        /// GET, a non-empty pParametroGET follows after another slash. Example: base "api" with
        /// method "motorista" and parameter "123" gives "api/motorista/123", and base "api/" gives
        /// the same URL without a doubled slash.
        /// </summary>
        public async Task<retornoWSTrafegus> WebServiceTrafegusEnviar(enumTipoWS pTipoWS, string pParametroGET, object pXmlEnvio, string pMetodo, string pUsuario, string pSenha, string pUrlWebService)
        {
            retornoWSTrafegus retornoWS = new retornoWSTrafegus();
            try
            {
                string cUrl;
                if (pUrlWebService.EndsWith("/"))
                {
                    cUrl = pUrlWebService;
                }
                else
                {

                    cUrl = pUrlWebService + "/";
                }
                // pMetodo is appended unchanged, so it must not start with a slash or the URL gets
                // two in a row.
                cUrl += pMetodo;


                StringContent content = null;
                if (pTipoWS == enumTipoWS.POST)
                {
                    // The POST body is pXmlEnvio serialized by JavaScriptSerializer and sent as
                    // UTF-8 application/json. Reading the content back copies the exact body text
                    // into xmlEnvio for the records.
                    content = new System.Net.Http.StringContent( (new JavaScriptSerializer()).Serialize(pXmlEnvio), System.Text.Encoding.UTF8, "application/json");
                    retornoWS.xmlEnvio = await content.ReadAsStringAsync();
                }
                else if (pTipoWS == enumTipoWS.GET)
                {
                    // A null or empty parameter leaves the URL at base plus method, and the
                    // request goes there.
                    if (!String.IsNullOrEmpty(pParametroGET))
                    {
                        if (!cUrl.EndsWith("/"))
                        {
                            cUrl += "/";
                        }
                        cUrl += pParametroGET;
                    }
                    retornoWS.xmlEnvio = cUrl;
                }

                var client = new HttpClient();

                //Authorization
                var dataAuth = Convert.ToBase64String(Encoding.UTF8.GetBytes(String.Format("{0}:{1}", pUsuario, pSenha)));
                // Basic authentication: "usuario:senha" is encoded as UTF-8 and then as Base64.
                // For example, user "a" and password "b" give "a:b" and the header "Basic YTpi".
                // Callers take the values from pConfiguracao.LoginWS.
                client.DefaultRequestHeaders.Add("Authorization", "Basic " + dataAuth);
                // Extra header sent with the fixed value shown on every request, for both POST and
                // GET.
                client.DefaultRequestHeaders.Add("X-App-Trafegus", "6");

                client.Timeout = TimeSpan.FromMilliseconds(300000);//5 minutos
                // Restricts outgoing connections to TLS 1.2. ServicePointManager.SecurityProtocol
                // is a process-wide setting, so the value also applies to other connections the
                // application opens after this line runs.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                HttpResponseMessage response = null;
                if (pTipoWS == enumTipoWS.POST)
                {
                    response = await client.PostAsync(cUrl, content);
                }
                else if (pTipoWS == enumTipoWS.GET)
                {
                    response = await client.GetAsync(cUrl);
                }


                // On a non-success status the response body is not read, so xmlRetorno stays null.
                // The ProcessarRetorno* methods check erro first and so never parse the body in
                // that case.
                if (!response.IsSuccessStatusCode)
                {


                    retornoWS.erro = true;
                    // The message names pMetodo and includes the text form of the request that was
                    // sent. It does not include the response body.
                    retornoWS.mensagem = String.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, response.RequestMessage);

                    return retornoWS;
                }
                else
                {
                    retornoWS.erro = false;

                    // On success the whole reply body is kept unparsed; each caller chooses the
                    // JSON type to read it into.
                    retornoWS.xmlRetorno = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                // This catch receives connection failures and the five-minute timeout, which
                // HttpClient raises as a TaskCanceledException. Null parts are replaced by empty
                // strings before they are joined.
                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                retornoWS.erro = true;
                // Placeholder {3} is the line break, so each labelled part starts on its own line;
                // the order of the arguments below must match the placeholders.
                retornoWS.mensagem = String.Format("Message: {0},{3} InnerException: {1},{3} StackTrace: {2}."
                    , cMensagem, cInnerException, cStackTrace, Environment.NewLine);


                return retornoWS;
            }

            return retornoWS;
        }



        #region CadastrarConsultarEmbarcador


        /// <summary>
        /// Lookup-then-register for a shipper. Any Falha from ConsultarEmbarcador causes a
        /// registration attempt, and that attempt's result is returned. A Falha can mean the record
        /// was not found, the reply could not be parsed or the HTTP call failed. The lookup's own
        /// message is discarded.
        /// </summary>
        public RetornoWSMotorista ConsultarCadastrarEmbarcador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pEmbarcador, int pCodigoUsuario)
        {
            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();

            bool pCadastrar = false;

            //Consultar Embarcador
            if (ConsultarEmbarcador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pEmbarcador, pCodigoUsuario).SituacaoEnvio == Enums.SituacaoEnvio.Falha)
            {
                pCadastrar = true;
            }



            if (pCadastrar) //cadastra o embarcador
            {
                //Cadastrar
                return CadastrarEmbarcador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pEmbarcador, pCodigoUsuario);
            }
            else
            {
                // When the lookup confirms the shipper, no POST is made and a fixed success
                // message is returned. The lookup exchange may already have been stored by
                // GravarXMLConsultaEmbarcador.
                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                retornoMotorista.Mensagem = "Arquivo enviado com sucesso!";

                return retornoMotorista;
            }
        }

        /// <summary>
        /// Registers a shipper in three guarded steps: build the payload from the database, POST
        /// it, then record and interpret the reply. Each step that throws is logged with full
        /// detail and returns Falha carrying only ex.Message. If the builder fails, the method
        /// returns before anything is sent or stored.
        /// </summary>
        public RetornoWSMotorista CadastrarEmbarcador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pEmbarcador, int pCodigoUsuario)
        {

            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();


            Trafegus.retornoWSTrafegus retornoWS = null;
            TrafegusTypes.enviarEmbarcador enviarEmbarcador = null;

            //Busca os dados do embarcador que será enviado para a gerenciadora de risco.
            try
            {
                enviarEmbarcador = (new EnviarEmbarcador(conexao)).GerarEnviarEmbarcador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pEmbarcador);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                // The stack trace and inner exception go only to the log as Erro. The caller's
                // Mensagem gets the bare exception message.
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }


            //Transmitir
            try
            {
                // Network and HTTP failures do not reach this catch because
                // WebServiceTrafegusEnviar reports them through erro. Only exceptions raised
                // before that call land here, such as a missing pConfiguracao.LoginWS.
                retornoWS = TransmitirCadastroEmbarcador(pConfiguracao, enviarEmbarcador);
            }
            catch (Exception ex)
            {
                // The built payload is still recorded after a send exception. The reply is passed
                // as null, so no rejection detail is parsed.
                GravarXMLEmbarcador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pEmbarcador, enviarEmbarcador, null, pCodigoUsuario);

                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }

            //Grava o XML de envio e retorno,
            GravarXMLEmbarcador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pEmbarcador, enviarEmbarcador, retornoWS, pCodigoUsuario);

            // obtem a resposta do webservice
            try
            {
                // The exchange is stored before the reply is interpreted, so request and reply are
                // kept even if the parsing below throws. A malformed body throws inside
                // ProcessarRetornoCadastrarEmbarcador and ends in this catch as Falha.
                return ProcessarRetornoCadastrarEmbarcador(retornoWS);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;

                return retornoMotorista;
            }

        }


        /// <summary>
        /// Looks up a shipper with GET on "embarcador/{pEmbarcador}". It reports Sucesso only when
        /// the reply contains an embarcador object. The exchange is stored only when a
        /// risk-management sequence is known; with pSequenciaGerenciamentoRisco 0 nothing is
        /// recorded.
        /// </summary>
        public RetornoWSMotorista ConsultarEmbarcador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pEmbarcador, int pCodigoUsuario)
        {
            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();
            Trafegus.retornoWSTrafegus retornoWS = null;


            try
            {
                retornoWS = TransmitirConsultaEmbarcador(pConfiguracao, pEmbarcador);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;

                // A Falha here makes ConsultarCadastrarEmbarcador try a registration next.
                return retornoMotorista;
            }

            //Grava o XML de envio e retorno,
            //para cada retorno do whebservice chama o método que ira processar o retorno.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                // GravarXMLConsultaEmbarcador catches its own exceptions, so a storage failure
                // never stops the reply from being interpreted below.
                GravarXMLConsultaEmbarcador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pEmbarcador, retornoWS, pCodigoUsuario);
            }

            // obtem a resposta do webservice
            try
            {
                // A non-empty body that cannot be deserialized throws here and becomes Falha.
                // ConsultarCadastrarEmbarcador treats that Falha like "not found" and registers
                // the shipper.
                return ProcessarRetornoConsultarEmbarcador(retornoWS);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }
        }

        /// <summary>
        /// Lookup request: a GET with the shipper key as the last URL segment. Credentials and base
        /// URL come from pConfiguracao.LoginWS, and the completed exchange is returned.
        /// </summary>
        public Trafegus.retornoWSTrafegus TransmitirConsultaEmbarcador(Configuracao pConfiguracao, string pEmbarcador)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.GET, pEmbarcador, null, "embarcador", pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// Registration request: a POST of the serialized payload to the "embarcador" method, with
        /// the same credentials and base URL as the lookup.
        /// </summary>
        public Trafegus.retornoWSTrafegus TransmitirCadastroEmbarcador(Configuracao pConfiguracao, TrafegusTypes.enviarEmbarcador pCadastroEmbarcador)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.POST, null, pCadastroEmbarcador, "embarcador", pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// Turns a registration reply into a RetornoWSMotorista. A transport error is reported
        /// without parsing. Otherwise the body is read as retEnviarEmbarcador, and a null or empty
        /// error list means Sucesso. Each error item adds one line, so two items give "Rejeitado
        /// pela gerenciadora de risco: " followed by two lines of the form "Cod: .., Campo: ..,
        /// Valor: .., Mensagem: ...".
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoCadastrarEmbarcador(Trafegus.retornoWSTrafegus pRetornoWS)
        {
            RetornoWSMotorista pRetorno = new RetornoWSMotorista();
            pRetorno.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                return pRetorno;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();

            // A body that cannot be read as this type throws; the caller's catch reports it as
            // Falha.
            TrafegusTypes.retEnviarEmbarcador pRetornoWSEmbarcador = js.Deserialize<TrafegusTypes.retEnviarEmbarcador>(pRetornoWS.xmlRetorno);

            if (pRetornoWSEmbarcador.error == null || pRetornoWSEmbarcador.error.Count() == 0)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                pRetorno.Mensagem = "Arquivo enviado com sucesso!";
            }
            else
            {
                string cMensagemRejeicao = "";
                pRetornoWSEmbarcador.error.ForEach(x =>
                {
                    // Each item starts with a line break, so the rejection text begins on a new
                    // line after the fixed prefix.
                    cMensagemRejeicao += Environment.NewLine + String.Format("Cod: {0}, Campo: {1}, Valor: {2}, Mensagem: {3}.",
                                                            x.cod, x.campo, x.valor, x.mensagem);
                });

                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
            }

            return pRetorno;
        }
        /// <summary>
        /// Decides whether a lookup found the shipper. A transport error, an empty body, or a reply
        /// without an embarcador object each give Falha; only a parsed reply with a non-null
        /// embarcador gives Sucesso. These fixed messages are what ConsultarCadastrarEmbarcador
        /// discards before registering.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoConsultarEmbarcador(Trafegus.retornoWSTrafegus pRetornoWS)
        {
            RetornoWSMotorista pRetorno = new RetornoWSMotorista();
            pRetorno.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                return pRetorno;
            }
            else if (!string.IsNullOrEmpty(pRetornoWS.xmlRetorno))
            {
                JavaScriptSerializer js = new JavaScriptSerializer();

                TrafegusTypes.retConsultarEmbarcador pRetornoWSEmbarcador = js.Deserialize<TrafegusTypes.retConsultarEmbarcador>(pRetornoWS.xmlRetorno);

                if (pRetornoWSEmbarcador.embarcador != null)
                {
                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    pRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco" + "";
                }
            }
            else
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco" + "";
            }

            return pRetorno;
        }
        /// <summary>
        /// Stores one registration exchange, and no failure escapes: everything runs inside a try
        /// whose catch only logs. If the reply parses and has errors, a short "Error:" summary with
        /// the code and message of each item is stored with the exchange. With a sequence,
        /// SaveXmlBD upserts the record under CadastrarEmbarcador with complement pComplemento.
        /// Without a sequence, a new GerenciadoraRisco_Retornows row is inserted.
        /// </summary>
        private void GravarXMLEmbarcador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            String pComplemento, TrafegusTypes.enviarEmbarcador pCadastroEmbarcador, Trafegus.retornoWSTrafegus pRetornoWS, int pCodigoUsuario)
        {
            try
            {

                String cMensagemRetornoDetalhada = null; //caso tenha erro
                if (pRetornoWS != null)
                {
                    // Parsing is best-effort: the empty catch means a missing or non-JSON body
                    // simply leaves the detail text null.
                    try
                    {
                        JavaScriptSerializer js = new JavaScriptSerializer();

                        TrafegusTypes.retEnviarEmbarcador pRetornoWSEmbarcador = js.Deserialize<TrafegusTypes.retEnviarEmbarcador>(pRetornoWS.xmlRetorno);

                        if (pRetornoWSEmbarcador.error != null && pRetornoWSEmbarcador.error.Count() > 0)
                        {
                            cMensagemRetornoDetalhada = "Error:";
                            pRetornoWSEmbarcador.error.ForEach(x =>
                            {
                                // This summary keeps only cod and mensagem. The user-facing
                                // rejection built in ProcessarRetornoCadastrarEmbarcador also
                                // lists Campo and Valor.
                                cMensagemRetornoDetalhada += Environment.NewLine + String.Format("Cod: {0}, Mensagem: {1}.",
                                                                        x.cod, x.mensagem);
                            });
                        }
                    }
                    catch { }
                }




                string pComplementoGravaXML = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // File-name complement in the sequence case; for example, sequence 987 and
                    // shipper key "123" give "987_123".
                    pComplementoGravaXML = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CadastrarEmbarcador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else //se cadastro proprietário veículo tabela GerenciadoraRisco_Retornows
                {
                    // Without a sequence, the time of day is appended to the name. For example,
                    // group 1, company 2, risk manager 3 and key "123" saved at 14:05:09 give
                    // "1_2_3_123_140509".
                    pComplementoGravaXML = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" +
                        System.DateTime.Now.ToString("HHmmss");


                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.CadastrarEmbarcador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                // The debug entry is written after the database write and before the file write.
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // Registration files keep both request and reply. The shipper, driver and carrier
                // lookup files pass null for the request.
                SaveXml("CadastrarEmbarcador", pComplementoGravaXML, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);// gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }
        /// <summary>
        /// Stores a lookup exchange under the same Operacao.CadastrarEmbarcador and complement as
        /// GravarXMLEmbarcador. In the sequence case, a later registration of the same shipper
        /// therefore updates this row rather than adding another. No error summary is parsed, so
        /// the detail column is written as null.
        /// </summary>
        private void GravarXMLConsultaEmbarcador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            String pComplemento, Trafegus.retornoWSTrafegus pRetornoWS, int pCodigoUsuario)
        {
            try
            {

                String cMensagemRetornoDetalhada = null; //caso tenha erro

                string pComplementoGravaXML = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    pComplementoGravaXML = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CadastrarEmbarcador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else //se cadastro proprietário veículo tabela GerenciadoraRisco_Retornows
                {
                    pComplementoGravaXML = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" +
                        System.DateTime.Now.ToString("HHmmss");


                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.CadastrarEmbarcador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // The file copy keeps only the reply. The request URL is still written to the
                // database above.
                SaveXml("ConsultarEmbarcador", pComplementoGravaXML, null, pRetornoWS.xmlRetorno);// gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }

        #endregion

        #region CadastrarConsultarMotorista

        /// <summary>
        /// Lookup-then-register for a driver, keyed by pMotorista. As with the shipper, any lookup
        /// Falha leads to a registration attempt, including a transport error or an unreadable
        /// reply. When the lookup succeeds, a fixed success result is returned and nothing is
        /// posted.
        /// </summary>
        public RetornoWSMotorista ConsultarCadastrarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, string pNumeroCadastroContribuinteEstrangeiro, int pCodigoUsuario)
        {
            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();

            bool pCadastrar = false;

            //Consultar Motorista
            if (ConsultarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, pNumeroCadastroContribuinteEstrangeiro, pCodigoUsuario).SituacaoEnvio == Enums.SituacaoEnvio.Falha)
            {
                pCadastrar = true;
            }



            if (pCadastrar) //cadastra o motorista
            {
                //Cadastrar
                return CadastrarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario);
            }
            else
            {
                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                retornoMotorista.Mensagem = "Arquivo enviado com sucesso!";

                return retornoMotorista;
            }
        }

        /// <summary>
        /// Registers a driver through the "motorista" method. EnviarMotorista builds the payload,
        /// GravarXMLMotorista stores the POST exchange, and ProcessarRetornoCadastrarMotorista
        /// decides the outcome. Failures while building or sending return Falha with ex.Message;
        /// the full trace goes only to the log.
        /// </summary>
        public RetornoWSMotorista CadastrarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {

            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();


            Trafegus.retornoWSTrafegus retornoWS = null;
            TrafegusTypes.enviarMotorista enviarMotorista = null;

            //Busca os dados do motorista que será enviado para a gerenciadora de risco.
            try
            {
                enviarMotorista = (new EnviarMotorista(conexao)).GerarEnviarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }


            //Transmitir
            try
            {
                retornoWS = TransmitirCadastroMotorista(pConfiguracao, enviarMotorista);
            }
            catch (Exception ex)
            {
                // The payload is recorded even though the send threw; the reply argument is null,
                // so no error summary is parsed.
                GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, enviarMotorista, null, pCodigoUsuario);

                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }

            //Grava o XML de envio e retorno,
            GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, enviarMotorista, retornoWS, pCodigoUsuario);

            // obtem a resposta do webservice
            try
            {
                // The exchange was stored just above, so it exists whatever this parse reports. An
                // unreadable body becomes Falha in the catch below.
                return ProcessarRetornoCadastrarMotorista(retornoWS);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;

                return retornoMotorista;
            }

        }


        /// <summary>
        /// Looks up a driver with GET on "motorista/{pMotorista}"; the result is Sucesso only when
        /// the reply holds a motorista object. Storage happens only with a non-zero sequence, and
        /// every exception becomes Falha with ex.Message.
        /// </summary>
        public RetornoWSMotorista ConsultarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, string pNumeroCadastroContribuinteEstrangeiro, int pCodigoUsuario)
        {
            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();
            Trafegus.retornoWSTrafegus retornoWS = null;


            try
            {
                retornoWS = TransmitirConsultaMotorista(pConfiguracao, pMotorista);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;

                return retornoMotorista;
            }

            //Grava o XML de envio e retorno,
            //para cada retorno do whebservice chama o método que ira processar o retorno.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                GravarXMLConsultaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, retornoWS, pCodigoUsuario);
            }

            // obtem a resposta do webservice
            try
            {
                // A Falha from here, including a deserialization error, makes
                // ConsultarCadastrarMotorista register the driver.
                return ProcessarRetornoConsultarMotorista(retornoWS);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }
        }

        /// <summary>
        /// Lookup request: a GET with the driver key appended to the "motorista" method, using the
        /// LoginWS credentials and base URL.
        /// </summary>
        public Trafegus.retornoWSTrafegus TransmitirConsultaMotorista(Configuracao pConfiguracao, string pMotorista)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.GET, pMotorista, null, "motorista", pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// Registration request: a POST of the serialized driver payload to the "motorista" method.
        /// </summary>
        public Trafegus.retornoWSTrafegus TransmitirCadastroMotorista(Configuracao pConfiguracao, TrafegusTypes.enviarMotorista pCadastroMotorista)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.POST, null, pCadastroMotorista, "motorista", pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// Reads the reply as retEnviarMotorista. Success is inferred from the absence of errors,
        /// so a reply with a missing or empty error list is Sucesso even if it carries nothing
        /// else.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoCadastrarMotorista(Trafegus.retornoWSTrafegus pRetornoWS)
        {
            RetornoWSMotorista pRetorno = new RetornoWSMotorista();
            pRetorno.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                return pRetorno;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();

            TrafegusTypes.retEnviarMotorista pRetornoWSMotorista = js.Deserialize<TrafegusTypes.retEnviarMotorista>(pRetornoWS.xmlRetorno);

            if (pRetornoWSMotorista.error == null || pRetornoWSMotorista.error.Count() == 0)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                pRetorno.Mensagem = "Arquivo enviado com sucesso!";
            }
            else
            {
                string cMensagemRejeicao = "";
                pRetornoWSMotorista.error.ForEach(x =>
                {
                    cMensagemRejeicao += Environment.NewLine + String.Format("Cod: {0}, Campo: {1}, Valor: {2}, Mensagem: {3}.",
                                                            x.cod, x.campo, x.valor, x.mensagem);
                });

                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
            }

            return pRetorno;
        }
        /// <summary>
        /// Gives Falha for a transport error, a null or empty body, or a reply without a motorista
        /// object, and Sucesso otherwise.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoConsultarMotorista(Trafegus.retornoWSTrafegus pRetornoWS)
        {
            RetornoWSMotorista pRetorno = new RetornoWSMotorista();
            pRetorno.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                return pRetorno;
            }
            else if (!string.IsNullOrEmpty(pRetornoWS.xmlRetorno))
            {
                JavaScriptSerializer js = new JavaScriptSerializer();

                TrafegusTypes.retConsultarMotorista pRetornoWSMotorista = js.Deserialize<TrafegusTypes.retConsultarMotorista>(pRetornoWS.xmlRetorno);

                if (pRetornoWSMotorista.motorista != null)
                {
                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    pRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco" + "";
                }
            }
            else
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco" + "";
            }

            return pRetorno;
        }
        /// <summary>
        /// Records a driver registration under Operacao.CadastrarMotorista. The database, file-name
        /// and error-summary rules are the same as in GravarXMLEmbarcador. All exceptions are
        /// logged and swallowed, so the registration result is still computed afterwards.
        /// </summary>
        private void GravarXMLMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            String pComplemento, TrafegusTypes.enviarMotorista pCadastroMotorista, Trafegus.retornoWSTrafegus pRetornoWS, int pCodigoUsuario)
        {
            try
            {

                String cMensagemRetornoDetalhada = null; //caso tenha erro
                if (pRetornoWS != null)
                {
                    // Only cod and mensagem of each error go into the detail; a body that is not
                    // JSON is ignored, and the detail stays null.
                    try
                    {
                        JavaScriptSerializer js = new JavaScriptSerializer();

                        TrafegusTypes.retEnviarMotorista pRetornoWSMotorista = js.Deserialize<TrafegusTypes.retEnviarMotorista>(pRetornoWS.xmlRetorno);

                        if (pRetornoWSMotorista.error != null && pRetornoWSMotorista.error.Count() > 0)
                        {
                            cMensagemRetornoDetalhada = "Error:";
                            pRetornoWSMotorista.error.ForEach(x =>
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + String.Format("Cod: {0}, Mensagem: {1}.",
                                                                        x.cod, x.mensagem);
                            });
                        }
                    }
                    catch { }
                }




                string pComplementoGravaXML = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    pComplementoGravaXML = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CadastrarMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else //se cadastro proprietário veículo tabela GerenciadoraRisco_Retornows
                {
                    // Example without a sequence: group 5, company 1, risk manager 7 and key "ABC"
                    // saved at 09:30:00 give "5_1_7_ABC_093000".
                    pComplementoGravaXML = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" +
                        System.DateTime.Now.ToString("HHmmss");


                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.CadastrarMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // Both request and reply go to the "CadastrarMotorista" folder.
                SaveXml("CadastrarMotorista", pComplementoGravaXML, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);// gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }
        /// <summary>
        /// Stores a driver lookup under Operacao.CadastrarMotorista with no detail text. In the
        /// sequence case it shares its SaveXmlBD key with GravarXMLMotorista, so a following
        /// registration write updates the same row.
        /// </summary>
        private void GravarXMLConsultaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            String pComplemento, Trafegus.retornoWSTrafegus pRetornoWS, int pCodigoUsuario)
        {
            try
            {

                String cMensagemRetornoDetalhada = null; //caso tenha erro

                string pComplementoGravaXML = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    pComplementoGravaXML = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CadastrarMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else //se cadastro proprietário veículo tabela GerenciadoraRisco_Retornows
                {
                    pComplementoGravaXML = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" +
                        System.DateTime.Now.ToString("HHmmss");


                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.CadastrarMotorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // Only the reply goes to the file; the database row above also holds the request
                // URL.
                SaveXml("ConsultarMotorista", pComplementoGravaXML, null, pRetornoWS.xmlRetorno);// gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }
        #endregion

        /// <summary>
        /// Inserts a GerenciadoraRisco_Retornows row for exchanges that have no risk-management
        /// sequence. Unlike SaveXmlBD, it never looks for an existing row, so every call adds one.
        /// The three optional pesquisa arguments default to null, and the callers in this class do
        /// not supply them.
        /// </summary>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Enums.Operacao pOperacao,
                String pComplemento, String pXmlEnvio, String pXmlRetorno, String cMensagemRetornoDetalhada, int pCodigoUsuario,
                String pCodigoPesquisa = null, String pCodigoSituacaoPesquisa = null, DateTime? pDataExperiracaoPesquisa = null)
        {
            BLL.GerenciadoraRisco_Retornows gRetornoWSBLL = new BLL.GerenciadoraRisco_Retornows(conexao);
            Types.GerenciadoraRisco_Retornows gRetornoWS = new Types.GerenciadoraRisco_Retornows();

            // The id is taken from GeraSequencia on the shared connection before the insert.
            gRetornoWS.id = gRetornoWSBLL.GeraSequencia();
            gRetornoWS.Grupo = pGrupo;
            gRetornoWS.Empresa = pEmpresa;
            gRetornoWS.idGerenciadoraRisco = pIdGerenciadoraRisco;
            // The operation is stored as the enum's integer value, so renumbering Enums.Operacao
            // would change the meaning of rows already written.
            gRetornoWS.Operacao = (int)pOperacao;
            gRetornoWS.XmlEnvio = pXmlEnvio;
            gRetornoWS.XmlRetorno = pXmlRetorno;
            gRetornoWS.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            gRetornoWS.Complemento = pComplemento;
            gRetornoWS.CodigoUsuario = pCodigoUsuario;
            gRetornoWS.CodigoPesquisa = pCodigoPesquisa;
            gRetornoWS.CodigoSituacaoPesquisa = pCodigoSituacaoPesquisa;
            gRetornoWS.DtExpiracaoPesquisa = pDataExperiracaoPesquisa;
            // Both DtInc here and the file-name time use local time from DateTime.Now.
            gRetornoWS.DtInc = DateTime.Now;
            gRetornoWSBLL.Insert(gRetornoWS);
        }


        #region CadastrarConsultarTransportador

        // pProprietarioVeiculo = true -> procedimento utilizado pelo cadastro veículo
        public RetornoWSMotorista ConsultarCadastrarTransportador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pTransportador, int pCodigoUsuario, bool pProprietarioVeiculo = false)
        {
            // pProprietarioVeiculo only changes how the exchanges are labelled when stored:
            // CadastrarProprietario or CadastrarTransportador, and the matching file folder. The
            // requests go to the "transportador" method either way. Any lookup Falha leads to a
            // registration attempt.
            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();

            bool pCadastrar = false;

            //Consultar Transportador
            if (ConsultarTransportador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pTransportador, pCodigoUsuario, pProprietarioVeiculo).SituacaoEnvio == Enums.SituacaoEnvio.Falha)
            {
                pCadastrar = true;
            }



            if (pCadastrar) //cadastra o transportador
            {
                //Cadastrar
                return CadastrarTransportador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pTransportador, pCodigoUsuario, pProprietarioVeiculo);
            }
            else
            {
                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                retornoMotorista.Mensagem = "Arquivo enviado com sucesso!";

                return retornoMotorista;
            }
        }

        // pProprietarioVeiculo = true -> procedimento utilizado pelo cadastro veículo
        public RetornoWSMotorista CadastrarTransportador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pTransportador, int pCodigoUsuario, bool pProprietarioVeiculo = false)
        {

            // Registers a carrier or vehicle owner. EnviarTransportador builds the payload from
            // pTransportador, the POST goes to "transportador", and GravarXMLTransportador stores
            // the exchange under the operation chosen by pProprietarioVeiculo.
            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();


            Trafegus.retornoWSTrafegus retornoWS = null;
            TrafegusTypes.enviarTransportador enviarTransportador = null;

            //Busca os dados do transportador que será enviado para a gerenciadora de risco.
            try
            {
                enviarTransportador = (new EnviarTransportador(conexao)).GerarEnviarTransportador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pTransportador);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }


            //Transmitir
            try
            {
                retornoWS = TransmitirCadastroTransportador(pConfiguracao, enviarTransportador);
            }
            catch (Exception ex)
            {
                // The flag is forwarded so that a failed send is also stored under the right
                // operation.
                GravarXMLTransportador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pTransportador, enviarTransportador, null, pCodigoUsuario, pProprietarioVeiculo);

                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }

            //Grava o XML de envio e retorno,
            GravarXMLTransportador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pTransportador, enviarTransportador, retornoWS, pCodigoUsuario, pProprietarioVeiculo);

            // obtem a resposta do webservice
            try
            {
                // The exchange is stored before this parse, and an unreadable reply becomes Falha
                // below.
                return ProcessarRetornoCadastrarTransportador(retornoWS);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;

                return retornoMotorista;
            }

        }

        // pProprietarioVeiculo = true -> procedimento utilizado pelo cadastro veículo
        public RetornoWSMotorista ConsultarTransportador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pTransportador, int pCodigoUsuario, bool pProprietarioVeiculo)
        {
            // Looks up a carrier with GET on "transportador/{pTransportador}"; the result is
            // Sucesso only when the reply holds a transportador object. The flag reaches
            // GravarXMLConsultaTransportador only to pick the stored operation and the file
            // folder.
            RetornoWSMotorista retornoMotorista = new RetornoWSMotorista();
            Trafegus.retornoWSTrafegus retornoWS = null;


            try
            {
                retornoWS = TransmitirConsultaTransportador(pConfiguracao, pTransportador);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;

                return retornoMotorista;
            }

            //Grava o XML de envio e retorno,
            //para cada retorno do whebservice chama o método que ira processar o retorno.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                GravarXMLConsultaTransportador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pTransportador, retornoWS, pCodigoUsuario, pProprietarioVeiculo);
            }

            // obtem a resposta do webservice
            try
            {
                // A Falha from here makes ConsultarCadastrarTransportador register the carrier.
                return ProcessarRetornoConsultarTransportador(retornoWS);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoMotorista.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoMotorista.Mensagem = cMensagemUsuario;
                return retornoMotorista;
            }
        }

        /// <summary>
        /// Lookup request: a GET with the carrier key appended to the "transportador" method.
        /// </summary>
        public Trafegus.retornoWSTrafegus TransmitirConsultaTransportador(Configuracao pConfiguracao, string pTransportador)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.GET, pTransportador, null, "transportador", pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// Registration request: a POST of the serialized carrier payload to the "transportador"
        /// method.
        /// </summary>
        public Trafegus.retornoWSTrafegus TransmitirCadastroTransportador(Configuracao pConfiguracao, TrafegusTypes.enviarTransportador pCadastroTransportador)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.POST, null, pCadastroTransportador, "transportador", pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// Applies the same rule as the other registration replies, reading the body as
        /// retEnviarTransportador. A null or empty error list is Sucesso; otherwise every item is
        /// listed with its code, field, value and message.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoCadastrarTransportador(Trafegus.retornoWSTrafegus pRetornoWS)
        {
            RetornoWSMotorista pRetorno = new RetornoWSMotorista();
            pRetorno.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                return pRetorno;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();

            TrafegusTypes.retEnviarTransportador pRetornoWSTransportador = js.Deserialize<TrafegusTypes.retEnviarTransportador>(pRetornoWS.xmlRetorno);

            if (pRetornoWSTransportador.error == null || pRetornoWSTransportador.error.Count() == 0)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                pRetorno.Mensagem = "Arquivo enviado com sucesso!";
            }
            else
            {
                string cMensagemRejeicao = "";
                pRetornoWSTransportador.error.ForEach(x =>
                {
                    cMensagemRejeicao += Environment.NewLine + String.Format("Cod: {0}, Campo: {1}, Valor: {2}, Mensagem: {3}.",
                                                            x.cod, x.campo, x.valor, x.mensagem);
                });

                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
            }

            return pRetorno;
        }
        /// <summary>
        /// Gives Sucesso only when a non-empty reply parses to an object with a transportador; a
        /// transport error or an empty body gives Falha.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoConsultarTransportador(Trafegus.retornoWSTrafegus pRetornoWS)
        {
            RetornoWSMotorista pRetorno = new RetornoWSMotorista();
            pRetorno.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                return pRetorno;
            }
            else if (!string.IsNullOrEmpty(pRetornoWS.xmlRetorno))
            {
                JavaScriptSerializer js = new JavaScriptSerializer();

                TrafegusTypes.retConsultarTransportador pRetornoWSTransportador = js.Deserialize<TrafegusTypes.retConsultarTransportador>(pRetornoWS.xmlRetorno);

                if (pRetornoWSTransportador.transportador != null)
                {
                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    pRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco" + "";
                }
            }
            else
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco" + "";
            }

            return pRetorno;
        }
        /// <summary>
        /// Records a carrier registration. The stored operation is CadastrarProprietario when
        /// pProprietarioVeiculo is true and CadastrarTransportador otherwise, and the file folder
        /// name follows the same choice. Exceptions are logged and swallowed.
        /// </summary>
        private void GravarXMLTransportador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            String pComplemento, TrafegusTypes.enviarTransportador pCadastroTransportador, Trafegus.retornoWSTrafegus pRetornoWS, int pCodigoUsuario, bool pProprietarioVeiculo)
        {
            try
            {

                String cMensagemRetornoDetalhada = null; //caso tenha erro
                if (pRetornoWS != null)
                {
                    try
                    {
                        JavaScriptSerializer js = new JavaScriptSerializer();

                        TrafegusTypes.retEnviarTransportador pRetornoWSTransportador = js.Deserialize<TrafegusTypes.retEnviarTransportador>(pRetornoWS.xmlRetorno);

                        if (pRetornoWSTransportador.error != null && pRetornoWSTransportador.error.Count() > 0)
                        {
                            cMensagemRetornoDetalhada = "Error:";
                            pRetornoWSTransportador.error.ForEach(x =>
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + String.Format("Cod: {0}, Mensagem: {1}.",
                                                                        x.cod, x.mensagem);
                            });
                        }
                    }
                    catch { }
                }




                string pComplementoGravaXML = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    pComplementoGravaXML = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    // In the sequence case the upsert key is sequence, chosen operation and
                    // carrier key, so owner and carrier records for the same key are kept apart.
                    SaveXmlBD(pSequenciaGerenciamentoRisco, pProprietarioVeiculo ? Enums.Operacao.CadastrarProprietario : Enums.Operacao.CadastrarTransportador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else //se cadastro proprietário veículo tabela GerenciadoraRisco_Retornows
                {
                    pComplementoGravaXML = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" +
                        System.DateTime.Now.ToString("HHmmss");


                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, pProprietarioVeiculo ? Enums.Operacao.CadastrarProprietario : Enums.Operacao.CadastrarTransportador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // The file folder follows the flag, with "CadastrarProprietario" or
                // "CadastrarTransportador".
                SaveXml(pProprietarioVeiculo ? "CadastrarProprietario" : "CadastrarTransportador", pComplementoGravaXML, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);// gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }
        /// <summary>
        /// Lookup record for a carrier. Its database operation follows pProprietarioVeiculo as in
        /// the registration record, so the two share an upsert key. The file folder uses the
        /// Consultar names.
        /// </summary>
        private void GravarXMLConsultaTransportador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            String pComplemento, Trafegus.retornoWSTrafegus pRetornoWS, int pCodigoUsuario, bool pProprietarioVeiculo) //pProprietarioVeiculo = true -> procedimento utilizado pelo cadastro veículo
        {
            try
            {

                String cMensagemRetornoDetalhada = null; //caso tenha erro

                string pComplementoGravaXML = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    pComplementoGravaXML = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    SaveXmlBD(pSequenciaGerenciamentoRisco, pProprietarioVeiculo ? Enums.Operacao.CadastrarProprietario : Enums.Operacao.CadastrarTransportador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else //se cadastro proprietário veículo tabela GerenciadoraRisco_Retornows
                {
                    pComplementoGravaXML = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" +
                        System.DateTime.Now.ToString("HHmmss");


                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, pProprietarioVeiculo ? Enums.Operacao.CadastrarProprietario : Enums.Operacao.CadastrarTransportador, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // Only the reply is written to the file.
                SaveXml(pProprietarioVeiculo ? "ConsultarProprietario" : "ConsultarTransportador", pComplementoGravaXML, null, pRetornoWS.xmlRetorno);// gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }
        #endregion

        #region CadastrarConsultarVeiculo

        /// <summary>
        /// Lookup-then-register for a vehicle, returning RetornoWSVeiculo. EnviarViagem calls it
        /// once for the tractor and once for each non-empty trailer field.
        /// </summary>
        public RetornoWSVeiculo ConsultarCadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco
            , long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            RetornoWSVeiculo retornoVeiculo = new RetornoWSVeiculo();

            bool pCadastrar = false;

            //Consultar Veiculo
            if (ConsultarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario).SituacaoEnvio == Enums.SituacaoEnvio.Falha)
            {
                pCadastrar = true;
            }

            if (pCadastrar) //cadastra o veículo
            {
                //Cadastrar
                return CadastrarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario);
            }
            else
            {
                retornoVeiculo.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                retornoVeiculo.Mensagem = "Arquivo enviado com sucesso!";

                return retornoVeiculo;
            }
        }

        /// <summary>
        /// Loads the vehicle's risk-management data before building the vehicle payload; an Erro
        /// there is thrown and reported as Falha. When the owner's CPF is present, the owner is
        /// first looked up or registered as a carrier. That result is not checked, so the vehicle
        /// is still sent if the owner step fails. The same lookup result is then passed to
        /// EnviarVeiculo.
        /// </summary>
        public RetornoWSVeiculo CadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco
            , long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            RetornoWSVeiculo retornoVeiculo = new RetornoWSVeiculo();
            Trafegus.retornoWSTrafegus retornoWS = null;
            TrafegusTypes.enviarVeiculo enviarVeiculo = null;

            //Busca os dados do veículo que será enviado para a gerenciadora de risco.
            try
            {
                //consultar proprietario do veículo

                GerenciamentoRiscoSelectVeiculoRetorno gerenciamentoRiscoSelectVeiculoRetorno = (new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao)).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
                // Throwing here sends the lookup error through the catch below, which logs it and
                // returns its Mensagem as Falha.
                if (gerenciamentoRiscoSelectVeiculoRetorno.Erro)
                {
                    throw new Exception(gerenciamentoRiscoSelectVeiculoRetorno.Mensagem);
                }

                // The owner call passes pProprietarioVeiculo as false, so its records are stored
                // as CadastrarTransportador rather than CadastrarProprietario.
                if (!String.IsNullOrEmpty(gerenciamentoRiscoSelectVeiculoRetorno.NumeroCPFprop))
                {
                    //cadastra/consulta o proprietário do veículo
                    ConsultarCadastrarTransportador(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                        pSequenciaGerenciamentoRisco, gerenciamentoRiscoSelectVeiculoRetorno.NumeroCPFprop, pCodigoUsuario, false);
                }

                // The builder receives the same lookup result that supplied the owner CPF.
                enviarVeiculo = (new EnviarVeiculo(conexao)).GerarEnviarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo, gerenciamentoRiscoSelectVeiculoRetorno);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoVeiculo.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoVeiculo.Mensagem = cMensagemUsuario;
                return retornoVeiculo;
            }


            //Transmitir
            try
            {
                // The method name "veiculo" is passed in here rather than fixed inside the
                // wrapper.
                retornoWS = TransmitirCadastroVeiculo(pConfiguracao, "veiculo", enviarVeiculo);
            }
            catch (Exception ex)
            {
                // The payload is recorded even though the send threw; the reply argument is null.
                GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, enviarVeiculo, null, pCodigoUsuario);

                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoVeiculo.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoVeiculo.Mensagem = cMensagemUsuario;
                return retornoVeiculo;
            }

            //Grava o XML de envio e retorno,
            GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, enviarVeiculo, retornoWS, pCodigoUsuario);

            // obtem a resposta do webservice
            try
            {
                // The exchange was stored just above; an unreadable reply becomes Falha in the
                // catch below.
                return ProcessarRetornoCadastrarVeiculo(retornoWS);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoVeiculo.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoVeiculo.Mensagem = cMensagemUsuario;
                return retornoVeiculo;
            }
        }

        /// <summary>
        /// Looks up a vehicle with GET on "veiculo/{pVeiculo}"; the result is Sucesso only when the
        /// reply holds a veiculo object. As with the other lookups, nothing is stored when the
        /// sequence is 0.
        /// </summary>
        public RetornoWSVeiculo ConsultarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco
            , long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            RetornoWSVeiculo retornoVeiculo = new RetornoWSVeiculo();
            Trafegus.retornoWSTrafegus retornoWS = null;

            //Transmitir
            try
            {
                retornoWS = TransmitirConsultarVeiculo(pConfiguracao, "veiculo", pVeiculo);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoVeiculo.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoVeiculo.Mensagem = cMensagemUsuario;
                return retornoVeiculo;
            }

            //Grava o XML de envio e retorno,
            //para cada retorno do whebservice chama o método que ira processar o retorno.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                GravarXMLConsultaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, retornoWS, pCodigoUsuario);
            }

            // obtem a resposta do webservice
            try
            {
                // A Falha from here makes ConsultarCadastrarVeiculo register the vehicle.
                return ProcessarRetornoConsultarVeiculo(retornoWS);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retornoVeiculo.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoVeiculo.Mensagem = cMensagemUsuario;
                return retornoVeiculo;
            }
        }

        /// <summary>
        /// The method name and the key are parameters here, and the callers in this class pass
        /// "veiculo". The key becomes the last URL segment.
        /// </summary>
        public Trafegus.retornoWSTrafegus TransmitirConsultarVeiculo(Configuracao pConfiguracao, string pNomeMetodo, string pVeiculo)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.GET, pVeiculo, null, pNomeMetodo, pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// The payload is typed as object and serialized as is, and the method name is a parameter.
        /// </summary>
        public Trafegus.retornoWSTrafegus TransmitirCadastroVeiculo(Configuracao pConfiguracao, string pNomeMetodo, object pCadastroVeiculo)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.POST, null, pCadastroVeiculo, pNomeMetodo, pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// Registration reply read as retEnviarVeiculo. No errors means Sucesso; each error item
        /// adds a line with its code, field, value and message.
        /// </summary>
        private RetornoWSVeiculo ProcessarRetornoCadastrarVeiculo(Trafegus.retornoWSTrafegus pRetornoWS)
        {
            RetornoWSVeiculo pRetorno = new RetornoWSVeiculo();
            pRetorno.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                return pRetorno;
            }

            JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();

            TrafegusTypes.retEnviarVeiculo pRetornoWSVeiculo = js.Deserialize<TrafegusTypes.retEnviarVeiculo>(pRetornoWS.xmlRetorno);

            if (pRetornoWSVeiculo.error == null || pRetornoWSVeiculo.error.Count() == 0)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                pRetorno.Mensagem = "Arquivo enviado com sucesso!";
            }
            else
            {
                string cMensagemRejeicao = "";
                pRetornoWSVeiculo.error.ForEach(x =>
                {
                    cMensagemRejeicao += Environment.NewLine + String.Format("Cod: {0}, Campo: {1}, Valor: {2}, Mensagem: {3}.",
                                                            x.cod, x.campo, x.valor, x.mensagem);
                });

                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
            }

            return pRetorno;
        }
        /// <summary>
        /// Gives Falha for a transport error, an empty body, or a reply without a veiculo object;
        /// gives Sucesso otherwise.
        /// </summary>
        private RetornoWSVeiculo ProcessarRetornoConsultarVeiculo(Trafegus.retornoWSTrafegus pRetornoWS)
        {
            RetornoWSVeiculo pRetorno = new RetornoWSVeiculo();
            pRetorno.EfetuarPesquisa = false;
            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                return pRetorno;
            }
            else if (!string.IsNullOrEmpty(pRetornoWS.xmlRetorno))
            {
                JavaScriptSerializer js = new JavaScriptSerializer();

                TrafegusTypes.retConsultarVeiculo pRetornoWSveiculo = js.Deserialize<TrafegusTypes.retConsultarVeiculo>(pRetornoWS.xmlRetorno);

                if (pRetornoWSveiculo.veiculo != null)
                {
                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    pRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco" + "";
                }
            }
            else
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco" + "";
            }

            return pRetorno;
        }
        /// <summary>
        /// Records a vehicle registration under Operacao.EnviarVeiculo with the folder
        /// "EnviarVeiculo". The database, file-name and error-summary rules are the same as for the
        /// other registration records.
        /// </summary>
        private void GravarXMLVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            String pComplemento, TrafegusTypes.enviarVeiculo pCadastroVeiculo, Trafegus.retornoWSTrafegus pRetornoWS, int pCodigoUsuario)
        {
            try
            {

                String cMensagemRetornoDetalhada = null; //caso tenha erro
                if (pRetornoWS != null)
                {
                    try
                    {
                        JavaScriptSerializer js = new JavaScriptSerializer();

                        TrafegusTypes.retEnviarVeiculo pRetornoWSVeiculo = js.Deserialize<TrafegusTypes.retEnviarVeiculo>(pRetornoWS.xmlRetorno);
                        
                        if (pRetornoWSVeiculo.error != null && pRetornoWSVeiculo.error.Count() > 0)
                        {
                            cMensagemRetornoDetalhada = "Error:";
                            pRetornoWSVeiculo.error.ForEach(x =>
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + String.Format("Cod: {0}, Mensagem: {1}.",
                                                                        x.cod, x.mensagem);
                            });
                        }

                    }
                    catch { }
                }




                string pComplementoGravaXML = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    pComplementoGravaXML = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.EnviarVeiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else //se cadastro proprietário veículo tabela GerenciadoraRisco_Retornows
                {
                    pComplementoGravaXML = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" +
                        System.DateTime.Now.ToString("HHmmss");


                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.EnviarVeiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                SaveXml("EnviarVeiculo", pComplementoGravaXML, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);// gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }

        /// <summary>
        /// Stores a vehicle lookup under the same Operacao.EnviarVeiculo as the registration, so in
        /// the sequence case both write one row. Unlike the other lookup records, the file keeps
        /// the request, which here is the lookup URL, as well as the reply.
        /// </summary>
        private void GravarXMLConsultaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            String pComplemento, Trafegus.retornoWSTrafegus pRetornoWS, int pCodigoUsuario)
        {
            try
            {

                String cMensagemRetornoDetalhada = null; //caso tenha erro

                string pComplementoGravaXML = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    pComplementoGravaXML = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.EnviarVeiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else //se cadastro proprietário veículo tabela GerenciadoraRisco_Retornows
                {
                    pComplementoGravaXML = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" +
                        System.DateTime.Now.ToString("HHmmss");


                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.EnviarVeiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                SaveXml("ConsultarVeiculo", pComplementoGravaXML, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);// gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }
        #endregion

        /// <summary>
        /// Every BLL call made by the methods above uses the connection stored here.
        /// </summary>
        public Trafegus(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Sends one trip. First it loads the risk-management record and the configuration; a
        /// failure there returns Falha. Next it looks up or registers the carrier, the driver, the
        /// tractor and up to three trailers, collecting any failures without stopping. Then it
        /// builds and POSTs the trip, stores the exchange, and interprets the reply.
        /// </summary>
        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            GerenciamentoRiscoSelectRetorno selectGR = null;
            Trafegus.retornoWSTrafegus retornoWS = null;
            TrafegusTypes.enviarViagem enviarViagem = null;
            DrateVio.Virtual.Types.SolriRa.Configuracao configuracao;
            List<string> mensagensAdicionais = new List<string>();
            long sequenciaGerenciamentoRisco = 0;

            //Busca os dados do gerenciamento de risco e a configuração da gerenciadora.
            try
            {
                // The sequence comes from the first DUV. An empty pDUVList makes FirstOrDefault
                // return null, and the resulting exception is caught below and returned as Falha.
                sequenciaGerenciamentoRisco = pDUVList.FirstOrDefault().SequenciaGR;

                DrateVio.Virtual.BLL.GerenciamentoRisco gerenciamentoRiscoBLL = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao);

                //Busca os dados da GERENCIANETO DE RISCO necessários para enviar
                selectGR = gerenciamentoRiscoBLL.SelectGerenciamentoRisco(sequenciaGerenciamentoRisco);
                // A lookup error is rethrown, so the catch returns its Mensagem as Falha before
                // anything is sent.
                if (selectGR.Erro)
                {
                    throw new Exception(selectGR.Mensagem);
                }

                //Carregando as configurações de envio da gerenciadora
                configuracao = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, sequenciaGerenciamentoRisco);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                // Nothing has been sent at this point; the caller gets the bare exception message.
                retorno.Mensagem = cMensagemUsuario;
                return retorno;
            }

            //cadastrando os dados do(s) motorista(s), proprietário do(s) veículo(s), veículo(s)
            try
            {
                //consultando e cadastrando o(s) transportador(es) do(s) veículo(ss)
                RetornoWSMotorista retornoMotorista_F = ConsultarCadastrarTransportador(configuracao, selectGR.GrupoDocumentoOrigem, selectGR.EmpresaDocumentoOrigem,
                                                            selectGR.IdGerenciadoraRisco, sequenciaGerenciamentoRisco, selectGR.CnpjTransportadora, selectGR.UsuarioCodigoInclusao);
                // A registration failure does not stop the trip. Its message is collected and
                // shown later, but only if the trip itself is rejected with errors.
                if (retornoMotorista_F.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                {
                    mensagensAdicionais.Add("[CADASTRO TRANSPORTADOR]: " + retornoMotorista_F.Mensagem);
                }

                //consultando e cadastrando o(s) motorista(s)
                RetornoWSMotorista retornoMotorista = ConsultarCadastrarMotorista(configuracao, selectGR.GrupoDocumentoOrigem, selectGR.EmpresaDocumentoOrigem,
                                                            selectGR.IdGerenciadoraRisco, sequenciaGerenciamentoRisco, selectGR.MotoristaCpf, selectGR.MotoristaNumeroCadastroContribuinteEstrangeiro, selectGR.UsuarioCodigoInclusao);
                // The driver's foreign registration number is passed to the lookup together with
                // the CPF.
                if (retornoMotorista.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                {
                    mensagensAdicionais.Add("[CADASTRO MOTORISTA]: " + retornoMotorista.Mensagem);
                }

                //consultando e cadastrando o(s) veículo(s)
                RetornoWSVeiculo retornoVeiculoCavalo = ConsultarCadastrarVeiculo(configuracao, selectGR.GrupoDocumentoOrigem, selectGR.EmpresaDocumentoOrigem,
                                                            selectGR.IdGerenciadoraRisco, sequenciaGerenciamentoRisco, selectGR.Veiculo, selectGR.UsuarioCodigoInclusao);
                if (retornoVeiculoCavalo.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                {
                    mensagensAdicionais.Add("[CADASTRO VEÍCULO CAVALO]: " + retornoVeiculoCavalo.Mensagem);
                }
                // Trailers are optional, and an empty Carreta field skips its lookup and
                // registration. The tractor in selectGR.Veiculo is always processed.
                if (!String.IsNullOrEmpty(selectGR.Carreta1))
                {
                    RetornoWSVeiculo retornoVeiculoCarreta1 = ConsultarCadastrarVeiculo(configuracao, selectGR.GrupoDocumentoOrigem, selectGR.EmpresaDocumentoOrigem,
                                                            selectGR.IdGerenciadoraRisco, sequenciaGerenciamentoRisco, selectGR.Carreta1, selectGR.UsuarioCodigoInclusao);
                    if (retornoVeiculoCarreta1.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                    {
                        mensagensAdicionais.Add("[CADASTRO VEÍCULO CARRETA1]: " + retornoVeiculoCarreta1.Mensagem);
                    }
                }
                if (!String.IsNullOrEmpty(selectGR.Carreta2))
                {
                    RetornoWSVeiculo retornoVeiculoCarreta2 = ConsultarCadastrarVeiculo(configuracao, selectGR.GrupoDocumentoOrigem, selectGR.EmpresaDocumentoOrigem,
                                                            selectGR.IdGerenciadoraRisco, sequenciaGerenciamentoRisco, selectGR.Carreta2, selectGR.UsuarioCodigoInclusao);
                    if (retornoVeiculoCarreta2.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                    {
                        mensagensAdicionais.Add("[CADASTRO VEÍCULO CARRETA2]: " + retornoVeiculoCarreta2.Mensagem);
                    }

                }

                if (!String.IsNullOrEmpty(selectGR.Carreta3))
                {
                    RetornoWSVeiculo retornoVeiculoCarreta3 = ConsultarCadastrarVeiculo(configuracao, selectGR.GrupoDocumentoOrigem, selectGR.EmpresaDocumentoOrigem,
                                                            selectGR.IdGerenciadoraRisco, sequenciaGerenciamentoRisco, selectGR.Carreta3, selectGR.UsuarioCodigoInclusao);
                    if (retornoVeiculoCarreta3.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                    {
                        mensagensAdicionais.Add("[CADASTRO VEÍCULO CARRETA3]: " + retornoVeiculoCarreta3.Mensagem);
                    }

                }

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                // This catch only logs. An exception during the registration phase sets no result
                // and does not stop the trip from being built and sent.
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
            }

            //Busca os dados do viagem que será enviado para a gerenciadora de risco.
            try
            {
                // configuracao is definitely assigned here because the first catch returns.
                // selectGR supplies the trip data to the builder.
                enviarViagem = (new EnviarViagem(conexao)).GerarEnviarViagem(configuracao, selectGR);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                // Failing to build the trip ends here. Carrier, driver and vehicle registrations
                // already sent stay with the remote service.
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemUsuario;
                return retorno;
            }

            //Transmitir
            try
            {
                // The trip is posted to the "viagem" method; HTTP failures come back in
                // retornoWS.erro rather than as exceptions.
                retornoWS = TransmitirViagem(configuracao, enviarViagem);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                // A send exception returns before GravarXMLViagem, so nothing is stored for this
                // attempt.
                retorno.Mensagem = cMensagemUsuario;
                return retorno;
            }


            // GravarXMLViagem handles its own exceptions, so a storage failure never changes the
            // result returned below.
            GravarXMLViagem(sequenciaGerenciamentoRisco, enviarViagem, retornoWS);

            //obtendo a resposta do webservice
            try
            {
                return ProcessarRetornoEnviarViagem(retornoWS, selectGR, mensagensAdicionais);
            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemUsuario = String.Format("{0}", cMensagem);
                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemUsuario;
                return retorno;
            }
        }

        /// <summary>
        /// Trip request: a POST of the serialized trip payload to the "viagem" method, with the
        /// LoginWS credentials.
        /// </summary>
        private Trafegus.retornoWSTrafegus TransmitirViagem(Configuracao pConfiguracao, TrafegusTypes.enviarViagem pEnviarViagem)
        {
            var returnMensagemWebservice = WebServiceTrafegusEnviar(enumTipoWS.POST, null, pEnviarViagem, "viagem", pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.URL);
            while (!returnMensagemWebservice.IsCompleted) { }
            return returnMensagemWebservice.Result;
        }

        /// <summary>
        /// Interprets the trip reply and writes the outcome back to the risk-management record. A
        /// non-empty sucesso list means Sucesso, with the first item's status as the message when
        /// present, and its cod_viagem, when present, is saved as Autorizado. Otherwise a non-null
        /// error is formatted and saved as Rejeitado. A reply with neither returns the result with
        /// its default values and writes nothing back.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoEnviarViagem(Trafegus.retornoWSTrafegus pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio();

            if (pRetornoWS.erro)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                pRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                // On a transport error nothing is written back, so the risk-management record
                // keeps its previous status.
                return pRetorno;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            TrafegusTypes.retEnviarViagem pRetornoWSViagem = js.Deserialize<TrafegusTypes.retEnviarViagem>(pRetornoWS.xmlRetorno);

            // Only the first sucesso item is read, for both the message and the trip code.
            if (pRetornoWSViagem.sucesso != null && pRetornoWSViagem.sucesso.Count() > 0)
            {
                pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                if (!String.IsNullOrEmpty(pRetornoWSViagem.sucesso.FirstOrDefault().status))
                {
                    pRetorno.Mensagem = String.Format("Sucesso: {0}", pRetornoWSViagem.sucesso.FirstOrDefault().status);
                }
                else
                {
                    pRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }

                //atualiza o gerenciamentorisco informando o código da viagem que foi retornado.
                if (!String.IsNullOrEmpty(pRetornoWSViagem.sucesso.FirstOrDefault().cod_viagem))
                {
                    // Saves cod_viagem against the record's Sequencia with status Autorizado. The
                    // remaining arguments are fixed values.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia,
                        pRetornoWSViagem.sucesso.FirstOrDefault().cod_viagem, 0, Enums.SituacaoEnvioGR.Autorizado, "Autorizado com sucesso.", "", "");
                }
            }
            else
            {
                if (pRetornoWSViagem.error != null)
                {
                    string cMensagemRejeicao = "";
                    // error is re-serialized to JSON so it can be read in two ways. When it is an
                    // IList<object>, its items are deserialized again as typed error objects and
                    // formatted one per line. Any other shape is shown as its raw JSON text.
                    string XmlError = js.Serialize(pRetornoWSViagem.error);

                    if (pRetornoWSViagem.error is IList<object>)
                    {
                        js.Deserialize<List<TrafegusTypes.error>>(XmlError).ForEach(x =>
                        {
                            cMensagemRejeicao += Environment.NewLine + String.Format("Cod: {0}, Campo: {1}, Valor: {2}, Mensagem: {3}.",
                                                                    x.cod, x.campo, x.valor, x.mensagem);
                        });
                    }
                    else
                    {
                        cMensagemRejeicao = XmlError;
                    }

                    string cMensagemAdicional = ""; //veículos/motoristas
                    // Collected registration messages are joined with no separator, and each
                    // starts with its bracketed tag. For example, a failed driver and a failed
                    // tractor give "[CADASTRO MOTORISTA]: ...[CADASTRO VEÍCULO CAVALO]: ...".
                    if (pMensagemAdicional.Count > 0)
                    {
                        pMensagemAdicional.ForEach(x =>
                        {
                            cMensagemAdicional += x;
                        });
                    }

                    pRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    // The registration messages reach only the caller. The rejection written back
                    // below contains only the service's own error text.
                    pRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao + Environment.NewLine + cMensagemAdicional;



                    //atualiza o gerenciamentorisco informando o fato na rejeição
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia,
                        "", 0, Enums.SituacaoEnvioGR.Rejeitado, cMensagemRejeicao, "", "");
                }
            }

            return pRetorno;
        }
        /// <summary>
        /// Writes the request and response to files grouped under SolriRa, then TRAFEGUS, then the
        /// service name, with the directory layout taken from DirectoryStyle.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, string pXmlEnvio, string pXmlRetorno)
        {
            // Helper configured per call; every record of a service goes under its
            // PartnerServiceName folder.
            FileSystemHelper fileSystem = new FileSystemHelper();
            fileSystem.DirectoryStyle = Util.Enums.DirectoryStyle.Directory_ymdhms;
            fileSystem.ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString();
            fileSystem.PartnerName = "TRAFEGUS";
            fileSystem.PartnerServiceName = pNomeServico;

            // Lookup callers pass null as the request text; the complement becomes part of the
            // file name.
            fileSystem.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fileSystem.Dispose();
        }
        /// <summary>
        /// Upserts one GerenciamentoRisco_Xml row keyed by sequence, operation and complement. An
        /// existing row, which the Select result shows as Sequencia &gt; 0, has its texts and DtAlt
        /// replaced; otherwise a new row is inserted with DtInc. Sequence 0 means there is no
        /// record to attach to, and the call does nothing.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, Enums.Operacao pOperacao,
                String pComplemento, String pXmlEnvio, String pXmlRetorno, String cMensagemRetornoDetalhada = null)
        {
            if (pSequenciaGR == 0)
            {
                return;
            }
            BLL.GerenciamentoRisco_Xml gXml = new BLL.GerenciamentoRisco_Xml();
            Types.GerenciamentoRisco_Xml lgXml = new Types.GerenciamentoRisco_Xml();

            // Select must return an object even when no row matches, because its Sequencia is read
            // right away; the insert branch then fills that same object.
            lgXml = gXml.Select(pSequenciaGR, (int)pOperacao, pComplemento);
            if (lgXml.Sequencia > 0)
            {
                // Empty request or reply strings are stored as null, here and on insert.
                lgXml.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                lgXml.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                // The detail text is replaced on update even when it is null, so a later write
                // without errors clears an earlier summary.
                lgXml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                lgXml.DtAlt = DateTime.Now;
                //Atualiza o Xml
                gXml.Update(lgXml);
            }
            else
            {
                //Insere o Xml
                lgXml.Sequencia = pSequenciaGR;
                lgXml.Operacao = (int)pOperacao;
                lgXml.Complemento = pComplemento;
                lgXml.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                lgXml.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                lgXml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                lgXml.DtInc = DateTime.Now;
                gXml.Insert(lgXml);
            }

        }

        /// <summary>
        /// Stores the trip exchange under Operacao.EnviarViagem with the complement
        /// "GerenciamentoRisco", so resending the same sequence updates one row; the file is named
        /// by the sequence number alone. The detail text is "Error:" plus the formatted errors, or
        /// "Return: " plus the first success status. Exceptions are logged and swallowed.
        /// </summary>
        private void GravarXMLViagem(long pSequenciaGerenciamentoRisco, TrafegusTypes.enviarViagem pEnviarViagem, Trafegus.retornoWSTrafegus pRetornoWS)
        {
            try
            {
                String cMensagemRetornoDetalhada = null; //caso tenha erro
                if (pRetornoWS != null)
                {
                    try
                    {
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        TrafegusTypes.retEnviarViagem pRetornoWSBooking = js.Deserialize<TrafegusTypes.retEnviarViagem>(pRetornoWS.xmlRetorno);

                        // error takes priority over sucesso when a reply carries both.
                        if (pRetornoWSBooking.error != null)
                        {
                            string XmlError = js.Serialize(pRetornoWSBooking.error);

                            cMensagemRetornoDetalhada = "Error:";
                            // This branches the same way as ProcessarRetornoEnviarViagem: list
                            // items are formatted one per line, and any other shape is appended as
                            // raw JSON, giving for example "Error:" followed directly by the
                            // object text.
                            if (pRetornoWSBooking.error is IList<object>)
                            {
                                js.Deserialize<List<TrafegusTypes.error>>(XmlError).ForEach(x =>
                                {
                                    cMensagemRetornoDetalhada += Environment.NewLine + String.Format("Cod: {0}, Campo: {1}, Valor: {2}, Mensagem: {3}.",
                                                                            x.cod, x.campo, x.valor, x.mensagem);
                                });
                            }
                            else
                            {
                                cMensagemRetornoDetalhada += XmlError;
                            }
                        }
                        else if (pRetornoWSBooking.sucesso != null && !String.IsNullOrEmpty(pRetornoWSBooking.sucesso.FirstOrDefault().status))
                        {
                            cMensagemRetornoDetalhada = String.Format("Return: {0}", pRetornoWSBooking.sucesso.FirstOrDefault().status);
                        }
                    }
                    catch { }
                }

                // The trip record is keyed only by sequence, operation and the fixed complement,
                // unlike the per-entity registration records.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.EnviarViagem, "GerenciamentoRisco", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // The file name is just the sequence number, for example "987", with no time
                // suffix.
                SaveXml("EnviarViagem", pSequenciaGerenciamentoRisco.ToString(), pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);
                //gravando xml file.

            }
            catch (Exception ex)
            {
                //Mostra o erro,  monta o erro usando o ex.Message, ex.InnerException, ex.StackTrace

                string cMensagem = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine
                                                    + " StackTrace: {2}", cMensagem, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                return;
            }

        }
    }

}
