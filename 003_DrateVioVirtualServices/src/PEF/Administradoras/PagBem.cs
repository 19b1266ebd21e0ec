/*
 * Talks to one payment administrator's REST API for freight payment trips: registering the
 * contractor, driver, vehicles and payment cards, then creating, querying, releasing, closing and
 * cancelling the trip, plus a reconciliation query for one date. Every public operation follows
 * the same path. It obtains or reuses the bearer token through Token, sends through
 * TransmitirPagBem (which runs WebServicePagBem to completion), and passes the raw reply to a
 * matching ProcessarRetorno method that reduces it to one message, which is then mapped onto
 * SituacaoEnvio Realizada or NaoRealizada. The instance shares Configuracao and tokenAutenticacao
 * across calls, so a CarregarConfiguracao overload must run before the first request. The
 * trip-level operations load it themselves, while the registration operations rely on it already
 * being loaded. AdicionarContratoFrete runs the registration calls in order before posting the
 * trip, and failures in those steps are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.PagBem;
using System.Net.Http;
using Newtonsoft.Json;
using DrateVio.Virtual.BLL.PEF.PagBem;
using System.Web.Script.Serialization;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.BLL;
using System.Net.Http.Headers;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Client for the payment administrator's REST API. Each public method loads or receives the
    /// trip (PEF), makes sure a bearer token exists, sends one request, and turns the reply into a
    /// RetornoWSDrateVio. Each reply is also recorded with SaveXml, and, for the registration
    /// calls, with PagamentoEletronicoFrete_Arquivo. One instance is bound to one grupo/empresa
    /// pair, and it caches both the configuration and the token.
    /// </summary>
    public class PagBem : BaseObject
    {
        /// <summary>
        /// Database connection received in the constructor. It is used to load trips and
        /// configuration, write the error log and record request and reply files against the trip.
        /// </summary>
        PelvivioConnection pelvivioConnection;
        /// <summary>
        /// Raw outcome of one HTTP exchange. WebServicePagBem fills it and each ProcessarRetorno
        /// method reads it; it carries text only, with no parsed content.
        /// </summary>
        public class retornoWSPagBem
        {
            /// <summary>
            /// True when the HTTP status was not a success code or the exchange threw; false only
            /// after a success status. Processors read erro with an empty body as a transport
            /// failure, and erro with a body as a reply still worth parsing for the administrator's
            /// own error list.
            /// </summary>
            public bool erro { get; set; }
            /// <summary>
            /// Error text built by WebServicePagBem. It names the method and request on an HTTP
            /// error, or lists exception message, inner exception and stack trace on a thrown
            /// failure. It stays null when erro is false.
            /// </summary>
            public string mensagem { get; set; }
            /// <summary>
            /// What was sent. This is the JSON body for POST, PUT and a DELETE with a body, and the
            /// full address for GET and a DELETE without one. It stays null when a POST or PUT had
            /// no object, as in the release call.
            /// </summary>
            public string jsonEnvio { get; set; }
            /// <summary>
            /// Response body as text, read whatever the status code was. It stays null when the
            /// exchange threw before the body could be read; that is the case processors treat as a
            /// transport failure.
            /// </summary>
            public string jsonRetorno { get; set; }
        }
        /// <summary>
        /// One extra request header; WebServicePagBem adds each one to the client's default headers
        /// as a name and value pair.
        /// </summary>
        public class parametroHeader
        {
            public string key { get; set; }
            public string value { get; set; }
        }
        /// <summary>
        /// Selects the HTTP verb in WebServicePagBem, which has send branches for POST, PUT, GET
        /// and DELETE.
        /// </summary>
        public enum enumTipoWS { POST = 1, GET = 2, PATCH = 3, PUT = 4, DELETE = 5 }
        /// <summary>
        /// Group and company the instance is bound to. They are used to load trips and
        /// configuration, and the registration catch blocks use them to record local errors against
        /// the trip.
        /// </summary>
        int grupo;
        int empresa;
        /// <summary>
        /// Bearer token cached for the life of the instance. Token sets it to an empty string when
        /// credentials are missing and reuses any non-empty value. Otherwise it replaces the token
        /// with the result of a new request, which is null when that request fails.
        /// </summary>
        public string tokenAutenticacao;
        Util.Structs.ProxySettings proxy;
        /// <summary>
        /// Set by CarregarConfiguracao. It supplies UrlWebService, the Login credentials and
        /// AmbienteEmissao. It is null until an overload runs, so a request made earlier fails in
        /// Token when Login is read, and that failure comes back as NaoRealizada.
        /// </summary>
        public DrateVio.Virtual.Types.ConfiguracaoIntegracaoAdministradora Configuracao;

        /// <summary>
        /// Writes the sent and received text to disk through FileSystemHelper, in a per-day
        /// directory layout under service PEF and partner PagBem. pContext becomes the partner
        /// service name, and pComplementoNome (the trip sequence or a date) is passed as the name
        /// complement. The helper is disposed after the single save.
        /// </summary>
        private void SaveXml(string pContext,string pComplementoNome, string pJsonEnvio, string pJsonRetorno)
        {
            FileSystemHelper pFileSystemHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.ByDay,
                ServiceName = "PEF",
                PartnerName = "PagBem",
                PartnerServiceName = pContext.ToString()
            };
            // An exception from this save propagates. Every caller invokes SaveXml inside its try
            // block, so a disk failure makes the operation NaoRealizada even after the
            // administrator has already answered.
            pFileSystemHelper.SaveXml(pComplementoNome, pJsonEnvio, pJsonRetorno);
            pFileSystemHelper.Dispose();
        }

        /// <summary>
        /// Método Associação do Cartão com o Portador
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        /// <param name="pCnpjCpfCodigo">CNPJ/CPF/Código do Contratado</param>
        /// <param name="pNumeroCartao">Nro. do Cartão</param>
        /// <param name="pPef">Viagem</param>
        public RetornoWSDrateVio AssociacaoCartaoPortador(long pSequenciaPEF, string pCnpjCpfCodigo, string pNumeroCartao, string pResponsavelCpf, DrateVio.Virtual.Types.PEF.PEF pPef = null)
        {
            // The trip is read only when the caller did not pass one; AdicionarContratoFrete
            // passes its own, so the trip is loaded once for the whole sequence. This load runs
            // outside the try block, so a failure here reaches the caller as an exception and not
            // as a NaoRealizada result.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            // The result starts with the trip's keys. Every path below either sets its send state
            // or returns a different result object.
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                // Reuses the cached token or requests one. A NaoRealizada token result is returned
                // unchanged, so the caller sees the token or credential message and no card
                // message.
                RetornoWSDrateVio pTokenReturn = this.Token(pPef.Grupo, pPef.Empresa, pSequenciaPEF, pPef.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                // Checked after the token step, so a missing card number costs one token request
                // at most. It becomes an exception that the catch below turns into code 1 and
                // records against the trip.
                if (String.IsNullOrEmpty(pNumeroCartao))
                    throw new Exception("Processo Abortado! Número do cartão não informado.");

                //Verificar se cartão está associado ao portador
                var pConsultarCartaoPagBem = this.ConsultarCartaoPagBem(pSequenciaPEF, pCnpjCpfCodigo,pNumeroCartao,pResponsavelCpf, pPef);
                // A failed card lookup stops the association. The caller then receives the
                // lookup's own rejection or transport message, and no PUT is attempted.
                if (pConsultarCartaoPagBem.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pConsultarCartaoPagBem;

                // ConsultarCartaoPagBem fills NumeroProtocolo with the card number only when the
                // contractor's current card equals pNumeroCartao, so a non-empty value means the
                // card is already in place. Example: asking for card 1111 while the administrator
                // lists 2222 as current leaves it empty, and the PUT below runs.
                if (!String.IsNullOrEmpty(pConsultarCartaoPagBem.NumeroProtocolo))
                {
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                    pRetorno.MensagemCompleta = "Cartão já associado ao transportador";
                    return pRetorno;
                }
                // The body is built from the contractor document, the responsible person's
                // document (null when called for the driver) and the card number. It is then sent
                // with PUT to api/cartoes, with the head-office CNPJ as the contracting header.
                var pAssociacaoCartaoPortador = new BLL.PEF.PagBem.AssociacaoCartaoPortador();
                var pEnvio = pAssociacaoCartaoPortador.GerarAssociacaoCartaoPortador(pCnpjCpfCodigo, pResponsavelCpf, pNumeroCartao);
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.PUT, null, pEnvio, "api/cartoes", pPef.CnpjFilialMatriz, this.tokenAutenticacao, Configuracao.UrlWebService);

                // Reply problems, including a transport failure, come back as an Erro message and
                // not as an exception, so the storage steps below still run for a failed
                // association.
                var pRetornoAdministradora = this.ProcessarRetornoAssociacaoCartaoPortador(pRetornoWS);
                try
                {
                    // The exchange is stored against the trip only when a reply body exists, keyed
                    // by the contractor document under the card-change processing type. Any
                    // storage failure is swallowed and cannot change the outcome.
                    if (pRetornoAdministradora.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF,
                            pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_altera_plastico_portador, pCnpjCpfCodigo,
                            pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                    }
                }
                catch { }

                SaveXml(nameof(AssociacaoCartaoPortador),pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                // The processor adds one message, and its type alone decides between Realizada and
                // NaoRealizada; the HTTP status is not consulted again here.
                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                // Descriptions are appended with no separator. With the single message from the
                // processor, MensagemCompleta is that message's text.
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends here, including the missing card number
                // and a failing SaveXml. The result is marked NaoRealizada with code 1 and carries
                // the exception text.
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                try
                {
                    // The error text is recorded against the trip with the prefix "DRATEVIO:",
                    // which marks it as raised locally and not by the administrator. The fields
                    // grupo and empresa are used here, not pPef's.
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.PagBem_altera_plastico_portador, $"DRATEVIO: {pRetorno.MensagemCompleta}");
                }
                catch { }
                // The message and the stack trace are written as two separate error lines in the
                // connection's log.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Maps a card-association reply to a single MensagemRetorno and copies the sent and
        /// received text onto the result for storage. It does not throw for a bad reply: a
        /// transport failure, an unreadable body and a rejection all become an Erro message that
        /// the caller can record.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAssociacaoCartaoPortador(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            // Erro with no body means the exchange threw or returned an empty error, so
            // WebServicePagBem's text is the only detail available. An HTTP error that does carry
            // a body falls through to parsing, so the administrator's own error list can be shown.
            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.PEF.PagBem.retAssociacaoCartaoPortador pRetorno = null;
                try
                {
                    // Parse errors are swallowed and leave the object null. The next check reports
                    // that case and embeds the raw body in the description.
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retAssociacaoCartaoPortador>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar associação do cartão; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    // isSucesso from the parsed reply is the only success signal used here; an
                    // HTTP error whose body still parses is judged by this flag too.
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        // On rejection the description grows line by line. Example: one error with
                        // codigo 12 and mensagem X gives 'Rejeitado pela Administradora', a new
                        // line with 'Erros: ', then a new line with 'Código: 12, Mensagem: X'.
                        // Warnings follow under 'Avisos: ' in the same way.
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            // The raw exchange is kept on the result so the caller can store it with
            // PagamentoEletronicoFrete_Arquivo and SaveXml.
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por Consultar o Número do Cartão associado ao Portador
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        /// <param name="pCnpjCpfCodigo">CNPJ/CPF/Código do Contratado</param>
        /// <param name="pNumeroCartao">Nro. do Cartão</param>
        /// <param name="pResponsavelCpf">CPF do Responsável</param>
        /// <param name="pPef">Viagem</param>
        public RetornoWSDrateVio ConsultarCartaoPagBem(long pSequenciaPEF, string pCnpjCpfCodigo, string pNumeroCartao,string pResponsavelCpf, DrateVio.Virtual.Types.PEF.PEF pPef = null)
        {
            // Follows the same trip-loading rule as the other registration calls: a passed trip is
            // reused, otherwise it is read with the instance's group and company outside the try
            // block.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pPef.Grupo, pPef.Empresa, pSequenciaPEF, pPef.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                // GET with the contractor document in the path. Because there is no body, the
                // recorded sent text becomes the full address. The card number is not sent; it is
                // used only to match the reply.
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.GET, null, null, "api/cartoes/cnpjcpf/" + pCnpjCpfCodigo, pPef.CnpjFilialMatriz, this.tokenAutenticacao, Configuracao.UrlWebService);
                // The card number is handed to the processor so it can tell whether that card is
                // the contractor's current one.
                var pRetornoAdministradora = this.ProcessarRetornoConsultarCartaoPagBem(pNumeroCartao,pRetornoWS);
                try
                {
                    // Stored under the card-lookup processing type, keyed by the contractor
                    // document, and only when a body came back.
                    if (pRetornoAdministradora.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF,
                            pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_consulta_plastico_cpf, pCnpjCpfCodigo,
                            pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                    }
                }
                catch { }

                SaveXml(nameof(ConsultarCartaoPagBem), pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                // A successful lookup is Realizada whether or not the card matched. The match is
                // carried only in NumeroProtocolo, which the caller must check separately.
                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
                // Copied so that AssociacaoCartaoPortador can skip the PUT when the card is
                // already the current one.
                pRetorno.NumeroProtocolo = pRetornoAdministradora.NumeroProtocolo;
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                // The error text is also echoed to standard output, in addition to the trip record
                // and the log written below.
                Console.WriteLine("Situacao Dratevio:"); Console.WriteLine(pRetorno.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.PagBem_consulta_plastico_cpf, $"DRATEVIO: {pRetorno.MensagemCompleta}");
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Works like the association mapper. On success it also scans resultado for an entry whose
        /// numeroCartaoPagBemAtual equals pNumeroCartao and, when one is found, reports that card
        /// number as NumeroProtocolo.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarCartaoPagBem(string pNumeroCartao,retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.PEF.PagBem.retConsultarCartaoPagBem pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retConsultarCartaoPagBem>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do contratado; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";
                        // The comparison is plain string equality, so the card must be written
                        // exactly as the administrator lists it. A null or empty resultado leaves
                        // NumeroProtocolo unset, and the card is then treated as not associated.
                        if (pRetorno.resultado != null && pRetorno.resultado.Count() > 0 && pRetorno.resultado.Where(x=>x.numeroCartaoPagBemAtual==pNumeroCartao).FirstOrDefault()!=null)
                        {
                            pRetornoAdministradora.NumeroProtocolo = pNumeroCartao;
                        }
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Performs one HTTP exchange and reports every failure inside the returned
        /// retornoWSPagBem. It joins the base URL and pMetodo, prepares a body for the chosen verb,
        /// adds the bearer, CNPJContratante and any extra headers, sends the request, and reads the
        /// body as text whatever the status was.
        /// </summary>
        public async Task<retornoWSPagBem> WebServicePagBem(enumTipoWS pTipoWS, string pParametroGET, Object pObjEnvio, string pMetodo, string pCNPJContratante, string pToken, string pUrlWebService, List<parametroHeader> pParametroHeader = null, bool pFormUrlEncoded = false)
        {
            retornoWSPagBem pRetornoWS = new retornoWSPagBem();
            try
            {
                string pEndereco = null;
                // Joins base and method with one slash taken from the base side. Example: base B
                // with method api/veiculos/ABC1234 gives B/api/veiculos/ABC1234, and base B/ gives
                // the same address.
                if (pUrlWebService.EndsWith("/"))
                    pEndereco = pUrlWebService;
                else
                    pEndereco = pUrlWebService + @"/";
                pEndereco = pEndereco + pMetodo;
                HttpRequestMessage pRequestMessage = null;
                HttpContent pContent = null;

                // POST and PUT send a body only when pObjEnvio is given. Without one, jsonEnvio
                // stays null and the request goes out with no content, which is what
                // LiberarViagemContratoFrete relies on.
                if (pTipoWS == enumTipoWS.POST || pTipoWS == enumTipoWS.PUT)
                {
                    if (pObjEnvio != null)
                    {
                        // Properties that are null are left out of the JSON, so fields the body
                        // builder did not set are not sent at all.
                        pRetornoWS.jsonEnvio = Newtonsoft.Json.JsonConvert.SerializeObject(pObjEnvio, new JsonSerializerSettings { NullValueHandling =  NullValueHandling.Ignore}).ToString();
                        // Form mode, used only by Token here, reuses the JSON just built. The JSON
                        // is parsed back into a name and value dictionary and each value is turned
                        // into text. Example: {"a":"x","b":1} becomes form fields a=x and b=1. It
                        // expects a flat object, because a nested value would only be turned into
                        // text with ToString.
                        if (pFormUrlEncoded)
                        {
                            //Token
                            pContent = new FormUrlEncodedContent(((Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(pRetornoWS.jsonEnvio)).ToDictionary(k => k.Key, k => k.Value.ToString()));
                        }
                        else
                            pContent = new StringContent(pRetornoWS.jsonEnvio, Encoding.UTF8, "application/json");
                    }
                }
                else if (pTipoWS == enumTipoWS.GET || pTipoWS == enumTipoWS.DELETE)
                {
                    // Optional path tail, appended after a slash. The calls in this class pass
                    // null and put identifiers straight into pMetodo instead.
                    if (!String.IsNullOrEmpty(pParametroGET))
                    {
                        if (!pEndereco.EndsWith("/"))
                            pEndereco += "/";
                        pEndereco += pParametroGET;
                    }
                    // HttpClient has no DELETE helper that takes content, so a DELETE with a body
                    // is built as an explicit HttpRequestMessage and sent with SendAsync below. In
                    // every other GET or DELETE case, the recorded sent text is the address
                    // itself.
                    if (pTipoWS == enumTipoWS.DELETE && pObjEnvio != null)
                    {
                        pRetornoWS.jsonEnvio = Newtonsoft.Json.JsonConvert.SerializeObject(pObjEnvio, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }).ToString();
                        pContent = new StringContent(pRetornoWS.jsonEnvio, Encoding.UTF8, "application/json");
                        pRequestMessage = new HttpRequestMessage();
                        pRequestMessage.Content = pContent;
                        pRequestMessage.Method = HttpMethod.Delete;
                        pRequestMessage.RequestUri = new Uri(pEndereco);
                    }
                    else
                        pRetornoWS.jsonEnvio = pEndereco;
                }

                // A new client is created for each call and disposed when the try block ends. The
                // timeout is 300000 ms, which is five minutes, and expiry surfaces as an exception
                // in the catch below.
                using var pHttpClient = new HttpClient();
                pHttpClient.Timeout = TimeSpan.FromMilliseconds(300000);
                // ServicePointManager is process-wide, so this setting applies to later
                // connections made in the process, not only to this request.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The token request passes neither a token nor a CNPJ, so both headers are omitted
                // for it. The other calls in this class send the cached bearer token and the
                // contracting CNPJ.
                if (!String.IsNullOrEmpty(pToken))
                    pHttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", pToken);
                if (!String.IsNullOrEmpty(pCNPJContratante))
                    pHttpClient.DefaultRequestHeaders.Add("CNPJContratante", pCNPJContratante);
                // Extra headers are added as given, after the standard ones. No call in this class
                // passes any; an exception while adding one would land in the catch below.
                if (pParametroHeader != null)
                {
                    foreach (parametroHeader pItem in pParametroHeader)
                    {
                        pHttpClient.DefaultRequestHeaders.Add(pItem.key, pItem.value);
                    }
                }
                HttpResponseMessage response = null;
                if (pTipoWS == enumTipoWS.POST)
                    response = await pHttpClient.PostAsync(pEndereco, pContent);
                else if (pTipoWS == enumTipoWS.PUT)
                    response = await pHttpClient.PutAsync(pEndereco, pContent);
                else if (pTipoWS == enumTipoWS.GET)
                    response = await pHttpClient.GetAsync(pEndereco);
                else if (pTipoWS == enumTipoWS.DELETE)
                    response = await pHttpClient.SendAsync(pRequestMessage);
                // The body is read before the status check so that an HTTP error keeps the
                // administrator's JSON for the processors to parse.
                pRetornoWS.jsonRetorno = await response.Content.ReadAsStringAsync();

                // A non-success status sets erro and a message naming pMetodo and the request.
                // When a body exists it is appended after 'RetornoWS:'.
                if (!response.IsSuccessStatusCode)
                {
                    pRetornoWS.erro = true;
                    if (String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
                        pRetornoWS.mensagem = $"Não foi possível consumir o Web Service {pMetodo}: {response.RequestMessage}.";
                    else
                        pRetornoWS.mensagem = $"Não foi possível consumir o Web Service {pMetodo}: {response.RequestMessage};{Environment.NewLine}RetornoWS: {pRetornoWS.jsonRetorno};";
                }
                else
                {
                    pRetornoWS.erro = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a timeout or a connection failure, ends here with erro
                // true and a message that lists the exception text, inner exception and stack
                // trace on separate lines. jsonRetorno keeps whatever had been read, usually
                // nothing.
                string pMensagem = (ex.Message == null ? "" : ex.Message.ToString());
                string pMensagemInnerException = (ex.InnerException == null ? "" : ex.InnerException.ToString());
                string pMensagemStackTrace = (ex.StackTrace == null ? "" : ex.StackTrace.ToString());
                pRetornoWS.erro = true;
                pRetornoWS.mensagem = $"Message: {pMensagem}," + Environment.NewLine +
                                      $" InnerException: {pMensagemInnerException}," + Environment.NewLine +
                                      $" StackTrace: {pMensagemStackTrace}.";
            }
            return pRetornoWS;
        }

        /// <summary>
        /// Synchronous entry point used by every operation here. It starts WebServicePagBem and
        /// returns its result once the task has completed. Because WebServicePagBem catches its own
        /// exceptions, Result gives the retornoWSPagBem instead of rethrowing.
        /// </summary>
        private retornoWSPagBem TransmitirPagBem(enumTipoWS pTipoWS, string pParametroGET, Object pObjEnvio, string pMetodo, string pCNPJContratante, string pToken, string pUrlWebService, List<parametroHeader> pParametroHeader = null, bool pFormUrlEncoded = false)
        {
            var pTarefa = WebServicePagBem(pTipoWS, pParametroGET, pObjEnvio, pMetodo, pCNPJContratante, pToken, pUrlWebService, pParametroHeader, pFormUrlEncoded);
            while (!pTarefa.IsCompleted)
            {
            }
            return pTarefa.Result;
        }

        /// <summary>
        /// Método responsável por Adicionar o Contratado
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        /// <param name="pCnpjCpfCodigo">CNPJ/CPF/Código do Contratado</param>
        /// <param name="pPef">Viagem</param>
        public RetornoWSDrateVio AdicionarContratado(long pSequenciaPEF, string pCnpjCpfCodigo, DrateVio.Virtual.Types.PEF.PEF pPef = null)
        {
            // Registers the contractor under its own document. A passed trip is reused; otherwise
            // the trip is loaded outside the try block with the instance's keys.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pPef.Grupo, pPef.Empresa, pSequenciaPEF, pPef.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                var pAdicionarContratado = new BLL.PEF.PagBem.AdicionarContratado();
                // The body is built from the trip's group, company, head-office CNPJ and the
                // contractor document, then sent with PUT to api/contratados/{document}.
                var pEnvio = pAdicionarContratado.GerarAdicionarContratado(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, pCnpjCpfCodigo);
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.PUT, null, pEnvio, "api/contratados/" + pCnpjCpfCodigo, pPef.CnpjFilialMatriz, this.tokenAutenticacao, Configuracao.UrlWebService);
                // Rejections and transport failures come back as an Erro message and not as an
                // exception, so storage and file saving below run in both cases.
                var pRetornoAdministradora = this.ProcessarRetornoAdicionarContratado(pRetornoWS);

                try
                {
                    // Stored under the contractor-inclusion processing type, keyed by the
                    // document, and only when a body came back; storage errors are ignored.
                    if (pRetornoAdministradora.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF,
                            pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_inclui_contratado, pCnpjCpfCodigo,
                            pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                    }
                }
                catch { }

                SaveXml(nameof(AdicionarContratado), pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                // The single processor message decides the outcome. AdicionarContratoFrete reads a
                // NaoRealizada here as reason to log the failure and skip the contractor's card
                // step.
                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                // The error text is also echoed to standard output, in addition to the record and
                // log lines that follow.
                Console.WriteLine("Situacao Dratevio:"); Console.WriteLine(pRetorno.MensagemCompleta);
                try
                {
                    // Same local-error record as in the card association, here under the
                    // contractor-inclusion processing type.
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.PagBem_inclui_contratado, $"DRATEVIO: {pRetorno.MensagemCompleta}");
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Non-throwing reply mapper for contractor registration. Its three outcomes are a
        /// transport failure with no body, an unreadable body with the raw text embedded, or the
        /// administrator's isSucesso together with its error and warning lists.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarContratado(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.PEF.PagBem.retAdicionarContratado pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retAdicionarContratado>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do contratado; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por Consultar o Contratado
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        /// <param name="pCnpjCpfCodigo">CNPJ/CPF/Código do Contratado</param>
        /// <param name="pPef">Viagem</param>
        public RetornoWSDrateVio ConsultarContratado(long pSequenciaPEF, string pCnpjCpfCodigo, DrateVio.Virtual.Types.PEF.PEF pPef = null)
        {
            // Checks whether the contractor already exists with a GET on
            // api/contratados/{document}. AdicionarContratoFrete uses a Realizada result here to
            // skip registration.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pPef.Grupo, pPef.Empresa, pSequenciaPEF, pPef.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.GET, null, null, "api/contratados/" + pCnpjCpfCodigo, pPef.CnpjFilialMatriz, this.tokenAutenticacao, Configuracao.UrlWebService);
                // The reply is parsed with the same response type as the add call, so only
                // isSucesso and the error lists are read; no contractor data comes back to the
                // caller.
                var pRetornoAdministradora = this.ProcessarRetornoConsultarContratado(pRetornoWS);
                try
                {
                    if (pRetornoAdministradora.ArquivoRetorno != null)
                    {
                        // Stored under the contractor-lookup processing type when a body came
                        // back; storage errors are ignored.
                        PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF,
                            pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_consulta_contratado, pCnpjCpfCodigo,
                            pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                    }
                }
                catch { }

                SaveXml(nameof(ConsultarContratado), pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                // Any NaoRealizada, even one caused by a transport failure, is read by
                // AdicionarContratoFrete as not registered and triggers the add call.
                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                // The error text is also echoed to standard output before being recorded against
                // the trip.
                Console.WriteLine("Situacao Dratevio:"); Console.WriteLine(pRetorno.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.PagBem_inclui_contratado, $"DRATEVIO: {pRetorno.MensagemCompleta}");
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Reads the lookup reply through retAdicionarContratado and produces one message. No
        /// contractor data is copied onto the result, only success or the administrator's errors
        /// and warnings.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarContratado(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.PEF.PagBem.retAdicionarContratado pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retAdicionarContratado>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do contratado; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="pConexao">Conexão com o banco de dados Dratevio</param>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        public PagBem(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            // Only the keys and connection are stored. Neither configuration nor token is loaded
            // here, so a CarregarConfiguracao overload must run before any request.
            grupo = pGrupo;
            empresa = pEmpresa;
            pelvivioConnection = pConexao;
        }

        /// <summary>
        /// Método responsável por carregar as configurações de integração baseado na sequência da viagem.
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência Viagem 'SequenciaFat'</param>
        private void CarregarConfiguracao(long pSequenciaPEF)
        {
            // Loads the integration settings for the trip, then replaces UrlWebService with the
            // address looked up for this administrator, the configured environment and the Emissao
            // operation. Every request in this class uses this address, including queries,
            // cancellation and closing.
            Configuracao = BLL.PEF.Configuracao.Carregar(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            Configuracao.UrlWebService = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection,
                                                                         DrateVio.Virtual.Types.PEF.Enums.Adiministradora.PagBem,
                                                                         Configuracao.AmbienteEmissao,
                                                                         Types.PEF.Enums.Operacao.Emissao);
        }

        /// <summary>
        /// Método responsável por carregar as configurações de integração usando a empresa e um grupo específico.
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        public void CarregarConfiguracao(int pGrupo, int pEmpresa)
        {
            // Variant for calls without a trip, used by ConciliacaoFinanceira. The loader receives
            // the administrator's enum value as an int in its last argument, and the address is
            // resolved the same way as in the trip overload.
            Configuracao = BLL.PEF.Configuracao.Carregar(pelvivioConnection, grupo, empresa, (int)DrateVio.Virtual.Types.PEF.Enums.Adiministradora.PagBem);
            Configuracao.UrlWebService = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection,
                                                                         DrateVio.Virtual.Types.PEF.Enums.Adiministradora.PagBem,
                                                                         Configuracao.AmbienteEmissao,
                                                                         Types.PEF.Enums.Operacao.Emissao);
        }

        /// <summary>
        /// Método responsável por efetuar a inclusão do Contrato de Frete [Viagem]
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio AdicionarContratoFrete(long pSequenciaPEF)
        {
            // Unlike the registration calls, this always reloads the trip from the database.
            // Configuration is also loaded before the try block, so a failure in either load
            // escapes to the caller.
            var pViagem = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pViagem.Grupo, EmpresaPEF = pViagem.Empresa, SequenciaPEF = pViagem.SequenciaPEF };

            CarregarConfiguracao(pSequenciaPEF);

            try
            {
                // Trips of aggregated fleets are refused up front with NaoRealizada and a message.
                // No exception is raised, so nothing is logged and CodigoSituacaoDrateVio is not
                // set here.
                if (pViagem.Agregado)
                {
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                    pRetorno.MensagemCompleta = "Processo Abortado! Emissão de CIOT não homologada para veículo de frota agregada.";
                    return pRetorno;
                }

                // A trip that already has a CIOT is refused by throwing. The outer catch turns
                // this into NaoRealizada with code 1 and logs it.
                if (!String.IsNullOrEmpty(pViagem.NumeroCIOT))
                {
                    throw new Exception("Processo Abortado! Pagamento eletrônico de frete já possui nro de CIOT.");
                }

                // The token is fetched once here, and each registration call below finds it cached
                // and reuses it.
                RetornoWSDrateVio pTokenReturn = this.Token(pViagem.Grupo, pViagem.Empresa, pSequenciaPEF, pViagem.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                try
                {
                    // Contractor step. The contractor is queried first and added only when the
                    // query did not succeed. The contractor's card is then associated, but only
                    // when the contractor is known to exist and a card number is on the trip.
                    bool pContratadoCadastrado = false;
                    //Existindo contratado, não precisa mais adicionar
                    var pConsultaContratado = this.ConsultarContratado(pViagem.SequenciaPEF, pViagem.Contratado.Codigo, pViagem);
                    if (pConsultaContratado.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    {
                        var pAdicionarContratado = this.AdicionarContratado(pViagem.SequenciaPEF, pViagem.Contratado.Codigo, pViagem);
                        if (pAdicionarContratado.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                            pelvivioConnection.WriteLineLog($"AdicionarContratado: {pViagem.ProprietarioVeiculo.Codigo}, Retorno: {pAdicionarContratado.MensagemCompleta}", TipoMensagemLog.Erro);
                        else
                            pContratadoCadastrado = true;
                    }
                    else
                        pContratadoCadastrado = true;

                    // For the contractor, the responsible person's document is passed to the card
                    // association; the driver's association below passes null.
                    if (pContratadoCadastrado && !String.IsNullOrEmpty(pViagem.Numerocartao_contratado))
                    {
                        var pAssociarCartao = this.AssociacaoCartaoPortador(pViagem.SequenciaPEF, pViagem.Contratado.Codigo, pViagem.Numerocartao_contratado, pViagem.ContratadoResponsavel.Codigo, pViagem);
                        if(pAssociarCartao.SituacaoEnvio== Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                            pelvivioConnection.WriteLineLog($"AssociacaoSubstituicaoCartao Contratado: {pViagem.Contratado.Codigo} Cartão: {pViagem.Numerocartao_contratado}, Retorno: {pAssociarCartao.MensagemCompleta}", TipoMensagemLog.Erro);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the contractor step are only logged. The vehicle step, the
                    // driver step and the trip request still run.
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                try
                {
                    // Vehicle step. The tractor and up to three trailers are each queried and
                    // added when the query did not succeed, and only the tractor is added with
                    // bCavalo true. Empty plates are skipped.
                    if (!String.IsNullOrEmpty(pViagem.PlacaVeiculo))
                    {
                        var pConsultaVeiculo = this.ConsultarVeiculo(pViagem.SequenciaPEF, pViagem.PlacaVeiculo, pViagem);
                        if (pConsultaVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                        {
                            var pAdicionarVeiculo = this.AdicionarVeiculo(pViagem.SequenciaPEF, pViagem.PlacaVeiculo, pViagem, true);
                            if (pAdicionarVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                                pelvivioConnection.WriteLineLog($"AdicionarVeiculo: {pViagem.PlacaVeiculo}, Retorno: {pAdicionarVeiculo.MensagemCompleta}", TipoMensagemLog.Erro);
                        }
                    }
                    if (!String.IsNullOrEmpty(pViagem.PlacaCarreta1))
                    {
                        var pConsultaVeiculo = this.ConsultarVeiculo(pViagem.SequenciaPEF, pViagem.PlacaCarreta1, pViagem);
                        if (pConsultaVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                        {
                            var pAdicionarVeiculo = this.AdicionarVeiculo(pViagem.SequenciaPEF, pViagem.PlacaCarreta1, pViagem);
                            if (pAdicionarVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                                pelvivioConnection.WriteLineLog($"AdicionarVeiculo: {pViagem.PlacaCarreta1}, Retorno: {pAdicionarVeiculo.MensagemCompleta}", TipoMensagemLog.Erro);
                        }
                    }
                    if (!String.IsNullOrEmpty(pViagem.PlacaCarreta2))
                    {
                        var pConsultaVeiculo = this.ConsultarVeiculo(pViagem.SequenciaPEF, pViagem.PlacaCarreta2, pViagem);
                        if (pConsultaVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                        {
                            var pAdicionarVeiculo = this.AdicionarVeiculo(pViagem.SequenciaPEF, pViagem.PlacaCarreta2, pViagem);
                            if (pAdicionarVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                                pelvivioConnection.WriteLineLog($"AdicionarVeiculo: {pViagem.PlacaCarreta2}, Retorno: {pAdicionarVeiculo.MensagemCompleta}", TipoMensagemLog.Erro);
                        }
                    }
                    if (!String.IsNullOrEmpty(pViagem.PlacaCarreta3))
                    {
                        var pConsultaVeiculo = this.ConsultarVeiculo(pViagem.SequenciaPEF, pViagem.PlacaCarreta3, pViagem);
                        if (pConsultaVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                        {
                            var pAdicionarVeiculo = this.AdicionarVeiculo(pViagem.SequenciaPEF, pViagem.PlacaCarreta3, pViagem);
                            if (pAdicionarVeiculo.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                                pelvivioConnection.WriteLineLog($"AdicionarVeiculo: {pViagem.PlacaCarreta3}, Retorno: {pAdicionarVeiculo.MensagemCompleta}", TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception escaping any plate's calls skips the plates after it and is
                    // logged; the driver step still runs.
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }
                try
                {
                    // The driver step mirrors the contractor step, using the trip's driver and the
                    // driver's card number. The card association passes no responsible document.
                    bool pMotoristaCadastrado = false;
                    var pConsultaMotorista = this.ConsultarMotorista(pViagem.SequenciaPEF, pViagem);
                    if (pConsultaMotorista.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    {
                        var pAdicionarMotorista = this.AdicionarMotorista(pViagem.SequenciaPEF, pViagem);
                        if (pAdicionarMotorista.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                            pelvivioConnection.WriteLineLog($"AdicionarMotorista: {pViagem.Motorista.Codigo}, Retorno: {pAdicionarMotorista.MensagemCompleta}", TipoMensagemLog.Erro);
                        else
                            pMotoristaCadastrado = true;
                    }
                    else
                        pMotoristaCadastrado = true;

                    if (pMotoristaCadastrado && !String.IsNullOrEmpty(pViagem.Numerocartao_motorista))
                    {
                        var pAssociarCartao = this.AssociacaoCartaoPortador(pViagem.SequenciaPEF, pViagem.Motorista.Codigo, pViagem.Numerocartao_motorista, null, pViagem);
                        if (pAssociarCartao.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                            pelvivioConnection.WriteLineLog($"AssociacaoSubstituicaoCartao Contratado: {pViagem.Motorista.Codigo} Cartão: {pViagem.Numerocartao_motorista}, Retorno: {pAssociarCartao.MensagemCompleta}", TipoMensagemLog.Erro);
                    }
                }
                catch (Exception ex)
                {
                    // Driver-step exceptions are logged only, so the trip request below is still
                    // sent.
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }
                
                retornoWSPagBem pRetornoWS = null;
                RetornoWSAdministradora pRetornoAdministradora = null;
                if (pViagem.Agregado)
                {
                    #region Rotina de Viagem Agregada
                    var pRequisitarCIOT = new BLL.PEF.PagBem.AdicionarContratoFreteAgregado();
                    var pEnvio = pRequisitarCIOT.GerarAdicionarContratoFreteAgregado(pViagem,Configuracao);
                    pRetornoWS = this.TransmitirPagBem(enumTipoWS.POST, null, pEnvio, "api/viagens/ciotagregado", pViagem.CnpjFilialMatriz, tokenAutenticacao, Configuracao.UrlWebService);
                    #endregion
                }
                else
                {
                    #region Rotina de Viagem Não-Agregada
                    // The trip body is built from the trip and configuration and POSTed to
                    // api/viagens/frete with the cached token.
                    var pRequisitarCIOT = new BLL.PEF.PagBem.AdicionarContratoFrete();
                    var pEnvio = pRequisitarCIOT.GerarAdicionarContratoFrete(pViagem, Configuracao);
                    pRetornoWS = this.TransmitirPagBem(enumTipoWS.POST, null, pEnvio, "api/viagens/frete", pViagem.CnpjFilialMatriz, tokenAutenticacao, Configuracao.UrlWebService);
                    #endregion
                }
                // This processor throws on any transport or HTTP error, unlike the registration
                // processors. Such a failure skips saving and BLL processing and ends in the outer
                // catch.
                pRetornoAdministradora = this.ProcessarRetornoAdicionarContratoFrete(pViagem, pRetornoWS);
                SaveXml(nameof(AdicionarContratoFrete), pViagem.SequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                // BLL applies the inclusion result to the trip; the CIOT, the administrator trip
                // id and the messages travel inside pRetornoAdministradora.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pViagem.SequenciaPEF),
                                                              Types.PEF.Enums.TipoProcessamento.INCLUSAO, pRetornoAdministradora);
                pRetornoAdministradora.Mensagens.ForEach(x =>
                {
                    pRetorno.MensagemCompleta += x.Descricao;
                });
                // Reaching this point marks the send as Realizada with code 2 and copies the CIOT.
                // An administrator rejection shows up only in the message text and as an empty
                // NumeroCIOT.
                pRetorno.CodigoSituacaoDrateVio = 2;
                pRetorno.NumeroCIOT = pRetornoAdministradora.NumeroCIOT;
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Maps the trip-creation reply. Success needs isSucesso, a resultado and a non-zero
        /// idViagem; the id is then stored as text. A CIOT, when present, is copied into both CIOT
        /// fields with 'CIOT autorizado!'. An accepted trip without a CIOT is still a Sucesso
        /// message, with its own text.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarContratoFrete(DrateVio.Virtual.Types.PEF.PEF pPef, retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();
            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            // Deserialized without a guard, so an unreadable body throws here and reaches the
            // caller's catch.
            var pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retAdicionarContratoFrete>(pRetornoWS.jsonRetorno);
            if (pRetorno.isSucesso && pRetorno.resultado!=null && pRetorno.resultado.idViagem!=0)
            {
                pRetornoAdministradora.IdViagemAdministradora = ((int)pRetorno.resultado.idViagem).ToString();
                if (!String.IsNullOrEmpty(pRetorno.resultado.CIOT))
                {
                    pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    pMensagemRetorno.Descricao = "CIOT autorizado!";
                    pRetornoAdministradora.NumeroCIOT = pRetorno.resultado.CIOT;
                    pRetornoAdministradora.NumeroCIOTAdministradoraPef = pRetorno.resultado.CIOT;
                }
                else
                {
                    pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    pMensagemRetorno.Descricao = "Viagem Integrada mas não foi possível obter os dados do CIOT.";
                }
            }
            else
            {
                // Anything else, including isSucesso with no resultado or with idViagem 0, is
                // reported as a rejection that lists the administrator's errors and warnings.
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.CodigoErroAdministradora = null;
                pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                {
                    pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                    pRetorno.erros.ForEach(x =>
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                    });
                }
                if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                {
                    pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                    pRetorno.avisos.ForEach(x =>
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                    });
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por efetuar a exclusão do Contrato de Frete [Viagem]
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        /// <param name="pMotivoCancelamento">Motivo do Cancelamento</param>
        public RetornoWSDrateVio CancelarContratoFrete(long pSequenciaPEF, string pMotivoCancelamento, bool pCancelamentoPorRejeicao = false)
        {
            // Cancels the trip at the administrator with a DELETE whose body carries the reason.
            // Trip and configuration are loaded before the try block.
            var pViagem = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pViagem.Grupo, EmpresaPEF = pViagem.Empresa, SequenciaPEF = pViagem.SequenciaPEF };
            CarregarConfiguracao(pSequenciaPEF);
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pViagem.Grupo, pViagem.Empresa, pSequenciaPEF, pViagem.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                // The administrator's trip id stored on the trip becomes the path key in
                // api/viagens/{id}.
                var pIDViagemAdministradora = pViagem.IDViagemAdministradora;

                var pCancelarContratoFrete = new BLL.PEF.PagBem.CancelarContratoFrete();
                var pEnvio = pCancelarContratoFrete.GerarCancelarContratoFrete(pViagem, Configuracao, pMotivoCancelamento);

                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.DELETE, null, pEnvio, "api/viagens/" + pIDViagemAdministradora, pViagem.CnpjFilialMatriz, tokenAutenticacao, Configuracao.UrlWebService);
                // Throws only on a transport failure with no body. An HTTP error that has a body
                // is parsed and reported as a rejection message.
                var pRetornoAdministradora = this.ProcessarRetornoCancelarContratoFrete(pRetornoWS);
                SaveXml(nameof(CancelarContratoFrete), pViagem.SequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                // When cancelling because of a rejection, the exchange is stored and any Erro
                // message becomes an exception, which yields NaoRealizada; the BLL cancellation
                // step does not run in that mode. Otherwise BLL receives the answer together with
                // the reason under CANCELAMENTO.
                if (pCancelamentoPorRejeicao)
                {
                    try
                    {
                        if (pRetornoAdministradora.ArquivoRetorno != null)
                        {
                            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pViagem.Grupo, pViagem.Empresa, pViagem.SequenciaPEF,
                                 pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_cancela_viagem, null,
                                 pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                        }
                    }
                    catch { }

                    // The exception text joins every message description after 'Rejeitado pela
                    // Administradora - ', with no separator between them.
                    if (pRetornoAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).FirstOrDefault() != null)
                    {
                        var pMensagemErro = "";
                        pRetornoAdministradora.Mensagens.ForEach(x =>
                        {
                            pMensagemErro += x.Descricao;
                        });
                        throw new Exception("Rejeitado pela Administradora - " + pMensagemErro);
                    }
                }
                else
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pViagem.SequenciaPEF, pMotivoCancelamento),
                                                                 Types.PEF.Enums.TipoProcessamento.CANCELAMENTO, pRetornoAdministradora);

                pRetornoAdministradora.Mensagens.ForEach(x =>
                {
                    pRetorno.MensagemCompleta += x.Descricao;
                });
                // Success is reported with the CANCELADO status code.
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                pRetorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.StatusPEF.CANCELADO;
            }
            catch (Exception ex)
            {
                // Trip-level failures are not written with PagamentoEletronicoFrete_Retorno; only
                // this result and the log carry them.
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Throwing variant. A transport failure with no body raises an exception for the caller's
        /// catch, while an unreadable body or a rejection becomes an Erro message.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarContratoFrete(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            Types.PEF.PagBem.retCancelarContratoFrete pRetorno = null;
            try
            {
                pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retCancelarContratoFrete>(pRetornoWS.jsonRetorno);
            }
            catch { }
            if (pRetorno == null)
            {
                pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {pRetornoWS.jsonRetorno}.";
            }
            else
            {
                if (pRetorno.isSucesso)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                    pMensagemRetorno.Descricao = "Sucesso";
                }
                else
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                    if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                        pRetorno.erros.ForEach(x =>
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                        });
                    }
                    if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                        pRetorno.avisos.ForEach(x =>
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                        });
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por efetuar a consulta da conciliação financeira
        /// </summary>
        public RetornoWSDrateVio ConciliacaoFinanceira(int pUsuario, DateTime pDataConsulta)
        {
            // Works per company rather than per trip, so the result carries sequence 0 and
            // configuration is loaded with the group and company overload.
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = 0 };
            CarregarConfiguracao(grupo, empresa);
            try
            {
                // The contracting CNPJ comes from the head-office branch; when no head office is
                // found, the call aborts with an exception.
                var pFilial = new Filial();
                var pFilialMatriz = pFilial.SelectMatriz(pelvivioConnection, grupo, empresa);
                if (!pFilialMatriz.HasRow)
                    throw new Exception("Processo Abortado! Não foi possível localizar a filial matriz.");
                string CNPJ = null;
                // In homologation, the branch's homologation CNPJ is used when it is filled. In
                // any other environment, or when that field is empty, the real CNPJ is used. The
                // chosen value goes into both the route and the CNPJContratante header.
                if (Configuracao.AmbienteEmissao == Types.Enums.Ambiente.Homologacao && !String.IsNullOrEmpty(pFilialMatriz.CnpjHomologacaoEfrete))
                {
                    CNPJ = pFilialMatriz.CnpjHomologacaoEfrete;
                }
                else
                {
                    CNPJ = pFilialMatriz.Cnpj;
                }

                // The token call uses sequence 0, which also becomes the name complement of the
                // saved token file.
                RetornoWSDrateVio pTokenReturn = this.Token(grupo, empresa, 0, CNPJ);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                // GET api/conciliacoes/financeira/data/{date}/contratante/{CNPJ}. The date is
                // written as four-digit year, month and day with zero-padded month and day, the
                // same text later used to name the saved file.
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.GET, null, null, $"api/conciliacoes/financeira/data/{pDataConsulta.ToString("yyyy-MM-dd")}/contratante/{CNPJ}", CNPJ, tokenAutenticacao, Configuracao.UrlWebService);
                var pRetornoAdministradora = this.ProcessarRetornoConciliacaoFinanceira(pUsuario, pRetornoWS);

                SaveXml(nameof(ConciliacaoFinanceira), pDataConsulta.ToString("yyyy-MM-dd"), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                // The result goes to ValidarRetornoAdministradora with sequence 0 under the
                // conciliation processing type.
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(pRetornoAdministradora, pelvivioConnection,
                                                           TipoProcessamento.PagBem_conciliacao_financeira, grupo, empresa, 0);

                pRetornoAdministradora.Mensagens.ForEach(x =>
                {
                    pRetorno.MensagemCompleta += x.Descricao;
                });
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                // Success code 5, set once validation returns without an exception.
                pRetorno.CodigoSituacaoDrateVio = 5;
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Besides mapping the reply, this hands each reconciliation item to the database. Every
        /// item is serialized back to JSON and passed, with the user and the administrator code, to
        /// SelectFncPEFProcConciliacaoFinanceira.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConciliacaoFinanceira(int pUsuario, retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            Types.PEF.PagBem.retConciliacaoFinanceira pRetorno = null;
            try
            {
                pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retConciliacaoFinanceira>(pRetornoWS.jsonRetorno);
            }
            catch { }
            if (pRetorno == null)
            {
                pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {pRetornoWS.jsonRetorno}.";
            }
            else
            {
                if (pRetorno.isSucesso)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                    pMensagemRetorno.Descricao = "Sucesso";

                    if (pRetorno.resultado != null)
                    {
                        // Items are processed one at a time and independently. A failing item adds
                        // a line 'Ocorreu um erro: ...' to the description, but the message stays
                        // Sucesso and the remaining items still run. Example: with three items
                        // where the second fails, the description is 'Sucesso' followed by one
                        // error line.
                        foreach (var pItem in pRetorno.resultado)
                        {
                            try
                            {
                                // Re-serialized with JavaScriptSerializer, so the database
                                // receives the fields of the parsed type and not the original item
                                // text.
                                var pJSON = new JavaScriptSerializer().Serialize(pItem);
                                var pRetornoReturn = new BLL.PagamentoEletronicoFrete(pelvivioConnection).SelectFncPEFProcConciliacaoFinanceira(pUsuario, grupo, empresa, (int)Types.PEF.Enums.Adiministradora.PagBem, pJSON);
                                if (pRetornoReturn.Erro)
                                {
                                    pMensagemRetorno.Descricao = pMensagemRetorno.Descricao + $"{Environment.NewLine}Ocorreu um erro: {pRetornoReturn.Mensagem}";
                                }
                            }
                            catch (Exception ex)
                            {
                                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                                pMensagemRetorno.Descricao = pMensagemRetorno.Descricao + $"{Environment.NewLine}Ocorreu um erro: {ex.Message}";
                            }
                        }
                    }
                }
                else
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                    if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                        pRetorno.erros.ForEach(x =>
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                        });
                    }
                    if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                        pRetorno.avisos.ForEach(x =>
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                        });
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por efetuar a consulta do Contrato de Frete [Viagem]
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio ConsultarContratoFrete(long pSequenciaPEF)
        {
            // Queries the trip at the administrator and converts the answer into a status code.
            // Trip and configuration are loaded before the try block.
            var pViagem = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pViagem.Grupo, EmpresaPEF = pViagem.Empresa, SequenciaPEF = pViagem.SequenciaPEF };
            CarregarConfiguracao(pSequenciaPEF);

            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pViagem.Grupo, pViagem.Empresa, pSequenciaPEF, pViagem.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                string cIOTViagem = null;
                // With an administrator trip id, the route is api/viagens/{id}. Without one, the
                // trip is looked up by head-office CNPJ and local sequence; for example, sequence
                // 42 gives api/viagens/cliente/{CNPJ}?numeroViagemCliente=42. The query string is
                // part of pMetodo, not pParametroGET.
                if (!String.IsNullOrEmpty(pViagem.IDViagemAdministradora))
                {
                    cIOTViagem = pViagem.IDViagemAdministradora;
                }
                else
                {
                    cIOTViagem = $"cliente/{pViagem.CnpjFilialMatriz}?numeroViagemCliente={pViagem.SequenciaPEF.ToString()}";
                }
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.GET, null, null, $"api/viagens/{cIOTViagem}", pViagem.CnpjFilialMatriz, tokenAutenticacao, Configuracao.UrlWebService);
                // The same id decides which reply shape the processor expects: a single trip for
                // the id route, or a list for the client route.
                var pRetornoAdministradora = this.ProcessarRetornoConsultarContratoFrete(pViagem.IDViagemAdministradora, pRetornoWS);

                SaveXml(nameof(ConsultarContratoFrete), pViagem.SequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                // BLL applies the query result under CONSULTA before the status code is chosen
                // below.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pViagem.SequenciaPEF),
                                                             Types.PEF.Enums.TipoProcessamento.CONSULTA, pRetornoAdministradora);

                pRetornoAdministradora.Mensagens.ForEach(x =>
                {
                    pRetorno.MensagemCompleta += x.Descricao;
                });

                // Status precedence: no CIOT gives 1. Otherwise a cancellation protocol gives
                // CANCELADO, then a closing protocol gives ENCERRADO, and anything else gives 2.
                // Example: a result with a CIOT and both protocols reports CANCELADO.
                if (String.IsNullOrEmpty(pRetornoAdministradora.NumeroCIOT))
                {
                    pRetorno.CodigoSituacaoDrateVio = 1;
                }
                else if (!String.IsNullOrEmpty(pRetornoAdministradora.NumeroProtocoloCancelamento))
                {
                    pRetorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.StatusPEF.CANCELADO;
                }
                else if (!String.IsNullOrEmpty(pRetornoAdministradora.NumeroProtocoloEncerramento))
                {
                    pRetorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.StatusPEF.ENCERRADO;
                }
                else
                {
                    pRetorno.CodigoSituacaoDrateVio = 2;
                }
                // The administrator's status, CIOT and trip id are copied so the caller can update
                // its own view of the trip.
                pRetorno.CodigoSituacaoAdministradora = pRetornoAdministradora.StatusViagemConsultada;
                pRetorno.NumeroCIOT = pRetornoAdministradora.NumeroCIOT;
                pRetorno.IdViagemAdministradora = pRetornoAdministradora.IdViagemAdministradora;
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Throws on a transport failure with no body. Otherwise it parses the reply as one trip
        /// when pIDViagemAdministradora is set, or as a list of trips from the client route when it
        /// is not.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarContratoFrete(string pIDViagemAdministradora, retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }
            if (!String.IsNullOrEmpty(pIDViagemAdministradora))
            {
                Types.PEF.PagBem.retConsultarContratoFrete pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retConsultarContratoFrete>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";

                        // Without a resultado, the message is still Sucesso but no id or CIOT is
                        // set, and ConsultarContratoFrete then reports code 1.
                        if (pRetorno.resultado != null)
                        {
                            pRetornoAdministradora.IdViagemAdministradora = ((int)pRetorno.resultado.idViagem).ToString();
                            pRetornoAdministradora.NumeroCIOT = pRetorno.resultado.CIOT;
                            pRetornoAdministradora.NumeroCIOTAdministradoraPef = pRetorno.resultado.CIOT;
                        }
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }
            else
            {
                Types.PEF.PagBem.retConsultarContratoFreteCliente pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retConsultarContratoFreteCliente>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";

                        // When the client route returns several trips, only the first is used; an
                        // empty list leaves id and CIOT unset.
                        if (pRetorno.resultado != null && pRetorno.resultado.Count() > 0)
                        {
                            var pResultado = pRetorno.resultado.FirstOrDefault();
                            pRetornoAdministradora.IdViagemAdministradora = ((int)pResultado.idViagem).ToString();
                            pRetornoAdministradora.NumeroCIOT = pResultado.CIOT;
                            pRetornoAdministradora.NumeroCIOTAdministradoraPef = pResultado.CIOT;
                        }
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por efetuar a encerramento do Contrato de Frete [Viagem]
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio EncerrarContratoFrete(long pSequenciaPEF)
        {
            // Closes the trip. The body comes from the trip and configuration and is sent with PUT
            // to api/viagens/{id}/quitacao.
            var pViagem = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pViagem.Grupo, EmpresaPEF = pViagem.Empresa, SequenciaPEF = pViagem.SequenciaPEF };
            CarregarConfiguracao(pSequenciaPEF);
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pViagem.Grupo, pViagem.Empresa, pSequenciaPEF, pViagem.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                var pIDViagemAdministradora = pViagem.IDViagemAdministradora;
                var pEncerrarContratoFrete = new BLL.PEF.PagBem.EncerrarContratoFrete();
                var pEnvio = pEncerrarContratoFrete.GerarEncerrarContratoFrete(pViagem, Configuracao);
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.PUT, null, pEnvio, $"api/viagens/{pIDViagemAdministradora}/quitacao", pViagem.CnpjFilialMatriz, tokenAutenticacao, Configuracao.UrlWebService);
                // Throws only on a transport failure with no body; rejections become Erro
                // messages.
                var pRetornoAdministradora = this.ProcessarRetornoEncerrarContratoFrete(pRetornoWS);

                SaveXml(nameof(EncerrarContratoFrete), pViagem.SequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                // BLL applies the closing result under ENCERRAMENTO.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pViagem.SequenciaPEF),
                                                             Types.PEF.Enums.TipoProcessamento.ENCERRAMENTO, pRetornoAdministradora);

                pRetornoAdministradora.Mensagens.ForEach(x =>
                {
                    pRetorno.MensagemCompleta += x.Descricao;
                });
                // Realizada with ENCERRADO is set once BLL returns without an exception, whatever
                // the message type; a rejection stays visible in MensagemCompleta.
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                pRetorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.StatusPEF.ENCERRADO;
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Throwing variant like the cancellation mapper. A transport failure with no body raises
        /// an exception, and any other reply becomes one message based on isSucesso.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoEncerrarContratoFrete(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            Types.PEF.PagBem.retEncerrarContratoFrete pRetorno = null;
            try
            {
                pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retEncerrarContratoFrete>(pRetornoWS.jsonRetorno);
            }
            catch { }
            if (pRetorno == null)
            {
                pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {pRetornoWS.jsonRetorno}.";
            }
            else
            {
                if (pRetorno.isSucesso)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                    pMensagemRetorno.Descricao = "Sucesso";
                }
                else
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                    if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                        pRetorno.erros.ForEach(x =>
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                        });
                    }
                    if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                        pRetorno.avisos.ForEach(x =>
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                        });
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por efetuar a liberação do Contrato de Frete [Viagem]
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio LiberarViagemContratoFrete(long pSequenciaPEF)
        {
            // Releases the trip with an empty PUT to api/viagens/{id}/liberar. No body is built,
            // so the stored sent text is null.
            var pViagem = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pViagem.Grupo, EmpresaPEF = pViagem.Empresa, SequenciaPEF = pViagem.SequenciaPEF };

            CarregarConfiguracao(pSequenciaPEF);
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pViagem.Grupo, pViagem.Empresa, pSequenciaPEF, pViagem.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                var pIDViagemAdministradora = pViagem.IDViagemAdministradora;
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.PUT, null, null, $"api/viagens/{pIDViagemAdministradora}/liberar", pViagem.CnpjFilialMatriz, tokenAutenticacao, Configuracao.UrlWebService);
                var pRetornoAdministradora = this.ProcessarRetornoLiberarViagemContratoFrete(pRetornoWS);

                SaveXml(nameof(LiberarViagemContratoFrete), pViagem.SequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                // BLL applies the release result under LIBERACAO before the result is marked.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pViagem.SequenciaPEF),
                                                              Types.PEF.Enums.TipoProcessamento.LIBERACAO, pRetornoAdministradora);

                pRetornoAdministradora.Mensagens.ForEach(x =>
                {
                    pRetorno.MensagemCompleta += x.Descricao;
                });
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                // Success code 5, set once BLL returns without an exception.
                pRetorno.CodigoSituacaoDrateVio = 5;
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Throwing variant for the release reply, following the same rules as the closing mapper.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoLiberarViagemContratoFrete(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            Types.PEF.PagBem.retLiberarViagemContratoFrete pRetorno = null;
            try
            {
                pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retLiberarViagemContratoFrete>(pRetornoWS.jsonRetorno);
            }
            catch { }
            if (pRetorno == null)
            {
                pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {pRetornoWS.jsonRetorno}.";
            }
            else
            {
                if (pRetorno.isSucesso)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                    pMensagemRetorno.Descricao = "Sucesso";
                }
                else
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                    if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                        pRetorno.erros.ForEach(x =>
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                        });
                    }
                    if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                    {
                        pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                        pRetorno.avisos.ForEach(x =>
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                        });
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por efetuar a inclusão do Motorista
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio AdicionarMotorista(long pSequenciaPEF, DrateVio.Virtual.Types.PEF.PEF pPef = null)
        {
            // Registers the trip's driver under the driver's document with PUT
            // api/motoristas/{document}. The driver always comes from the trip; there is no
            // separate parameter.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pPef.Grupo, pPef.Empresa, pSequenciaPEF, pPef.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                var pAdicionarMotorista = new BLL.PEF.PagBem.AdicionarMotorista();

                var pEnvio = pAdicionarMotorista.GerarAdicionarMotorista(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, pPef.Motorista.Codigo);
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.PUT, null, pEnvio, "api/motoristas/" + pPef.Motorista.Codigo, pPef.CnpjFilialMatriz, this.tokenAutenticacao, Configuracao.UrlWebService);
                var pRetornoAdministradora = this.ProcessarRetornoAdicionarMotorista(pRetornoWS);

                // Stored under the driver-inclusion processing type, keyed by the driver's
                // document, when a body came back.
                try
                {
                    if (pRetornoAdministradora.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF,
                            pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_inclui_motorista, pPef.Motorista.Codigo,
                            pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                    }
                }
                catch { }

                SaveXml(nameof(AdicionarMotorista), pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                // A NaoRealizada result here makes AdicionarContratoFrete log the failure and skip
                // the driver's card association.
                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:"); Console.WriteLine(pRetorno.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.PagBem_inclui_motorista, $"DRATEVIO: {pRetorno.MensagemCompleta}");
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Non-throwing reply mapper for driver registration. A transport failure, an unreadable
        /// body and a rejection all become an Erro message.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarMotorista(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.PEF.PagBem.retAdicionarMotorista pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retAdicionarMotorista>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por consultar o Motorista
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio ConsultarMotorista(long pSequenciaPEF, DrateVio.Virtual.Types.PEF.PEF pPef = null)
        {
            // GET api/motoristas/{document} for the trip's driver. A NaoRealizada result, for any
            // reason, is what makes AdicionarContratoFrete register the driver.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pPef.Grupo, pPef.Empresa, pSequenciaPEF, pPef.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.GET, null, null, "api/motoristas/" + pPef.Motorista.Codigo, pPef.CnpjFilialMatriz, this.tokenAutenticacao, Configuracao.UrlWebService);
                var pRetornoAdministradora = this.ProcessarRetornoConsultarMotorista(pRetornoWS);
                try
                {
                    // Stored under the driver-lookup processing type when a body came back;
                    // storage errors are ignored.
                    if (pRetornoAdministradora.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF,
                            pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_consulta_motorista, pPef.Motorista.Codigo,
                            pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                    }
                }
                catch { }
                
                SaveXml(nameof(ConsultarMotorista), pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:"); Console.WriteLine(pRetorno.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.PagBem_consulta_motorista, $"DRATEVIO: {pRetorno.MensagemCompleta}");
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Parses the lookup with the add-driver response type; only success and the error lists
        /// are read.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarMotorista(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.PEF.PagBem.retAdicionarMotorista pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retAdicionarMotorista>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por gerar o token de autenticação
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio Token(int pGrupo, int pEmpresa, long pSequenciaPEF, string pCnpjCpfCodigoFilialMatriz)
        {
            // GrupoPEF and EmpresaPEF come from the instance fields, while the sequence is the
            // caller's (0 for reconciliation).
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = pSequenciaPEF };
            try
            {
                // Missing user or password fails without a request and clears any cached token. A
                // null Configuracao throws here and is caught below, which is how an unloaded
                // configuration shows up to callers.
                if (String.IsNullOrEmpty(Configuracao.Login.Senha) || String.IsNullOrEmpty(Configuracao.Login.Usuario))
                {
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                    pRetorno.MensagemCompleta = "Usuário e senha não definidos.";
                    tokenAutenticacao = "";
                    return pRetorno;
                }
                // Any non-empty cached token is returned as Realizada without contacting the
                // administrator.
                if (!String.IsNullOrEmpty(this.tokenAutenticacao))
                {
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                    pRetorno.MensagemCompleta = "Token já está foi gerado.";
                    return pRetorno;
                }
                
                var pGerarToken = new DrateVio.Virtual.BLL.PEF.PagBem.Token();
                var pEnvio = pGerarToken.GerarToken(this.Configuracao);
                // POST to the token route as form fields, with no bearer token and no
                // CNPJContratante header.
                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.POST, null, pEnvio, "token", null, null, Configuracao.UrlWebService, null, true);
                var pRetornoAdministradora = this.ProcessarRetornoGerarToken(pRetornoWS);

                // Saved under the context token with the caller's sequence as the name complement.
                SaveXml("token", pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
                // On failure the processor sets the token to null, so the next call makes a new
                // request.
                this.tokenAutenticacao = pRetornoAdministradora.TokenAutenticacao;
            }
            catch (Exception ex)
            {
                // Token failures are not recorded against the trip; callers return this result
                // unchanged when it is NaoRealizada.
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:"); Console.WriteLine(pRetorno.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Success is judged only by a non-empty access_token. Otherwise the reply's error and
        /// error_description form the message; for example, error x with description y gives
        /// 'Error: x; Message: y.'. A transport failure with no body throws instead.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoGerarToken(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            Types.PEF.PagBem.retGerarToken pRetorno = null;
            try
            {
                pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retGerarToken>(pRetornoWS.jsonRetorno);
            }
            catch { }
            if (pRetorno == null)
            {
                pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao obter o token; RetornoWS {pRetornoWS.jsonRetorno}.";
            }
            else
            {
                if (!String.IsNullOrEmpty(pRetorno.access_token))
                {
                    // No description is set on success, so Token's MensagemCompleta gains no text
                    // from this message.
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                    pRetornoAdministradora.TokenAutenticacao = pRetorno.access_token;
                }
                else
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    if (!String.IsNullOrEmpty(pRetorno.error_description))
                    {
                        pMensagemRetorno.Descricao = $"Error: {pRetorno.error}; Message: {pRetorno.error_description}.";
                    }
                    else
                    {
                        pMensagemRetorno.Descricao = "Error: Ocorreu um erro ao obter o token.";
                    }
                    pRetornoAdministradora.TokenAutenticacao = null;
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por efetuar a inclusão do Veículo
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio AdicionarVeiculo(long pSequenciaPEF, string pPlacaVeiculo, DrateVio.Virtual.Types.PEF.PEF pPef = null, bool bCavalo = false)
        {
            // Registers one plate with PUT api/veiculos/{plate}. bCavalo goes to the body builder
            // and is true only for the tractor in AdicionarContratoFrete.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pPef.Grupo, pPef.Empresa, pSequenciaPEF, pPef.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                var pAdicionarVeiculo = new BLL.PEF.PagBem.AdicionarVeiculo();
                var pEnvio = pAdicionarVeiculo.GerarAdicionarVeiculo(pPef.Grupo, pPef.Empresa, pPef.CnpjFilialMatriz, pPlacaVeiculo, bCavalo);

                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.PUT, null, pEnvio, "api/veiculos/" + pPlacaVeiculo, pPef.CnpjFilialMatriz, this.tokenAutenticacao, Configuracao.UrlWebService);
                var pRetornoAdministradora = this.ProcessarRetornoAdicionarVeiculo(pRetornoWS);

                // Stored under the vehicle-inclusion processing type, keyed by the plate, when a
                // body came back.
                try
                {
                    if (pRetornoAdministradora.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF,
                            pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_inclui_veiculo, pPlacaVeiculo,
                            pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                    }
                }
                catch { }

                SaveXml(nameof(AdicionarVeiculo), pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:"); Console.WriteLine(pRetorno.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.PagBem_inclui_veiculo, $"DRATEVIO: {pRetorno.MensagemCompleta}");
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Non-throwing reply mapper for vehicle registration, with the same three outcomes as the
        /// other registration mappers.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarVeiculo(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.PEF.PagBem.retAdicionarVeiculo pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retAdicionarVeiculo>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do veículo; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }

        /// <summary>
        /// Método responsável por consultar o Veículo
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        public RetornoWSDrateVio ConsultarVeiculo(long pSequenciaPEF, string pPlacaVeiculo, DrateVio.Virtual.Types.PEF.PEF pPef = null)
        {
            // GET api/veiculos/{plate}. A NaoRealizada result, for any reason, leads
            // AdicionarContratoFrete to add the plate.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                RetornoWSDrateVio pTokenReturn = this.Token(pPef.Grupo, pPef.Empresa, pSequenciaPEF, pPef.CnpjFilialMatriz);
                if (pTokenReturn.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.NaoRealizada)
                    return pTokenReturn;

                var pRetornoWS = this.TransmitirPagBem(enumTipoWS.GET, null, null, "api/veiculos/" + pPlacaVeiculo, pPef.CnpjFilialMatriz, this.tokenAutenticacao, Configuracao.UrlWebService);
                var pRetornoAdministradora = this.ProcessarRetornoConsultarVeiculo(pRetornoWS);

                // Stored under the vehicle-lookup processing type, keyed by the plate, when a body
                // came back; storage errors are ignored.
                try
                {
                    if (pRetornoAdministradora.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF,
                            pRetornoAdministradora.AdministradoraPEF, TipoProcessamento.PagBem_consulta_veiculo, pPlacaVeiculo,
                            pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);
                    }
                }
                catch { }

                SaveXml(nameof(ConsultarVeiculo), pSequenciaPEF.ToString(), pRetornoAdministradora.ArquivoEnvio, pRetornoAdministradora.ArquivoRetorno);

                if (pRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Realizada;
                else
                    pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetornoAdministradora.Mensagens.ForEach(x => { pRetorno.MensagemCompleta += x.Descricao; });
            }
            catch (Exception ex)
            {
                pRetorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.NaoRealizada;
                pRetorno.CodigoSituacaoDrateVio = 1;
                pRetorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:"); Console.WriteLine(pRetorno.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.PagBem_consulta_veiculo, $"DRATEVIO: {pRetorno.MensagemCompleta}");
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return pRetorno;
        }

        /// <summary>
        /// Reuses the add-vehicle response type for the lookup, so only isSucesso and the error and
        /// warning lists are read.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarVeiculo(retornoWSPagBem pRetornoWS)
        {
            var pRetornoAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.PagBem);

            var pMensagemRetorno = new Types.PEF.MensagemRetorno();

            if (pRetornoWS.erro && String.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                pMensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                pMensagemRetorno.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.PEF.PagBem.retAdicionarVeiculo pRetorno = null;
                try
                {
                    pRetorno = new JavaScriptSerializer().Deserialize<Types.PEF.PagBem.retAdicionarVeiculo>(pRetornoWS.jsonRetorno);
                }
                catch { }
                if (pRetorno == null)
                {
                    pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    pMensagemRetorno.Descricao = $"Message: Ocorreu um erro ao efetuar o cadastro do veículo; RetornoWS {pRetornoWS.jsonRetorno}.";
                }
                else
                {
                    if (pRetorno.isSucesso)
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                        pMensagemRetorno.Descricao = "Sucesso";
                    }
                    else
                    {
                        pMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                        pMensagemRetorno.Descricao = "Rejeitado pela Administradora";
                        if (pRetorno.erros != null && pRetorno.erros.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Erros: ";
                            pRetorno.erros.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                        if (pRetorno.avisos != null && pRetorno.avisos.Count > 0)
                        {
                            pMensagemRetorno.Descricao += Environment.NewLine + "Avisos: ";
                            pRetorno.avisos.ForEach(x =>
                            {
                                pMensagemRetorno.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem;
                            });
                        }
                    }
                }
            }

            pRetornoAdministradora.Mensagens.Add(pMensagemRetorno);
            var pMensagensTag = new List<string>();
            pMensagensTag.Add("URL Web Service: " + Configuracao.UrlWebService);
            pRetornoAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoAdministradora.TagRetorno = null;

            return pRetornoAdministradora;
        }
    }
}
