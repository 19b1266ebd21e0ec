/*
 * Runs freight payment through Repom's HTTP JSON service, with TransmitirRepom performing every
 * request. Token logs in and keeps the bearer token in tokenAutenticacao; the operations that send
 * call Token before sending with it. Token loads Configuracao only while it is null, and the URL
 * and proxy of later calls come from it. Shipping calls go through ExecutarShipping, which parses
 * with ProcessarRetornoShipping, saves the exchange to disk and to the file table, then applies it
 * to the contract. Route and operation imports parse with the stricter Ler<T>.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.Repom;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Freight payment through Repom's REST service (JSON, bearer token): the shipping (contract) is
    /// sent, cancelled, interrupted, closed and its instalments paid; routes are registered and the
    /// client's operations imported. The service's address is the administrator's configured one
    /// (administradorapef_urlwebservice). Every operation answers Sim or Nao and never throws.
    /// </summary>
    public class Repom : BaseObject
    {
        #region Tipos
        /// <summary>
        /// The member names become the HTTP method through pTipo.ToString(), so they must stay
        /// valid verbs.
        /// </summary>
        public enum enumTipoWS
        {
            GET,
            POST
        }

        /// <summary>What a call to Repom sent and got back; erro when it failed (jsonRetorno still holds the body of a refused call).</summary>
        public class retornoWSRepom
        {
            /// <summary>
            /// Set only when the request raised a WebException; mensagem then holds that
            /// exception's message.
            /// </summary>
            public bool erro { get; set; }
            public string mensagem { get; set; }
            public string jsonEnvio { get; set; }
            /// <summary>
            /// For a GET with no argument, jsonEnvio stays null.
            /// </summary>
            public string jsonRetorno { get; set; }
        }
        #endregion

        #region Variáveis
        PelvivioConnection pelvivioConnection;
        int grupo;
        int empresa;

        /// <summary>
        /// Set by CarregarConfiguracao, or by Token while still null. Once set it is kept, so a
        /// later Token for another pGrupo/pEmpresa logs in with the first company's login and URL.
        /// </summary>
        public ConfiguracaoIntegracaoAdministradora Configuracao;
        /// <summary>
        /// Replaced on each successful Token; a failed Token leaves the previous value in place.
        /// </summary>
        public string tokenAutenticacao;
        /// <summary>
        /// Second part of the stored "itinerary/route" code, set by RouteRequestAutomatic.
        /// </summary>
        public string codigoExternoRota;
        public string codigoExternoRoteiro;
        #endregion

        #region Construtores
        public Repom(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            pelvivioConnection = pConexao;
            grupo = pGrupo;
            empresa = pEmpresa;
        }
        #endregion

        #region Configuração e acesso
        /// <summary>The company's Repom configuration (login and address of the service).</summary>
        public void CarregarConfiguracao(int pGrupo, int pEmpresa)
        {
            Configuracao = BLL.PEF.Configuracao.Carregar(pelvivioConnection, pGrupo, pEmpresa, (int)Adiministradora.Repom);
        }

        /// <summary>Logs in with the configured user; on Sim tokenAutenticacao holds the bearer token.</summary>
        public RetornoWSDrateVio Token(int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pGrupo, EmpresaPEF = pEmpresa };
            try
            {
                if (Configuracao == null)
                    CarregarConfiguracao(pGrupo, pEmpresa);
                // Password-grant credentials serialised as the JSON body, posted to the Token
                // method without a bearer token.
                string jsonEnvio = new JavaScriptSerializer().Serialize(new { grant_type = "password", username = Configuracao.Login.Usuario, password = Configuracao.Login.Senha });
                retornoWSRepom retornoWS = TransmitirRepom(enumTipoWS.POST, jsonEnvio, "Token", null, Configuracao.UrlWebService);
                // A transport failure stops here with its message. Invalid JSON makes Deserialize
                // throw, and a body without access_token fails on the next check; the catch
                // reports all of these as Nao.
                if (retornoWS.erro)
                    throw new Exception("Ocorreu erro ao obter o token de acesso: " + retornoWS.mensagem);
                retToken token = new JavaScriptSerializer().Deserialize<retToken>(retornoWS.jsonRetorno);
                if (token == null || string.IsNullOrEmpty(token.access_token))
                    throw new Exception("A administradora não retornou o token de acesso.");
                tokenAutenticacao = token.access_token;
                retorno.SituacaoEnvio = SituacaoEnvio.Sim;
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Nao;
                retorno.Sucesso = false;
                retorno.MensagemCompleta = ex.Message;
            }
            return retorno;
        }

        /// <summary>
        /// Calls pMetodo of the service at pUrlWebService: a GET carries pJsonEnvio as the rest of the
        /// path, a POST as its JSON body; pToken, when given, goes as the bearer token.
        /// </summary>
        public retornoWSRepom TransmitirRepom(enumTipoWS pTipo, string pJsonEnvio, string pMetodo, string pToken, string pUrlWebService)
        {
            retornoWSRepom retorno = new retornoWSRepom() { jsonEnvio = pJsonEnvio };
            // Trailing slashes are trimmed from the address, then the method is appended, and for
            // a GET the argument follows as one more path segment. For example, base "X/" with
            // "Route/RouteRequest" gives "X/Route/RouteRequest", and a GET of "Operation" with
            // "42" gives "X/Operation/42".
            string url = pUrlWebService.TrimEnd('/') + "/" + pMetodo + (pTipo == enumTipoWS.GET && !string.IsNullOrEmpty(pJsonEnvio) ? "/" + pJsonEnvio : "");
            try
            {
                HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(url);
                requisicao.Method = pTipo.ToString();
                requisicao.Accept = "application/json";
                // A proxy is applied only when a configuration is loaded and defines one.
                if (Configuracao != null && Configuracao.Proxy != null)
                    requisicao.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                if (!string.IsNullOrEmpty(pToken))
                    requisicao.Headers.Add("Authorization", "Bearer " + pToken);
                if (pTipo == enumTipoWS.POST)
                {
                    // The body is UTF-8 and ContentLength is its byte count, not its character
                    // count; a null body posts as empty.
                    byte[] corpo = Encoding.UTF8.GetBytes(pJsonEnvio ?? "");
                    requisicao.ContentType = "application/json";
                    requisicao.ContentLength = corpo.Length;
                    using (Stream fluxo = requisicao.GetRequestStream())
                        fluxo.Write(corpo, 0, corpo.Length);
                }
                // The response body is read whole as UTF-8.
                using (WebResponse resposta = requisicao.GetResponse())
                using (StreamReader leitor = new StreamReader(resposta.GetResponseStream(), Encoding.UTF8))
                    retorno.jsonRetorno = leitor.ReadToEnd();
            }
            catch (WebException ex)
            {
                // Error statuses arrive as WebException. Any response body is still read so that
                // Ler and ProcessarRetornoShipping can report Repom's own errors.
                retorno.erro = true;
                retorno.mensagem = ex.Message;
                if (ex.Response != null)
                    using (StreamReader leitor = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                        retorno.jsonRetorno = leitor.ReadToEnd();
            }
            return retorno;
        }
        #endregion

        #region Shipping
        /// <summary>Sends the contract to Repom; on Sim the contract holds Repom's shipping id and its CIOT.</summary>
        public RetornoWSDrateVio Shipping(long pSequenciaPEF)
        {
            // Identifier is group-company-sequence, as in "1-2-350". A missing hired party or
            // driver sends null documents, empty plates are dropped, and a null instalment list
            // sends an empty Installments array.
            return ExecutarShipping(pSequenciaPEF, TipoProcessamento.Viagem, "Shipping", "Shipping", pef => new
            {
                Identifier = string.Format("{0}-{1}-{2}", pef.Grupo, pef.Empresa, pef.SequenciaPEF),
                ContractorDocument = pef.CnpjFilialContratante,
                HiredDocument = pef.Contratado == null ? null : pef.Contratado.Codigo,
                HiredRNTRC = pef.Contratado == null ? null : pef.Contratado.NumeroRntrc,
                DriverDocument = pef.Motorista == null ? null : pef.Motorista.Codigo,
                Vehicles = new[] { pef.PlacaVeiculo, pef.PlacaCarreta1, pef.PlacaCarreta2, pef.PlacaCarreta3 }.Where(p => !string.IsNullOrEmpty(p)).Select(p => new { LicensePlate = p }).ToArray(),
                StartDate = pef.DtPrevisaoSaida,
                EndDate = pef.DtPrevisaoChegada,
                Weight = pef.PesoTotalCarga,
                FreightValue = pef.ValorTotalFrete,
                TollValue = pef.ValorTotalPedagio,
                INSSValue = pef.ValorTotalINSS,
                IRRFValue = pef.ValorTotalIRRF,
                SestSenatValue = pef.ValorTotalSestSenat,
                Installments = (pef.Parcelas ?? new List<Types.PEF.Parcela>()).Select(p => new { Identifier = p.IDParcelaPEF, DueDate = p.DtVencimento, Value = p.Valor }).ToArray()
            });
        }

        /// <summary>Cancels the shipping at Repom (pInterromper: interrupts it instead, the trip having started); on Sim the contract holds the protocol.</summary>
        public RetornoWSDrateVio ShippingCancel(long pSequenciaPEF, string pMotivoCancelamento, bool pInterromper)
        {
            // pInterromper switches all three of processing type, saved-file context and method
            // path. Both variants send only the shipping id and the reason.
            return ExecutarShipping(pSequenciaPEF, pInterromper ? TipoProcessamento.InterromperViagem : TipoProcessamento.CancelarViagem,
                pInterromper ? "ShippingInterruption" : "ShippingCancel", pInterromper ? "Shipping/Interruption" : "Shipping/Cancel",
                pef => new { ShippingId = pef.IDViagemAdministradora, Reason = pMotivoCancelamento });
        }

        public RetornoWSDrateVio ShippingInterruption(long pSequenciaPEF, string pMotivoInterromper)
        {
            // Delegates to ShippingCancel with pInterromper true, so the answer is processed as
            // InterromperViagem.
            return ShippingCancel(pSequenciaPEF, pMotivoInterromper, true);
        }

        /// <summary>Closes the shipping at Repom; on Sim the contract holds the closing protocol.</summary>
        public RetornoWSDrateVio ShippingTerminate(long pSequenciaPEF)
        {
            // Sends only the shipping id; the answer is applied as FinalizarFrete.
            return ExecutarShipping(pSequenciaPEF, TipoProcessamento.FinalizarFrete, "ShippingTerminate", "Shipping/Terminate",
                pef => new { ShippingId = pef.IDViagemAdministradora });
        }

        /// <summary>Pays at Repom the contract's instalment that is the account payable pSequencia of the branch.</summary>
        public RetornoWSDrateVio ShippingPaymen(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // The contract sequence is looked up outside any try, so an exception here reaches the
            // caller instead of becoming a Nao result.
            long sequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            RetornoWSDrateVio retorno = ExecutarShipping(sequenciaPEF, TipoProcessamento.Pagamento, "ShippingPayment", "ShippingPayment", pef =>
            {
                // Runs inside pMontar, after login. An account payable that is not an instalment
                // of the contract still costs a token request, then becomes Nao through
                // ExecutarShipping's catch.
                Types.PEF.Parcela parcela = (pef.Parcelas ?? new List<Types.PEF.Parcela>())
                    .FirstOrDefault(p => p.Filial == pFilial && p.Unidade == pUnidade && p.SequenciaContaAPagar == pSequencia);
                if (parcela == null)
                    throw new Exception(string.Format("A conta a pagar {0} não é parcela do Pagamento Eletrônico de Frete {1}.", pSequencia, pef.SequenciaPEF));
                return new { ShippingId = pef.IDViagemAdministradora, Installment = parcela.IDParcelaPEF, Value = parcela.Valor };
            });
            // The instalment keys are set after the call whatever its outcome, since
            // ExecutarShipping keys the result only by contract.
            retorno.GrupoParcela = pGrupo;
            retorno.EmpresaParcela = pEmpresa;
            retorno.FilialParcela = pFilial;
            retorno.UnidadeParcela = pUnidade;
            retorno.SequenciaParcela = pSequencia;
            return retorno;
        }

        /// <summary>
        /// One call on a shipping: the contract is loaded, logged in, sent as pMontar builds it, the
        /// exchange stored (file and pagamentoeletronicofrete_arquivo) and Repom's answer applied to
        /// the contract (ProcessarRetornoAdministradora, which fails on Repom's errors).
        /// </summary>
        private RetornoWSDrateVio ExecutarShipping(long pSequenciaPEF, TipoProcessamento pTipoProcessamento, string pContexto, string pMetodo, Func<Types.PEF.PEF, object> pMontar)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = pSequenciaPEF };
            try
            {
                Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
                if (pef == null)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                // Logs in on every shipping call; a Nao answer from Token aborts with its message.
                RetornoWSDrateVio retornoToken = Token(grupo, empresa);
                if (retornoToken.SituacaoEnvio == SituacaoEnvio.Nao)
                    throw new Exception(retornoToken.MensagemCompleta);

                // pMontar runs here, after login, so exceptions from the builders are reported the
                // same way as transport errors.
                string jsonEnvio = new JavaScriptSerializer().Serialize(pMontar(pef));
                retornoWSRepom retornoWS = TransmitirRepom(enumTipoWS.POST, jsonEnvio, pMetodo, tokenAutenticacao, Configuracao.UrlWebService);
                // Parsing comes before saving. A transport failure with no body therefore throws
                // before anything is stored, while a refused call with a body is still saved and
                // recorded as unsuccessful.
                RetornoWSAdministradora retornoAdministradora = ProcessarRetornoShipping(retornoWS);

                // The contract sequence names the saved exchange, and pContexto, not the method
                // path, is the partner service.
                SaveXml(pContexto, pSequenciaPEF.ToString(), retornoWS.jsonEnvio, retornoWS.jsonRetorno);
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Adiministradora.Repom, pTipoProcessamento, null,
                    retornoWS.jsonEnvio, retornoWS.jsonRetorno, retornoAdministradora.Mensagens.All(m => m.Tipo != TipoMensagemRetorno.Erro));
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pSequenciaPEF), pTipoProcessamento, retornoAdministradora, true);

                retorno.SituacaoEnvio = SituacaoEnvio.Sim;
                retorno.MensagemCompleta = retornoAdministradora.MensagemCompleta;
                retorno.IdViagemAdministradora = retornoAdministradora.IdViagemAdministradora;
                retorno.NumeroCIOT = retornoAdministradora.NumeroCIOT;
                retorno.NumeroProtocolo = retornoAdministradora.NumeroProtocolo;
                retorno.NumeroCancelamento = retornoAdministradora.NumeroProtocoloCancelamento;
                retorno.NumeroEncerramento = retornoAdministradora.NumeroProtocoloEncerramento;
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Nao;
                retorno.Sucesso = false;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Repom's answer as the contract's integration reads it: one message (Ok on status 200/201,
        /// else Erro with Repom's errors), the shipping id, the CIOT and the protocol, which stands
        /// for the call made (opening, cancelling or closing).
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoShipping(retornoWSRepom pRetornoWS)
        {
            // Only a failed call with no body throws; a refused call that returned a body goes on
            // to be parsed.
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Adiministradora.Repom) { AdministradoraPEF = (int)Adiministradora.Repom };
            retShipping shipping = null;
            try
            {
                // Malformed JSON is swallowed here and handled below like an answer with no
                // Response.
                shipping = new JavaScriptSerializer().Deserialize<retShipping>(pRetornoWS.jsonRetorno);
            }
            catch { }

            MensagemRetorno mensagem = new MensagemRetorno();
            // An unreadable answer becomes an Erro message that quotes the raw body.
            if (shipping == null || shipping.Response == null)
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
                mensagem.Descricao = string.Format("Não foi possível interpretar o retorno da administradora: {0}", pRetornoWS.jsonRetorno);
            }
            else if (shipping.Response.StatusCode == 200 || shipping.Response.StatusCode == 201)
            {
                mensagem.Tipo = TipoMensagemRetorno.Ok;
                mensagem.Descricao = shipping.Response.Message;
                // A 200 or 201 with no Result still counts as Ok, leaving id, CIOT and protocol
                // unset.
                if (shipping.Result != null)
                {
                    retornoWS.IdViagemAdministradora = shipping.Result.ShippingId;
                    retornoWS.NumeroCIOT = shipping.Result.Ciot;
                    retornoWS.NumeroProtocolo = shipping.Result.Protocol;
                }
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
                mensagem.CodigoErroAdministradora = shipping.Response.StatusCode.ToString();
                // Repom's message comes first, then each listed error, blanks dropped, one per
                // line; for example message "Invalid" and errors "A" and an empty one give
                // "Invalid" and "A" on two lines.
                mensagem.Descricao = string.Join(Environment.NewLine, new[] { shipping.Response.Message }
                    .Concat((shipping.Errors ?? new List<retErro>()).Select(e => e.Message)).Where(m => !string.IsNullOrEmpty(m)));
            }
            retornoWS.Mensagens.Add(mensagem);
            // MensagemCompleta is this single message's description, unlike Pamcary's joined
            // messages.
            retornoWS.MensagemCompleta = mensagem.Descricao;
            retornoWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWS.ArquivoRetorno = pRetornoWS.jsonRetorno;
            return retornoWS;
        }
        #endregion

        #region Rotas e operações
        /// <summary>
        /// Makes sure Repom knows the company's route pTrajeto (pIdaVolta 1: there and back): the
        /// codes Repom gave it are reused (trajeto_administradorapef.codigoexterno, "itinerary/route"),
        /// else the route is requested from its origin and destination and its codes stored. On Sim
        /// codigoExternoRoteiro and codigoExternoRota hold them.
        /// </summary>
        public RetornoWSDrateVio RouteRequestAutomatic(int pGrupo, int pEmpresa, int pFilial, int pTrajeto, int pIdaVolta = 0)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pGrupo, EmpresaPEF = pEmpresa };
            try
            {
                using (var trajetoAdministradora = new BLL.Trajeto_AdministradoraPEF(pelvivioConnection))
                {
                    // A null or empty Codigoexterno means no codes are stored for this route and
                    // Repom, so the route is requested.
                    Types.Trajeto_AdministradoraPEF codigo = trajetoAdministradora.GetIdRotaAdministradora(pGrupo, pEmpresa, pTrajeto, (int)Adiministradora.Repom);
                    if (string.IsNullOrEmpty(codigo.Codigoexterno))
                    {
                        Types.Trajeto trajeto = new BLL.Trajeto(pelvivioConnection).Select(pGrupo, pEmpresa, pTrajeto);
                        if (!trajeto.HasRow)
                            throw new Exception(string.Format("Trajeto {0} não encontrado.", pTrajeto));
                        // Login happens only on this path, so a stored code needs no call to
                        // Repom. A failed Token result is returned as it is.
                        RetornoWSDrateVio retornoToken = Token(pGrupo, pEmpresa);
                        if (retornoToken.SituacaoEnvio == SituacaoEnvio.Nao)
                            return retornoToken;

                        // Branch is the filial and RoundTrip is true only for pIdaVolta 1;
                        // countries, states and cities come from the local route.
                        string jsonEnvio = new JavaScriptSerializer().Serialize(new
                        {
                            Branch = pFilial,
                            Description = trajeto.Descricao,
                            Origin = new { Country = trajeto.PaisOrigem, State = trajeto.UfOrigem, City = trajeto.CidadeOrigem },
                            Destination = new { Country = trajeto.PaisDestino, State = trajeto.UfDestino, City = trajeto.CidadeDestino },
                            RoundTrip = pIdaVolta == 1
                        });
                        retornoWSRepom retornoWS = TransmitirRepom(enumTipoWS.POST, jsonEnvio, "Route/RouteRequest", tokenAutenticacao, Configuracao.UrlWebService);
                        // Saved before parsing, so even a refused request leaves its exchange on
                        // disk.
                        SaveXml("RouteRequest", pTrajeto.ToString(), retornoWS.jsonEnvio, retornoWS.jsonRetorno);
                        retRoute rota = Ler<retRoute>(retornoWS, r => r.Response, r => r.Errors);
                        // Ler has already rejected non-200/201 answers; here only RouteCode is
                        // required, and nothing is stored without it.
                        if (rota.Result == null || string.IsNullOrEmpty(rota.Result.RouteCode))
                            throw new Exception("A administradora não retornou o código da rota.");

                        codigo = new Types.Trajeto_AdministradoraPEF()
                        {
                            Grupo = pGrupo, Empresa = pEmpresa, Trajeto = pTrajeto, AdministradoraPEF = (int)Adiministradora.Repom,
                            Codigoexterno = rota.Result.TraceCode + "/" + rota.Result.RouteCode,
                            DtInc = DateTime.Now, DtAlt = DateTime.Now
                        };
                        trajetoAdministradora.Insert(codigo);
                    }
                    // For example TraceCode "T9" and RouteCode "R4" are stored as "T9/R4" and
                    // split back into roteiro "T9" and rota "R4". A code with no slash fills only
                    // codigoExternoRoteiro and leaves codigoExternoRota null.
                    string[] codigos = codigo.Codigoexterno.Split('/');
                    codigoExternoRoteiro = codigos[0];
                    codigoExternoRota = codigos.Length > 1 ? codigos[1] : null;
                }
                retorno.SituacaoEnvio = SituacaoEnvio.Sim;
                // The route code, not a trip id, goes back in IdViagemAdministradora.
                retorno.IdViagemAdministradora = codigoExternoRota;
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Nao;
                retorno.Sucesso = false;
                retorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>Imports the operations Repom allows the company (administradorapef_operacao), replacing those imported before.</summary>
        public RetornoWSDrateVio Operation(int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pGrupo, EmpresaPEF = pEmpresa };
            try
            {
                RetornoWSDrateVio retornoToken = Token(pGrupo, pEmpresa);
                if (retornoToken.SituacaoEnvio == SituacaoEnvio.Nao)
                    return retornoToken;
                // A GET with no argument, so the URL ends at the Operation method.
                retornoWSRepom retornoWS = TransmitirRepom(enumTipoWS.GET, null, "Operation", tokenAutenticacao, Configuracao.UrlWebService);
                SaveXml("Operation", pEmpresa.ToString(), retornoWS.jsonEnvio, retornoWS.jsonRetorno);
                // Ler fails the import on a refused answer before anything stored is replaced.
                retOperation operacoes = Ler<retOperation>(retornoWS, r => r.Response, r => r.Errors);
                // A null Result list gives an empty list, which replaces the stored operations
                // with none and reports 0 imported.
                List<retOperationResult> lista = operacoes.Result ?? new List<retOperationResult>();
                // Each operation becomes an identifier/description pair.
                BLL.PEF.AdministradoraPEF_Operacao.Substituir(pelvivioConnection, pGrupo, pEmpresa, (int)Adiministradora.Repom,
                    lista.Select(o => new KeyValuePair<string, string>(o.OperationIdentifier, o.Description)).ToList());
                retorno.SituacaoEnvio = SituacaoEnvio.Sim;
                retorno.MensagemCompleta = string.Format("{0} operação(ões) importada(s).", lista.Count);
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Nao;
                retorno.Sucesso = false;
                retorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>Repom's answer as T; fails with Repom's message and errors unless its status is 200/201.</summary>
        private static T Ler<T>(retornoWSRepom pRetornoWS, Func<T, retResposta> pResposta, Func<T, List<retErro>> pErros) where T : class
        {
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            // Unlike ProcessarRetornoShipping, malformed JSON is not swallowed; Deserialize throws
            // and the caller's catch reports it.
            T retorno = new JavaScriptSerializer().Deserialize<T>(pRetornoWS.jsonRetorno);
            retResposta resposta = retorno == null ? null : pResposta(retorno);
            // An answer with no Response section also fails, quoting the raw body in place of
            // Repom's message, followed by any listed errors.
            if (resposta == null || (resposta.StatusCode != 200 && resposta.StatusCode != 201))
                throw new Exception(string.Join(Environment.NewLine, new[] { resposta == null ? pRetornoWS.jsonRetorno : resposta.Message }
                    .Concat(((retorno == null ? null : pErros(retorno)) ?? new List<retErro>()).Select(e => e.Message))));
            return retorno;
        }
        #endregion

        #region Arquivos
        private void SaveXml(string pContext, string pComplementoNome, string pJsonEnvio, string pJsonRetorno)
        {
            // The helper is given year-month directories, service PEF, partner Repom and the
            // operation as partner service; the JSON bodies are what it stores, with
            // pComplementoNome as the name complement.
            using (FileSystemHelper fileSystemHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.YearMonth,
                ServiceName = "PEF",
                PartnerName = "Repom",
                PartnerServiceName = pContext
            })
                fileSystemHelper.SaveXml(pComplementoNome, pJsonEnvio, pJsonRetorno);
        }
        #endregion
    }
}
