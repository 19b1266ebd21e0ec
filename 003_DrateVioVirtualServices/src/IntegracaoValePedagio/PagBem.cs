/*
 * Wraps the toll-voucher administrator's REST API for one company context. Each API operation
 * first makes sure a bearer token is cached through Token. It then builds a request body with a
 * BLL generator and sends it through a blocking wrapper around an async HTTP helper. A
 * ProcessarRetorno method turns the JSON reply into a RetornoWSAdministradora, which is then
 * mapped onto the caller's result. Most exchanges are stored in ValePedagio_Arquivo and written to
 * a per-day folder through SaveXml. The constructors load the configuration, the endpoint and the
 * head-office document that later calls send as a header. EmitirViagemPedagio chains route,
 * vehicle, driver and card registration before issuing a trip; cancel, release, query and receipt
 * calls then work on the administrator trip id stored on the voucher.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.PagBem;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using retAdicionarVeiculo = DrateVio.Virtual.Types.PEF.PagBem.retAdicionarVeiculo;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// The constructors set the connection, configuration, key fields and head-office document, and
    /// every operation reads that state. The methods that take their own key parameters use them
    /// for the result and for database calls, while Token, AdicionarRota and the per-entity lookups
    /// they trigger still read the instance fields. The cached token also lives here, so results
    /// depend on what earlier calls on the same instance did.
    /// </summary>
    public class PagBem : BaseObject
    {
        #region Variaveis

        /// <summary>
        /// Database connection used for voucher selects, ValePedagio_Arquivo writes, route mapping
        /// updates and WriteLineLog alerts. It is supplied by the caller and is not disposed
        /// anywhere in this class.
        /// </summary>
        private DrateVio.Virtual.OpenAccess.PelvivioConnection conexao;
        /// <summary>
        /// Loaded once in the constructor. Login.Usuario and Login.Senha gate Token, UrlWebService
        /// is the base of every request URL, and AmbienteEmissao selects both the endpoint and
        /// which head-office document is used.
        /// </summary>
        private Types.ConfiguracaoIntegracao Configuracao;
        /// <summary>
        /// Head-office document sent as the CNPJContratante header on every call except the token
        /// request. It stays null when the company has no head-office row, and the HTTP helper then
        /// omits the header.
        /// </summary>
        private string CnpjCpfCodigoFilialMatriz;
        /// <summary>
        /// Grupo through Sequencia are the voucher keys this instance was built for; the short
        /// constructor sets Unidade, DiferenciadorSequencia and Sequencia to 0. They pre-fill the
        /// results of the per-entity calls and key their ValePedagio_Arquivo rows.
        /// </summary>
        private int Grupo;
        private int Empresa;
        private int Filial;
        private int Unidade;
        private int DiferenciadorSequencia;
        /// <summary>
        /// Also used as the file-name suffix in SaveXml for most calls. ConsultarSituacaoTagVeiculo
        /// treats 0 as meaning no voucher and skips the table write.
        /// </summary>
        private int Sequencia;
        /// <summary>
        /// Bearer token cached for the life of the instance. Token reuses any non-empty value as is
        /// and requests a new one only when the field is null or empty. A rejected token reply
        /// stores null here, so the next operation tries again.
        /// </summary>
        private string tokenAutenticacao;
        private ProxySettings proxy;
        #endregion


        #region Métodos

        /// <summary>
        /// Writes one request/reply pair through FileSystemHelper under a per-day folder tree,
        /// labelled with the service, the partner and the given context. pComplementoNome, usually
        /// the sequence and sometimes a plate, tells the files apart within a context. Callers
        /// invoke it outside their inner try blocks, so an exception here reaches the operation's
        /// outer catch and makes its result Erro.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, string pJsonEnvio, string pJsonRetorno)
        {
            FileSystemHelper fileSystemHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.ByDay,
                ServiceName = "ValePedagio",
                PartnerName = "PagBem",
                PartnerServiceName = pContext.ToString()
            };
            fileSystemHelper.SaveXml(pComplementoNome, pJsonEnvio, pJsonRetorno);
            // The helper is released right after the single write; a new one is built for every
            // call.
            fileSystemHelper.Dispose();
        }

        #region AssociacaoCartaoPortador

        /// <summary>
        /// Links a card number to a carrier document. The order is: token, then input checks, then
        /// a card lookup. When the lookup finds the card already current for that document, the
        /// method answers Ok without sending anything; otherwise it PUTs the association body to
        /// api/cartoes. Validation failures are thrown as exceptions, so they come back through the
        /// catch below as an Erro result whose message is the exception text.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio AssociacaoCartaoPortador(string pCnpjCpfCodigo, string pNumeroCartao, string pResponsavelCpf)
        {
            // The result starts with the instance key fields, so every return path that uses it,
            // including the catch, reports which voucher it belongs to.
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = Grupo, Empresa = Empresa, Filial = Filial, Unidade = Unidade, DiferenciadorSequencia = DiferenciadorSequencia, Sequencia = Sequencia };

            try
            {
                // Because Token caches its result, repeated operations on one instance hit the
                // token endpoint only until a token is obtained. On failure, Token's own result is
                // returned unchanged and carries its error text.
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }
                if (string.IsNullOrEmpty(pNumeroCartao))
                {
                    throw new Exception("Processo Abortado! Número do cartão não informado.");
                }
                // Eleven characters is the length of an unformatted CPF, the individual taxpayer
                // number. Any other length, such as a 14-digit CNPJ, needs pResponsavelCpf. For
                // example, a 14-character document with a null responsible CPF aborts here.
                if (pCnpjCpfCodigo.Length != 11 && string.IsNullOrEmpty(pResponsavelCpf))
                {
                    throw new Exception("Processo Abortado! Responsável pessoa física não informado.");
                }

                var determinaTipoAlteracao = this.ConsultarCartaoPagBem(pCnpjCpfCodigo, pNumeroCartao, pResponsavelCpf); // Consultar cartão e verificar se já está associado.
                // A lookup that fails for any reason (token, transport or a rejected reply) stops
                // the association. Only an Ok lookup without a matching current card goes on to
                // the PUT below.
                if (determinaTipoAlteracao.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return determinaTipoAlteracao;
                }
                else if (!string.IsNullOrEmpty(determinaTipoAlteracao.NumeroProtocolo)) // Cartao já está associado, logo será mantido, e nada será transmitido.
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                    retornoWSDrateVio.MensagemCompleta = "Cartão já associado ao transportador";
                    return retornoWSDrateVio;
                }
                else
                {
                    // Somente associação.
                    object envAssociacao = new DrateVio.Virtual.BLL.PEF.PagBem.AssociacaoCartaoPortador().GerarAssociacaoCartaoPortador(pCnpjCpfCodigo, pResponsavelCpf, pNumeroCartao); // como o tipo da alteração é associação, devemos passar sempre o novo numero do cartao.
                    var retornoWS = TransmitirPagBem(enumTipoWS.PUT, null, envAssociacao, "api/cartoes", this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService); // como tipo da alteração é associacao devemos utilizar o verbo PUT
                    // The normaliser adds a single message, and the checks below read it through
                    // FirstOrDefault.
                    var retornoNormalizado = this.ProcessarRetornoAssociacaoCartaoPortador(retornoWS);
                    try
                    {
                        // Storing the exchange is best effort. It runs only when a reply body
                        // exists, and the empty catch keeps a database failure from changing the
                        // outcome. The return code is NArmazenado when any message is Erro and
                        // Aceito otherwise.
                        if (retornoNormalizado.ArquivoRetorno != null)
                        {
                            BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.Associacao, pCnpjCpfCodigo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                        }
                    }
                    catch { }
                    SaveXml("AssociacaoCartaoPortador", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                    // The outcome follows the type of the first message. Anything other than Erro,
                    // including Sucesso, counts as Ok.
                    if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                    {
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                    }
                    else
                    {
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                    }
                    // Descriptions are appended to whatever MensagemCompleta already holds; a null
                    // Descricao appends nothing.
                    retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
                }
            }
            catch (Exception e)
            {
                // Every exception in the flow, including the validation throws above, ends here.
                // The result becomes Erro, the internal situation code is set to 1, and the
                // exception text becomes the message. The text is also echoed to the console, and
                // the message and stack trace go to the connection log as alerts.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Turns the raw exchange into an administrator result carrying one message. A transport
        /// failure with no body gives a message built from the helper's description. Otherwise the
        /// body is parsed: an unparseable body, isSucesso, and a rejection each produce their own
        /// message, and a rejection lists its errors and warnings code by code. An HTTP error
        /// status that still carries a body is judged by that body, not by the status.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoAssociacaoCartaoPortador(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            // erro on its own does not decide the outcome. The helper also sets it for non-2xx
            // replies whose body explains the rejection, and those bodies are parsed below.
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retAssociacaoCartaoPortador retornoDesserializado = null;
                try
                {
                    // A parse failure leaves the object null, so the null branch below reports the
                    // raw body instead of an exception escaping.
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<retAssociacaoCartaoPortador>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar associação do cartão; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    // Example: erros with one entry of codigo 10 and mensagem X gives "Rejeitado
                    // pela Administradora", a newline, "Erros: ", a newline and "Código: 10,
                    // Mensagem: X". Warnings follow in the same format under "Avisos: ".
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            // The raw request and reply travel with the result, so callers can pass them on to
            // ValePedagio_Arquivo.Gravar and SaveXml.
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        /// <summary>
        /// Fetches every card registered for a document with GET api/cartoes/cnpjcpf/{document}. It
        /// reports through NumeroProtocolo whether pNumeroCartao is the current card for that
        /// document. An Ok result with an empty NumeroProtocolo means the query worked but the card
        /// is not current there, which is the case AssociacaoCartaoPortador acts on.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio ConsultarCartaoPagBem(string pCnpjCpfCodigo, string pNumeroCartao, string pResponsavelCpf)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = Grupo, Empresa = Empresa, Filial = Filial, Unidade = Unidade, DiferenciadorSequencia = DiferenciadorSequencia, Sequencia = Sequencia };

            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                // The document is appended to the path as given; for example, document 123 gives
                // api/cartoes/cnpjcpf/123. The helper inserts a slash between the base URL and
                // this path when the base lacks one.
                var retornoWS = TransmitirPagBem(enumTipoWS.GET, null, null, "api/cartoes/cnpjcpf/" + pCnpjCpfCodigo, this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoConsultarCartaoPagBem(pNumeroCartao, retornoWS);
                try
                {
                    if (retornoNormalizado.ArquivoRetorno != null)
                    {
                        // Best-effort storage of the lookup, keyed by the document. Exceptions are
                        // swallowed by the empty catch.
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.Associacao, pCnpjCpfCodigo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                SaveXml("ConsultarCartaoPagBem", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // Ok here only means the query succeeded. Whether the card is current is carried
                // by NumeroProtocolo, set below.
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
                retornoWSDrateVio.NumeroProtocolo = retornoNormalizado.NumeroProtocolo; // retornando o cartão que está na base da AdministradoraPEF PagBEM.

            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Uses the same parse-and-classify shape as the other normalisers. In addition, a
        /// successful reply sets NumeroProtocolo to pNumeroCartao only when some resultado entry's
        /// current-card number equals it under an exact, case-sensitive string comparison. For
        /// example, with current cards 111 and 222, pNumeroCartao 222 yields NumeroProtocolo 222,
        /// while 333 leaves it unset.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoConsultarCartaoPagBem(string pNumeroCartao, retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retConsultarCartaoPagBem retornoDesserializado = null;
                try
                {
                    // A body that does not match retConsultarCartaoPagBem leaves the object null,
                    // and the branch below then reports the raw body.
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<retConsultarCartaoPagBem>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do contratado; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                    if (retornoDesserializado.resultado != null && retornoDesserializado.resultado.Count() > 0 && retornoDesserializado.resultado.Where(x => x.numeroCartaoPagBemAtual == pNumeroCartao).FirstOrDefault() != null) // O Retorno do web service está montado parametrizado (array) por isso devemos propagar
                    {
                        retornoWSAdministradora.NumeroProtocolo = pNumeroCartao; // o numero do cartão;
                    }
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Sends one request and returns a retornoWSPagBem instead of throwing. erro is false only
        /// for a 2xx status. jsonEnvio holds what was sent: the serialized body, or the final URL
        /// for bodiless GET and DELETE. jsonRetorno holds the reply body and mensagem a description
        /// on failure. Each call builds a fresh HttpClient with a 300000 ms (five-minute) timeout,
        /// carrying the bearer token, the CNPJContratante header and any extra headers given.
        /// </summary>
        public async Task<retornoWSPagBem> WebServicePagBem(enumTipoWS pTipoWS, string pParametroGET, object pObjEnvio, string pMetodo, string pCNPJContratante, string pToken, string pUrlWebService, List<parametroHeader> pParametroHeader = null, bool pFormUrlEncoded = false)
        {
            var retornoWS = new retornoWSPagBem();

            try
            {
                string url = null;
                // The URL is the base, plus a slash only when the base lacks one, plus the method
                // path. For example, a base ending in /v1 with method api/rotas gives
                // .../v1/api/rotas, and a base already ending in a slash is used unchanged.
                if (pUrlWebService.EndsWith("/"))
                {
                    url = pUrlWebService;
                }
                else
                {
                    url = pUrlWebService + "/";
                }
                url += pMetodo;

                HttpRequestMessage httpRequestMessage = null;
                HttpContent httpEnvio = null;

                if (pTipoWS == enumTipoWS.POST || pTipoWS == enumTipoWS.PUT)
                {
                    // Without a body object, a POST or PUT is sent with null content and jsonEnvio
                    // stays null, which is how LiberarViagemValePedagio calls it.
                    if (pObjEnvio != null)
                    {
                        // NullValueHandling.Ignore drops null properties, so they are missing from
                        // the JSON and never reach the form conversion below as null values.
                        retornoWS.jsonEnvio = JsonConvert.SerializeObject(pObjEnvio, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }).ToString();
                        if (pFormUrlEncoded == true)
                        {
                            // For form posts the JSON is parsed back into a dictionary, and each
                            // top-level property becomes one form field holding its ToString()
                            // value. For example, {"a":"1","b":2} is sent as a=1&b=2. Only Token
                            // uses this path.
                            httpEnvio = new FormUrlEncodedContent(((Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(retornoWS.jsonEnvio))
                          .ToDictionary(k => k.Key, k => k.Value.ToString()));
                        }
                        else
                        {
                            httpEnvio = new StringContent(retornoWS.jsonEnvio, Encoding.UTF8, "application/json");
                        }
                    }
                }
                else if (pTipoWS == enumTipoWS.GET || pTipoWS == enumTipoWS.DELETE)
                {
                    // No caller in this class passes pParametroGET. When one is given, it is
                    // appended as an extra path segment after a slash.
                    if (!string.IsNullOrEmpty(pParametroGET))
                    {
                        if (!url.EndsWith("/"))
                        {
                            url += "/";
                        }
                        url += pParametroGET;
                    }
                    // HttpClient.DeleteAsync has no overload that takes content, so a DELETE with
                    // a JSON body is sent through a full HttpRequestMessage built here.
                    // CancelarViagemValePedagio is the caller that uses this path.
                    if (pTipoWS == enumTipoWS.DELETE && pObjEnvio != null)
                    {
                        retornoWS.jsonEnvio = JsonConvert.SerializeObject(pObjEnvio, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }).ToString();
                        httpEnvio = new StringContent(retornoWS.jsonEnvio, Encoding.UTF8, "application/json");
                        httpRequestMessage = new HttpRequestMessage();
                        httpRequestMessage.Content = httpEnvio;
                        httpRequestMessage.Method = HttpMethod.Delete;
                        httpRequestMessage.RequestUri = new Uri(url);
                    }
                    else
                    {
                        // For bodiless requests the final URL is kept as jsonEnvio, so the stored
                        // request side shows what was requested.
                        retornoWS.jsonEnvio = url;
                    }

                }

                var httpClient = new HttpClient();
                httpClient.Timeout = TimeSpan.FromMilliseconds(300000);
                // This sets a process-wide ServicePointManager property. It restricts every later
                // HTTPS connection in the process to TLS 1.2, not just this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                if (!string.IsNullOrEmpty(pToken))
                {
                    // The header is skipped when no token is given, which is how the token request
                    // itself goes out.
                    httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", pToken);
                }

                if (!string.IsNullOrEmpty(pCNPJContratante))
                {
                    // Carries the head-office document chosen by the constructor, and is skipped
                    // when that document is null or empty.
                    httpClient.DefaultRequestHeaders.Add("CNPJContratante", pCNPJContratante);
                }

                if (pParametroHeader != null)
                {
                    // Extra headers apply to this client only. No caller in this class passes any.
                    foreach (var headerParameter in pParametroHeader)
                    {
                        httpClient.DefaultRequestHeaders.Add(headerParameter.key, headerParameter.value);
                    }
                }

                HttpResponseMessage response = null;

                if (pTipoWS == enumTipoWS.POST)
                {
                    response = await httpClient.PostAsync(url, httpEnvio);
                }
                else if (pTipoWS == enumTipoWS.PUT)
                {
                    response = await httpClient.PutAsync(url, httpEnvio);
                }
                else if (pTipoWS == enumTipoWS.GET)
                {
                    response = await httpClient.GetAsync(url);
                }
                else if (pTipoWS == enumTipoWS.DELETE)
                {
                    response = await httpClient.SendAsync(httpRequestMessage);
                }

                // The body is read before the status is checked, so an error reply's text still
                // reaches the normalisers and the stored exchange.
                retornoWS.jsonRetorno = await response.Content.ReadAsStringAsync();
                // A non-2xx status sets erro and builds mensagem from the method path and the
                // request message. When the body is not empty it is added too: for example, a 400
                // with body B gives "...: <request>;", a newline, then "RetornoWS: B;".
                if (!response.IsSuccessStatusCode)
                {
                    retornoWS.erro = true;
                    if (string.IsNullOrEmpty(retornoWS.jsonRetorno))
                    {
                        retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, response.RequestMessage);
                    }
                    else
                    {
                        retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1};{2}RetornoWS: {3};", pMetodo, response.RequestMessage, Environment.NewLine, retornoWS.jsonRetorno);
                    }
                }
                else
                {
                    retornoWS.erro = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a timeout, a name-resolution, TLS or serialization
                // failure, is folded into erro and mensagem together with its inner exception and
                // stack trace, so callers never see it thrown. jsonRetorno keeps whatever had been
                // read before the failure, and stays null if nothing was read.
                var strMsgException = (ex.Message == null) ? "" : ex.Message.ToString();
                var strInnerException = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
                var strStackTrace = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", strMsgException, strInnerException, strStackTrace);
            }
            return retornoWS;
        }
        /// <summary>
        /// Synchronous wrapper used by every operation. It starts the async helper, loops on
        /// IsCompleted until the task finishes, and then returns Result. Because the helper catches
        /// its own exceptions, Result carries failures in erro instead of throwing them.
        /// </summary>
        private retornoWSPagBem TransmitirPagBem(enumTipoWS pTipoWS, string pParametroGET, object pObjEnvio, string pMetodo, string pCNPJContratante, string pToken, string pUrlWebService, List<parametroHeader> pParametroHeader = null, bool pFormUrlEncoded = false)
        {
            var t = this.WebServicePagBem(pTipoWS, pParametroGET, pObjEnvio, pMetodo, pCNPJContratante, pToken, pUrlWebService, pParametroHeader, pFormUrlEncoded);
            while (!t.IsCompleted)
            {
            }
            return t.Result;
        }
        #region AdicionarContratado

        /// <summary>
        /// Registers or updates a contracted party with PUT api/contratados/{document}. The body
        /// comes from the BLL generator, fed with the group, the company, the head-office document
        /// and the party's document. The document is not validated here, and nothing from the reply
        /// body beyond success or failure is returned.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio AdicionarContratado(string pCnpjCpfCodigo)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = Grupo, Empresa = Empresa, Filial = Filial, Unidade = Unidade, DiferenciadorSequencia = DiferenciadorSequencia, Sequencia = Sequencia };

            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                object envAdicionarContratado = new DrateVio.Virtual.BLL.PEF.PagBem.AdicionarContratado().GerarAdicionarContratado(this.Grupo, this.Empresa, this.CnpjCpfCodigoFilialMatriz, pCnpjCpfCodigo);
                // The document appears both in the path and, through the generator, in the body;
                // PUT is used for this add.
                var retornoWS = TransmitirPagBem(enumTipoWS.PUT, null, envAdicionarContratado, "api/contratados/" + pCnpjCpfCodigo, this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoAdicionarContratado(retornoWS);
                try
                {
                    // Best-effort storage keyed by the party's document. The empty catch keeps
                    // database errors from changing the result.
                    if (retornoNormalizado.ArquivoRetorno != null)
                    {
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarCartaoPagBem, pCnpjCpfCodigo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                // Saved under the AdicionarContratado context with the instance sequence as
                // suffix.
                SaveXml("AdicionarContratado", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // Ok or Erro follows the single normalised message, and its description becomes
                // MensagemCompleta.
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

            }
            catch (Exception e)
            {
                // Exceptions, including a SaveXml failure, give Erro with the internal situation
                // code 1. The text is echoed to the console and logged with its stack trace.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Classifies the PUT reply as a transport failure, an unparseable body, a success, or a
        /// rejection listing codes. No identifier is taken from the reply, only the message.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoAdicionarContratado(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retAdicionarContratado retornoDesserializado = null;
                try
                {
                    // A parse failure leaves the object null, and the branch below then quotes the
                    // raw body.
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<retAdicionarContratado>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do contratado; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region ConsultarContratado

        /// <summary>
        /// Reads a contracted party with GET api/contratados/{document}. Only success or failure
        /// comes back; nothing from the reply body is copied into the result.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio ConsultarContratado(string pCnpjCpfCodigo)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = Grupo, Empresa = Empresa, Filial = Filial, Unidade = Unidade, DiferenciadorSequencia = DiferenciadorSequencia, Sequencia = Sequencia };

            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                // GET carries no body, so the stored request side is the final URL.
                var retornoWS = TransmitirPagBem(enumTipoWS.GET, null, null, "api/contratados/" + pCnpjCpfCodigo, this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoConsultarContratado(retornoWS);
                try
                {
                    // Best-effort storage of the query under the party's document.
                    if (retornoNormalizado.ArquivoRetorno != null)
                    {
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarContratado, pCnpjCpfCodigo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                SaveXml("ConsultarContratado", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // The single message decides Ok or Erro, exactly as in the add call.
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Parses the reply with retAdicionarContratado, the same type as the add call, so only
        /// isSucesso, erros and avisos are read.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoConsultarContratado(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retAdicionarContratado retornoDesserializado = null;
                try
                {
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<retAdicionarContratado>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do contratado; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region AdicionarMotorista

        /// <summary>
        /// Registers or updates a driver with PUT api/motoristas/{document}, using a body from the
        /// BLL generator. EmitirViagemPedagio calls it when the driver lookup does not come back
        /// Ok.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio AdicionarMotorista(string pCnpjCpfCodigo)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = Grupo, Empresa = Empresa, Filial = Filial, Unidade = Unidade, DiferenciadorSequencia = DiferenciadorSequencia, Sequencia = Sequencia };

            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                object envAdicionarMotorista = new DrateVio.Virtual.BLL.PEF.PagBem.AdicionarMotorista().GerarAdicionarMotorista(this.Grupo, this.Empresa, this.CnpjCpfCodigoFilialMatriz, pCnpjCpfCodigo);
                // The document is used both in the path and, through the generator, in the body.
                var retornoWS = TransmitirPagBem(enumTipoWS.PUT, null, envAdicionarMotorista, "api/motoristas/" + pCnpjCpfCodigo, this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoAdicionarMotorista(retornoWS);
                try
                {
                    // Best-effort storage of the exchange under the driver's document; database
                    // errors are ignored.
                    if (retornoNormalizado.ArquivoRetorno != null)
                    {
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.Associacao, pCnpjCpfCodigo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                SaveXml("AdicionarMotorista", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // Ok or Erro follows the single normalised message.
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Classifies the driver registration reply in the same four ways as the other registration
        /// normalisers and returns only the message.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoAdicionarMotorista(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retAdicionarMotorista retornoDesserializado = null;
                try
                {
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<retAdicionarMotorista>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region ConsultarMotorista

        /// <summary>
        /// Looks a driver up with GET api/motoristas/{document}. EmitirViagemPedagio treats any
        /// Erro here as a cue to add the driver, whether the driver was missing, the call was
        /// rejected or the network failed.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio ConsultarMotorista(string pCnpjCpfCodigo)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = Grupo, Empresa = Empresa, Filial = Filial, Unidade = Unidade, DiferenciadorSequencia = DiferenciadorSequencia, Sequencia = Sequencia };

            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                // A bodiless GET, so the stored request side is the final URL.
                var retornoWS = TransmitirPagBem(enumTipoWS.GET, null, null, "api/motoristas/" + pCnpjCpfCodigo, this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoConsultarMotorista(retornoWS);
                try
                {
                    // Best-effort storage of the lookup under the driver's document.
                    if (retornoNormalizado.ArquivoRetorno != null)
                    {
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarMotorista, pCnpjCpfCodigo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                SaveXml("AdicionarMotorista", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // Ok only says the query succeeded; no driver data is copied into the result.
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Parses the lookup reply with retAdicionarMotorista, the same shape as the add reply, so
        /// only isSucesso, erros and avisos matter.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoConsultarMotorista(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retAdicionarMotorista retornoDesserializado = null;
                try
                {
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<retAdicionarMotorista>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region 6-AdicionarRota

        /// <summary>
        /// Creates the route of a voucher with POST api/rotas, using a body built from the selected
        /// voucher record, and returns the administrator's route id in RotaID. The result keys come
        /// from pValePedagioSelect, whose nullable key fields must all have values. The token check
        /// and the ValePedagio_Arquivo row use the instance fields.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio AdicionarRota(int pGrupo, int pEmpresa, int pTrajeto, Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = pValePedagioSelect.Grupo.Value, Empresa = pValePedagioSelect.Empresa.Value, Filial = pValePedagioSelect.Filial.Value, Unidade = pValePedagioSelect.Unidade.Value, DiferenciadorSequencia = pValePedagioSelect.DiferenciadorSequencia.Value, Sequencia = pValePedagioSelect.Sequencia.Value };

            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }
                // The route body is generated from the whole voucher record loaded by the caller.
                object envAdicionarRota = new DrateVio.Virtual.BLL.IntegracaoValePedagio.PagBem.Rota().GerarRota(pValePedagioSelect);
                var retornoWS = TransmitirPagBem(enumTipoWS.POST, null, envAdicionarRota, "api/rotas", this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                // pTrajeto is passed on so the normaliser can store the new route id against that
                // trajeto in the database.
                var retornoNormalizado = this.ProcessarRetornoAdicionarRota(pTrajeto, retornoWS);
                try
                {
                    if (retornoNormalizado.ArquivoRetorno != null)
                    {
                        // Stored as a ManterRota step, with the trajeto number as text for the key
                        // column.
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ManterRota, pTrajeto.ToString(), retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                SaveXml("AdicionarRota", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
                // RotaID stays unset when the reply had no idRota. Callers copy it into
                // CodigoExternoTrajeto, so the following price or issue request then uses an empty
                // route code.
                retornoWSDrateVio.RotaID = retornoNormalizado.RotaID;

            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Besides classifying the reply, a successful one carrying an idRota upserts the
        /// Trajeto_AdministradoraPEF row for the instance group and company, pTrajeto and the
        /// administrator code. An existing row gets the new Codigoexterno and DtAlt; otherwise a
        /// new row is inserted with an id from GeraSequencia and DtInc. This database write happens
        /// inside the normaliser, before the caller stores the exchange.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoAdicionarRota(int pTrajeto, retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.IntegracaoValePedagio.PagBem.retRota retornoDesserializado = null;
                try
                {
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.PagBem.retRota>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";

                    if (retornoDesserializado.resultado != null)
                    {
                        if (retornoDesserializado.resultado.idRota != null)
                        {
                            retornoWSAdministradora.RotaID = retornoDesserializado.resultado.idRota.ToString();
                            // The using block disposes the BLL object after the upsert; the
                            // connection itself stays with the instance.
                            using (DrateVio.Virtual.BLL.Trajeto_AdministradoraPEF tra = new BLL.Trajeto_AdministradoraPEF(this.conexao))
                            {
                                // Convert.ToInt16 on the enum gives its underlying number. The
                                // insert branch writes the same value, so a later lookup finds the
                                // row that was inserted.
                                var objTrajeto_AdministradoraPEF = tra.GetIdRotaAdministradora(this.Grupo, this.Empresa, pTrajeto, Convert.ToInt16(DrateVio.Virtual.Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem));
                                // Codigoexterno is set before the HasRow branch, so both the
                                // update and the insert carry the new route id.
                                objTrajeto_AdministradoraPEF.Codigoexterno = Convert.ToString(retornoWSAdministradora.RotaID);
                                if (objTrajeto_AdministradoraPEF.HasRow == true)
                                {
                                    objTrajeto_AdministradoraPEF.DtAlt = DateTime.Now;
                                    tra.Update(objTrajeto_AdministradoraPEF);
                                }
                                else
                                {
                                    // When no row matched, every key column is filled here before
                                    // the insert.
                                    objTrajeto_AdministradoraPEF.id = tra.GeraSequencia();
                                    objTrajeto_AdministradoraPEF.Grupo = Grupo;
                                    objTrajeto_AdministradoraPEF.Empresa = Empresa;
                                    objTrajeto_AdministradoraPEF.Trajeto = pTrajeto;
                                    objTrajeto_AdministradoraPEF.AdministradoraPEF = Convert.ToInt16(DrateVio.Virtual.Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);
                                    objTrajeto_AdministradoraPEF.DtInc = DateTime.Now;
                                    tra.Insert(objTrajeto_AdministradoraPEF);
                                }
                            }
                        }
                    }
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        #endregion

        #region CalcularPedagioRota

        /// <summary>
        /// Prices a voucher's route. It loads the stored voucher, gets a token, and creates the
        /// route first when the voucher has no external route code. It then calls GET
        /// api/rotas/{route}/calcular/eixos/{total axles}. On success the total is written back
        /// through ValePedagioProcessarTransmitir as a Roteirizacao step and returned in
        /// ValorPedagio as pt-BR text.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio CalcularPedagioRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var retornoValePedagioSelect = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);//Buscando todos os dados na base para transmissão
                if (retornoValePedagioSelect.Erro)
                {
                    // Select errors are rethrown as exceptions, so the catch returns them as an
                    // Erro result.
                    throw new Exception(string.Format("{0}", retornoValePedagioSelect.Mensagem));
                }

                // Token receives the instance keys, not the p-parameters; the keys only label its
                // result.
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                if (string.IsNullOrEmpty(retornoValePedagioSelect.CodigoExternoTrajeto))
                {
                    // The new route id is copied into the loaded record, so the price request
                    // below uses it within this same call.
                    var retornoWSCriarRota = this.AdicionarRota(this.Grupo, this.Empresa, retornoValePedagioSelect.Trajeto.Value, retornoValePedagioSelect);
                    if (retornoWSCriarRota.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        this.conexao.WriteLineLog(string.Format("ManterRota: {0}, Retorno: {1}", retornoValePedagioSelect.Trajeto.ToString(), retornoWSCriarRota.MensagemCompleta), TipoMensagemLog.Alerta);
                        return retornoWSCriarRota;
                    }
                    else
                    {
                        retornoValePedagioSelect.CodigoExternoTrajeto = retornoWSCriarRota.RotaID;
                    }
                }

                // Example: route code 815 with QtdTotalEixos 6 gives
                // api/rotas/815/calcular/eixos/6.
                var retornoWS = TransmitirPagBem(enumTipoWS.GET, null, null, string.Format("api/rotas/{0}/calcular/eixos/{1}", retornoValePedagioSelect.CodigoExternoTrajeto, retornoValePedagioSelect.QtdTotalEixos), this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                // This normaliser throws whenever the helper reports erro, so HTTP and transport
                // failures go straight to the catch without being stored or saved.
                var retornoNormalizado = this.ProcessarRetornoCalcularPedagioRota(retornoWS);
                // Unlike in the per-entity calls, SaveXml and Gravar are not wrapped here, so a
                // failure in either also turns the result into Erro.
                SaveXml("CalcularPedagioRota", pSequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);

                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.Roteirizacao, null, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;

                    // Convert.ToDecimal parses with the same pt-BR culture used by the processor,
                    // and a null PedagioValor yields 0.
                    var retSucessoGravarValePedagio = DrateVio.Virtual.BLL.ValePedagio.ValePedagioProcessarTransmitir(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, Types.IntegracaoValePedagio.Enums.TipoProcessamento.Roteirizacao, null, DrateVio.Virtual.BLL.Generico.DataHoraServidor(this.conexao), null, null, null, Convert.ToDecimal(retornoNormalizado.PedagioValor, new CultureInfo("pt-BR")), null, null); // Sucesso
                    // A failed write-back turns an accepted price into an Erro result through the
                    // exception below, which the outer catch handles.
                    if (retSucessoGravarValePedagio.erro)
                    {
                        var MensagemGravarValePedagio = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retSucessoGravarValePedagio.mensagem);
                        LogProvider.LogAtual.AddMensagem(MensagemGravarValePedagio, TipoMensagemLog.Alerta);
                        throw new Exception(MensagemGravarValePedagio);
                    }
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
                retornoWSDrateVio.IdViagemAdministradora = retornoNormalizado.IdViagemAdministradora;
                retornoWSDrateVio.IdRoteirizacaoAdministradora = retornoNormalizado.IdRoteirizacaoAdministradora;
                // ValorPedagio is the pt-BR text; for example, a total of 12.5 arrives as "12,5".
                retornoWSDrateVio.ValorPedagio = retornoNormalizado.PedagioValor;
            }
            catch (Exception e)
            {
                // This catch neither logs nor prints; the message travels only in the result.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Stricter than the registration normalisers. Any erro from the helper throws, even when a
        /// body came back, and the body is deserialized without a guard, so malformed JSON also
        /// reaches the caller's catch. Success requires isSucesso and a non-null resultado. When
        /// pedagioTotal is present it is formatted with the pt-BR culture, so the caller's
        /// Convert.ToDecimal with the same culture reads it back.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoCalcularPedagioRota(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }
            Types.IntegracaoValePedagio.PagBem.retCalcularPedagioRota retornoJson = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.PagBem.retCalcularPedagioRota>(pRetornoWS.jsonRetorno);

            if (retornoJson.isSucesso == true && retornoJson.resultado != null)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                // A success without pedagioTotal leaves PedagioValor unset.
                if (retornoJson.resultado.pedagioTotal != null)
                {
                    retornoWSAdministradora.PedagioValor = retornoJson.resultado.pedagioTotal.Value.ToString(new CultureInfo("pt-BR"));
                }
            }
            else
            {
                // The success branch never sets Descricao, so a successful price adds nothing to
                // the caller's MensagemCompleta; only rejections carry text.
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;                
                mensagemRetornoADM.CodigoErroAdministradora = null;
                mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                if (retornoJson.erros != null && retornoJson.erros.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                    retornoJson.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
                if (retornoJson.avisos != null && retornoJson.avisos.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                    retornoJson.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region Token

        /// <summary>
        /// Ensures tokenAutenticacao holds a bearer token and reports Ok or Erro. Missing user or
        /// password fails at once and clears the cache. An existing token is reused as is.
        /// Otherwise the body built from Configuracao is POSTed form-encoded to the token path,
        /// with no bearer and no CNPJContratante header, and the returned access_token, or null on
        /// rejection, is stored.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio Token(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // The key parameters only label the result; the request itself depends only on
            // Configuracao.
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                if (string.IsNullOrEmpty(this.Configuracao.Login.Senha) || string.IsNullOrEmpty(this.Configuracao.Login.Usuario))
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                    retornoWSDrateVio.MensagemCompleta = "Usuário e senha não definidos.";
                    this.tokenAutenticacao = "";
                    return retornoWSDrateVio;
                }
                if (!string.IsNullOrEmpty(this.tokenAutenticacao))
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                    retornoWSDrateVio.MensagemCompleta = "Token já está foi gerado.";
                    return retornoWSDrateVio;
                }

                object envGerarToken = new DrateVio.Virtual.BLL.IntegracaoValePedagio.PagBem.Token().GerarToken(this.Configuracao);
                // Passing null for both the document and the token keeps both headers off this
                // request, and the final true selects form encoding.
                var retornoWS = TransmitirPagBem(enumTipoWS.POST, null, envGerarToken, "token", null, null, this.Configuracao.UrlWebService, null, true);
                var retornoNormalizado = this.ProcessarRetornoGerarToken(retornoWS);
                // The request side is saved as an empty string, so the form payload built from the
                // configuration is not written to the file log.
                SaveXml("token", this.Sequencia.ToString(), "", (string)retornoNormalizado.ArquivoRetorno);
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
                // Assigned whatever the outcome; a rejected reply stores null, so the next
                // operation tries again.
                this.tokenAutenticacao = retornoNormalizado.TokenAutenticacao;
            }
            catch (Exception e)
            {
                // A transport failure without a body makes the normaliser throw, and it ends up
                // here with the cache left as it was.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// A transport failure without a body throws. Otherwise the body is parsed into
        /// access_token, error and error_description. A non-empty access_token counts as success
        /// and becomes TokenAutenticacao. A parsed reply without a token yields "Error: {error};
        /// Message: {error_description}." when a description exists, or a generic message when it
        /// does not.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoGerarToken(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            retGerarToken retornoDesserializado = null;
            try
            {
                // An unparseable reply leaves the object null, and the branch below then quotes
                // the raw body.
                retornoDesserializado = new JavaScriptSerializer().Deserialize<retGerarToken>(pRetornoWS.jsonRetorno);
            }
            catch { }

            if (retornoDesserializado == null)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao obter o token; RetornoWS {0}.", pRetornoWS.jsonRetorno);
            }
            else if (!string.IsNullOrEmpty(retornoDesserializado.access_token))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                retornoWSAdministradora.TokenAutenticacao = retornoDesserializado.access_token;
            }
            else
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                if (!string.IsNullOrEmpty(retornoDesserializado.error_description))
                {
                    mensagemRetornoADM.Descricao = string.Format("Error: {0}; Message: {1}.", retornoDesserializado.error, retornoDesserializado.error_description);
                }
                else
                {
                    mensagemRetornoADM.Descricao = "Error: Ocorreu um erro ao obter o token.";
                }
                retornoWSAdministradora.TokenAutenticacao = null;
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;
            return retornoWSAdministradora;
        }
        #endregion
        #region CancelarViagemValePedagio

        /// <summary>
        /// Cancels the administrator trip recorded on the voucher. It sends DELETE
        /// api/viagens/{IdViagemAdministradora} with a JSON body that carries pMotivoCancelamento.
        /// Only when no Erro message came back does it mark the voucher Cancelado with the current
        /// local time. The exchange is stored and saved before the rejection check, so refused
        /// cancellations are kept as well.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio CancelarViagemValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, string pMotivoCancelamento)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia};
            try
            {
                var retornoValePedagioSelect = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);//Buscando todos os dados na base para transmissão
                if (retornoValePedagioSelect.Erro)
                {
                    throw new Exception(string.Format("{0}", retornoValePedagioSelect.Mensagem));
                }
                // This Token call gets the method's own keys, which only label its result.
                var retWS = this.Token(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                var idViagemCancelar = retornoValePedagioSelect.IdViagemAdministradora;

                object envCancelarViagem = new DrateVio.Virtual.BLL.IntegracaoValePedagio.PagBem.CancelarViagemPedagio().GerarCancelarViagemPedagio(retornoValePedagioSelect, this.Configuracao, pMotivoCancelamento);

                // A DELETE with a body, so the helper builds its own request message for it.
                var retornoWS = TransmitirPagBem(enumTipoWS.DELETE, null, envCancelarViagem, "api/viagens/" + idViagemCancelar, this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoCancelarViagemValePedagio(retornoWS);

                // Not wrapped in an empty catch, so a storage failure here aborts the cancellation
                // through the outer catch.
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.CancelarViagemPedagio, null, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                SaveXml("CancelarViagemPedagio", pSequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // When the administrator refused, this throws with every error description; the
                // catch returns that text and the voucher is not updated.
                ProcessaMensagensAdministradora(retornoNormalizado);

                // Only the key fields, SituacaoInterno, DtCancelamento and SituacaoAdministradora
                // are filled in this object.
                var SalvarSituacao = new Types.ValePedagio
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    Filial = pFilial,
                    Unidade = pUnidade,
                    DiferenciadorSequencia = pDiferenciadorSequencia,
                    Sequencia = pSequencia,
                    SituacaoInterno = (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.Cancelado,
                    DtCancelamento = DateTime.Now,
                    SituacaoAdministradora = null
                };
                BLL.ValePedagio.Update(this.conexao, SalvarSituacao);
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                retornoWSDrateVio.MensagemCompleta = "Cancelado com sucesso";
            }
            catch (Exception e)
            {
                // Failures here are neither logged nor given a situation code; only the status and
                // the message are set.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = e.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Parses the DELETE reply with retCancelarContratoFrete, of which only isSucesso, erros
        /// and avisos are read. It throws only for a transport failure with no body; an error
        /// status that has a body is judged by isSucesso.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoCancelarViagemValePedagio(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            retCancelarContratoFrete retornoDesserializado = null;
            try
            {
                retornoDesserializado = new JavaScriptSerializer().Deserialize<retCancelarContratoFrete>(pRetornoWS.jsonRetorno);
            }
            catch { }

            if (retornoDesserializado == null)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {0}.", pRetornoWS.jsonRetorno);
            }
            else if (retornoDesserializado.isSucesso)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                mensagemRetornoADM.Descricao = "Sucesso";
            }
            else
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                    retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
                if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                    retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region Consultar Viagem Pedagio
        /// <summary>
        /// Refreshes a voucher from the administrator with GET api/viagens/{id}, using the stored
        /// trip id. The normaliser writes the trip id, toll status and total into the database, and
        /// the result carries them as IdViagemAdministradora, CodigoSituacaoAdministradora and
        /// ValorPedagio.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio ConsultarViagemPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var retornoValePedagioSelect = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);//Buscando todos os dados na base para transmissão
                if (retornoValePedagioSelect.Erro)
                {
                    throw new Exception(string.Format("{0}", retornoValePedagioSelect.Mensagem));
                }

                var retWS = this.Token(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }
                var IdViagem = retornoValePedagioSelect.IdViagemAdministradora;

                // Example: stored id 42 gives api/viagens/42.
                var retornoWS = TransmitirPagBem(enumTipoWS.GET, null, null, string.Format("api/viagens/{0}", IdViagem), this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoConsultarViagemPedagio(retornoValePedagioSelect, retornoWS);

                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarViagemValePedagio, null, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                SaveXml("ConsultarViagemPedagio", pSequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // A failed database sync is also reported as an Erro message, so this throws for
                // it as well as for a rejection, and the result then becomes Erro.
                ProcessaMensagensAdministradora(retornoNormalizado);
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                retornoWSDrateVio.IdViagemAdministradora = retornoNormalizado.IdViagemAdministradora;
                retornoWSDrateVio.CodigoSituacaoAdministradora = retornoNormalizado.StatusViagemConsultada;
                retornoWSDrateVio.ValorPedagio = retornoNormalizado.PedagioValor;
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// On success it copies idViagem as text, situacaoPedagio, and rota.valorPedagioTotal as
        /// pt-BR text. It then calls FncValePedagioProcSincronizar with the voucher keys from
        /// pValePedagioSelect and the raw reply values. The message becomes Erro with the sync's
        /// text when that write fails, and Sucesso otherwise.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoConsultarViagemPedagio(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect, retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }
            Types.IntegracaoValePedagio.PagBem.retConsultarViagemPedagio retornoDesserializado = null;
            try
            {
                retornoDesserializado = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.PagBem.retConsultarViagemPedagio>(pRetornoWS.jsonRetorno);
            }
            catch { }

            if (retornoDesserializado == null)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {0}.", pRetornoWS.jsonRetorno);
            }
            else if (retornoDesserializado.isSucesso)
            {
                if (retornoDesserializado.resultado.idViagem != null)
                {
                    retornoWSAdministradora.IdViagemAdministradora = retornoDesserializado.resultado.idViagem.Value.ToString();
                }
                retornoWSAdministradora.StatusViagemConsultada = retornoDesserializado.resultado.situacaoPedagio;
                if (retornoDesserializado.resultado.rota.valorPedagioTotal != null)
                {
                    // pt-BR formatting uses a decimal comma, for example 30.75 becomes "30,75".
                    retornoWSAdministradora.PedagioValor = retornoDesserializado.resultado.rota.valorPedagioTotal.Value.ToString(new CultureInfo("pt-BR"));
                }
                var retGravação = new BLL.ValePedagio(this.conexao).FncValePedagioProcSincronizar(1, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, retornoDesserializado.resultado.idViagem.Value.ToString(), retornoDesserializado.resultado.situacaoPedagio, retornoDesserializado.resultado.rota.valorPedagioTotal); // atualizando os dados na Tabela ValePedagio
                if (retGravação.Erro)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Erro ao processar o retorno: {0}", retGravação.Mensagem);
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                }
            }
            else
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                    retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
                if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                    retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region EmitirViagemPedagio

        /// <summary>
        /// Binds the instance to one voucher. It stores the keys, loads the configuration for them,
        /// replaces the URL with the endpoint for the configured environment and the transaction
        /// operation, and picks the head-office document that becomes the CNPJContratante header.
        /// </summary>
        public PagBem(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            this.conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.DiferenciadorSequencia = pDiferenciadorSequencia;
            this.Sequencia = pSequencia;
            this.Configuracao = DrateVio.Virtual.BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            // The loaded URL is overwritten, so Configuracao.UrlWebService is whatever
            // PegaUrlWebService returns for this administrator, the configured AmbienteEmissao and
            // the transaction operation.
            this.Configuracao.UrlWebService = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pConexao, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem, this.Configuracao.AmbienteEmissao, (DrateVio.Virtual.Types.PEF.Enums.Operacao)DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.OperacaoIntegracao.Transacao);
            BLL.Filial filBll = new BLL.Filial(this.conexao);
            Types.Filial filMatriz = filBll.SelectMatriz(this.conexao, this.Grupo, this.Empresa);
            if (filMatriz.HasRow)
            {
                // In homologation, a test CNPJ stored on the head office wins when it is filled.
                // In every other case the real CNPJ is used. Without a head-office row the field
                // stays null.
                if (this.Configuracao.AmbienteEmissao == DrateVio.Virtual.Types.Enums.Ambiente.Homologacao && !string.IsNullOrEmpty(filMatriz.CnpjHomologacaoEfrete))
                {
                    this.CnpjCpfCodigoFilialMatriz = filMatriz.CnpjHomologacaoEfrete;
                }
                else
                {
                    this.CnpjCpfCodigoFilialMatriz = filMatriz.Cnpj;
                }
            }
        }

        /// <summary>
        /// For calls not tied to a voucher. The unit, sequence differentiator and sequence fields
        /// are set to 0, and the configuration is loaded with the administrator code as the last
        /// argument in place of a sequence. pUnidade only reaches Carregar.
        /// </summary>
        public PagBem(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            this.conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = 0;
            this.DiferenciadorSequencia = 0;
            this.Sequencia = 0;
            this.Configuracao = DrateVio.Virtual.BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, (int)DrateVio.Virtual.Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);
            this.Configuracao.UrlWebService = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pConexao, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem, this.Configuracao.AmbienteEmissao, (DrateVio.Virtual.Types.PEF.Enums.Operacao)DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.OperacaoIntegracao.Transacao);
            BLL.Filial filBll = new BLL.Filial(this.conexao);
            Types.Filial filMatriz = filBll.SelectMatriz(this.conexao, this.Grupo, this.Empresa);
            if (filMatriz.HasRow)
            {
                if (this.Configuracao.AmbienteEmissao == DrateVio.Virtual.Types.Enums.Ambiente.Homologacao && !string.IsNullOrEmpty(filMatriz.CnpjHomologacaoEfrete))
                {
                    this.CnpjCpfCodigoFilialMatriz = filMatriz.CnpjHomologacaoEfrete;
                }
                else
                {
                    this.CnpjCpfCodigoFilialMatriz = filMatriz.Cnpj;
                }
            }
        }

        /// <summary>
        /// Issues the toll trip for a stored voucher. It validates the voucher and gets a token,
        /// and creates the route when no external code exists. It then registers missing vehicles
        /// and the driver and associates the card, where each of these failures is only logged.
        /// Next it POSTs the trip to api/viagens/pedagio, stores and saves the exchange, and turns
        /// rejections into an exception. Finally it records the trip id, protocol, value and
        /// Emitido state through ValePedagioProcessarTransmitir.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio EmitirViagemPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var retornoValePedagioSelect = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);//Buscando todos os dados na base para transmissão
                if (retornoValePedagioSelect.Erro)
                {
                    throw new Exception(string.Format("{0}", retornoValePedagioSelect.Mensagem));
                }

                // Vouchers set to not be routed cannot be issued. The trajeto is needed to create
                // the route when the voucher has no external route code.
                if (retornoValePedagioSelect.Roteirizar == (int)Types.IntegracaoValePedagio.Enums.Roteirizacao.NÃO)
                {
                    throw new Exception("Processo Abortado! Roteirização defina como não.");
                }
                if (!retornoValePedagioSelect.Trajeto.HasValue)
                {
                    throw new Exception("Processo Abortado! Trajeto não definido.");
                }

                // Token gets the method keys; the nested registration calls below use the instance
                // fields instead.
                var retWS = this.Token(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                // Caso não consiga localizar o codigo externo da rota, caso contrario o webservice retorna erro na emissao dizendo: Trajeto não cadastrado.
                if (string.IsNullOrEmpty(retornoValePedagioSelect.CodigoExternoTrajeto))
                {
                    // A route-creation failure aborts issuance. The method logs it under
                    // ManterRota and returns the route call's result.
                    var retornoWSCriarRota = this.AdicionarRota(this.Grupo, this.Empresa, retornoValePedagioSelect.Trajeto.Value, retornoValePedagioSelect);
                    if (retornoWSCriarRota.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        this.conexao.WriteLineLog(string.Format("ManterRota: {0}, Retorno: {1}", retornoValePedagioSelect.Trajeto.ToString(), retornoWSCriarRota.MensagemCompleta), TipoMensagemLog.Alerta);
                        return retornoWSCriarRota;
                    }
                    else
                    {
                        retornoValePedagioSelect.CodigoExternoTrajeto = retornoWSCriarRota.RotaID;
                    }
                }
                // A chamada da consulta e do adicionar do veiculo e composição está sendo feito pacthNv no método EmitirViagemPedagio pois não deve interromper a requisição e deve tratar as duas chamadas internas.
                try
                {
                    // && short-circuits, so empty plates are never looked up. The tractor in
                    // Veiculo is added with the second argument true, and trailers Carreta1 to
                    // Carreta3 with the default false. Any Erro from the lookup triggers an add,
                    // and an add failure is only logged.
                    if (!string.IsNullOrEmpty(retornoValePedagioSelect.Veiculo) && this.ConsultarVeiculo(retornoValePedagioSelect.Veiculo).SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        var retornoValePedagioAdicionarVeiculo = this.AdicionarVeiculo(retornoValePedagioSelect.Veiculo, true);
                        if (retornoValePedagioAdicionarVeiculo.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("AdicionarVeiculo: {0}, Retorno: {1}", retornoValePedagioSelect.Veiculo, retornoValePedagioAdicionarVeiculo.MensagemCompleta), TipoMensagemLog.Alerta);
                        }
                    }
                    if (!string.IsNullOrEmpty(retornoValePedagioSelect.Carreta1) && this.ConsultarVeiculo(retornoValePedagioSelect.Carreta1).SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        var retornoValePedagioAdicionarVeiculo = this.AdicionarVeiculo(retornoValePedagioSelect.Carreta1);
                        if (retornoValePedagioAdicionarVeiculo.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("AdicionarVeiculo: {0}, Retorno: {1}", retornoValePedagioSelect.Carreta1, retornoValePedagioAdicionarVeiculo.MensagemCompleta), TipoMensagemLog.Alerta);
                        }
                    }
                    if (!string.IsNullOrEmpty(retornoValePedagioSelect.Carreta2) && this.ConsultarVeiculo(retornoValePedagioSelect.Carreta2).SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        var retornoValePedagioAdicionarVeiculo = this.AdicionarVeiculo(retornoValePedagioSelect.Carreta2);
                        if (retornoValePedagioAdicionarVeiculo.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("AdicionarVeiculo: {0}, Retorno: {1}", retornoValePedagioSelect.Carreta2, retornoValePedagioAdicionarVeiculo.MensagemCompleta), TipoMensagemLog.Alerta);
                        }
                    }
                    if (!string.IsNullOrEmpty(retornoValePedagioSelect.Carreta3) && this.ConsultarVeiculo(retornoValePedagioSelect.Carreta3).SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        var retornoValePedagioAdicionarVeiculo = this.AdicionarVeiculo(retornoValePedagioSelect.Carreta3);
                        if (retornoValePedagioAdicionarVeiculo.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("AdicionarVeiculo: {0}, Retorno: {1}", retornoValePedagioSelect.Carreta3, retornoValePedagioAdicionarVeiculo.MensagemCompleta), TipoMensagemLog.Alerta);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An exception from the vehicle steps is logged with its stack trace, and
                    // issuance carries on.
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
                }

                // A chamada da consulta e do adicionar do Contratado está sendo feito patch no método EmitirViagemPedagio pois não deve interromper a requisição.
                try
                {
                    var bContratadoConsultado = false;
                    // Any Erro from the driver lookup triggers an add attempt, whatever caused it.
                    if (this.ConsultarMotorista(retornoValePedagioSelect.Motorista).SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        var retornoValePedagioAdicionarMotorista = this.AdicionarMotorista(retornoValePedagioSelect.Motorista);
                        if (retornoValePedagioAdicionarMotorista.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("AdicionarMotorista: {0}, Retorno: {1}", retornoValePedagioSelect.Motorista, retornoValePedagioAdicionarMotorista.MensagemCompleta), TipoMensagemLog.Alerta);
                        }
                        else
                        {
                            bContratadoConsultado = true; //Caso tenha adicionado então o contratado já existe;
                        }
                    }
                    else
                    {
                        bContratadoConsultado = true; // tendo consultado então o contratado já existe;
                    }

                    if (bContratadoConsultado == true && !string.IsNullOrEmpty(retornoValePedagioSelect.NumeroCartao)) // caso o Contratado não exista, não há necessidade de associar o cartão
                    {
                        // The responsible CPF is passed as null, so a driver document whose length
                        // is not 11 fails the association check inside that call; the failure is
                        // only logged here.
                        var retornoValePedagioAssociacao = this.AssociacaoCartaoPortador(retornoValePedagioSelect.Motorista, retornoValePedagioSelect.NumeroCartao, null);
                        if (retornoValePedagioAssociacao.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("AssociacaoSubstituicaoCartao Contratado: {0} Cartão: {1}, Retorno: {2}", retornoValePedagioSelect.Motorista, retornoValePedagioSelect.NumeroCartao, retornoValePedagioAssociacao.MensagemCompleta), TipoMensagemLog.Alerta);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the driver or card steps is logged, and issuance carries
                    // on.
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
                }

                object envEmitirViagemPedagio = new DrateVio.Virtual.BLL.IntegracaoValePedagio.PagBem.EmitirViagemPedagio().GerarEmitirViagemPedagio(retornoValePedagioSelect, this.Configuracao);
                // The trip body is built from the loaded voucher, including any route id set
                // above, and the configuration.
                var retornoWS = TransmitirPagBem(enumTipoWS.POST, null, envEmitirViagemPedagio, "api/viagens/pedagio", this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                // This normaliser throws on any erro from the helper, which skips the storage
                // below entirely.
                var retornoNormalizado = this.ProcessarRetornoEmitirViagemPedagio(retornoWS);

                // The exchange is stored and saved before the rejection check, so refused
                // emissions are kept as well.
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.Emissao, null, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                SaveXml("EmitirViagemPedagio", pSequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                ProcessaMensagensAdministradora(retornoNormalizado);

                // Writes the trip id, the server time, the protocol, the Emitido state and the
                // value. The pt-BR value text converts back with the same culture, and null
                // becomes 0.
                var retornoGravarValePedagio = BLL.ValePedagio.ValePedagioProcessarTransmitir(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, Types.IntegracaoValePedagio.Enums.TipoProcessamento.Emissao, retornoNormalizado.IdViagemAdministradora, DrateVio.Virtual.BLL.Generico.DataHoraServidor(this.conexao), retornoNormalizado.NumeroProtocolo, (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.Emitido, null, Convert.ToDecimal(retornoNormalizado.PedagioValor, new CultureInfo("pt-BR")), null, null);
                if (retornoGravarValePedagio.erro)
                {
                    var MensagemGravarValePedagio = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoGravarValePedagio.mensagem);
                    LogProvider.LogAtual.AddMensagem(MensagemGravarValePedagio, TipoMensagemLog.Alerta);
                    throw new Exception(MensagemGravarValePedagio);
                }
                // Success is reported only after the database update; MensagemCompleta is not
                // filled on this path.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                retornoWSDrateVio.IdViagemAdministradora = retornoNormalizado.IdViagemAdministradora;
                retornoWSDrateVio.ValorPedagio = retornoNormalizado.PedagioValor;
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Converts Erro messages into a single exception. Each description is appended with "\r\n"
        /// followed by AppendLine's own Environment.NewLine, so on Windows the errors A and B give
        /// "A\r\n\r\nB\r\n\r\n". Nothing happens when no message is Erro. Callers use it to turn a
        /// rejection into an exception for their own catch.
        /// </summary>
        private void ProcessaMensagensAdministradora(Types.PEF.RetornoWSAdministradora pRetornoWS)
        {
            StringBuilder strRetorno = new StringBuilder();
            foreach (MensagemRetorno icmsRetorno in pRetornoWS.Mensagens)
            {
                if (icmsRetorno.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    strRetorno.AppendLine(string.Format("{0}\r\n", icmsRetorno.Descricao));
                }
            }

            if (strRetorno.Length > 0)
            {
                throw new Exception(strRetorno.ToString());
            }
        }

        /// <summary>
        /// Success requires isSucesso, a resultado and a non-zero idViagem. In that case the trip
        /// id is copied, and when receipt data is present the total and the protocol are copied
        /// too, as pt-BR text and as a plain number. Any helper erro throws, and the body is
        /// deserialized without a guard, so malformed JSON also throws to the caller.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoEmitirViagemPedagio(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro)
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }
            Types.IntegracaoValePedagio.PagBem.retEmitirViagemPedagio retornoJson = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.PagBem.retEmitirViagemPedagio>(pRetornoWS.jsonRetorno);

            if (retornoJson.isSucesso == true && retornoJson.resultado != null && retornoJson.resultado.idViagem != 0)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                // The id is cast to int before ToString; for example, 98765 becomes "98765".
                retornoWSAdministradora.IdViagemAdministradora = ((int)retornoJson.resultado.idViagem).ToString();
                if (retornoJson.resultado.dadosReciboPedagio != null)
                {
                    // Two receipt layouts are handled. One has a top-level total with the contract
                    // number as protocol. The other, used when that total is absent, gives the
                    // first route leg's trip number and its total.
                    if (retornoJson.resultado.dadosReciboPedagio.valorTotalPedagio != null)
                    {
                        retornoWSAdministradora.PedagioValor = retornoJson.resultado.dadosReciboPedagio.valorTotalPedagio.Value.ToString(new CultureInfo("pt-BR"));
                        if (retornoJson.resultado.dadosReciboPedagio.contrato != null)
                        {
                            retornoWSAdministradora.NumeroProtocolo = retornoJson.resultado.dadosReciboPedagio.contrato.Value.ToString();
                        }
                    }
                    else if (retornoJson.resultado.dadosReciboPedagio.rotas != null)
                    {
                        var primeiroTraecho = retornoJson.resultado.dadosReciboPedagio.rotas.FirstOrDefault();
                        if (primeiroTraecho != null && primeiroTraecho.numeroViagemSemParar != null)
                        {
                            retornoWSAdministradora.NumeroProtocolo = primeiroTraecho.numeroViagemSemParar.Value.ToString();
                        }
                        if (primeiroTraecho != null && primeiroTraecho.valorTotalPedagioRota != null)
                        {
                            retornoWSAdministradora.PedagioValor = primeiroTraecho.valorTotalPedagioRota.Value.ToString(new CultureInfo("pt-BR"));
                        }
                    }
                }
                else
                {
                    // A trip without receipt data still counts as success; only an explanatory
                    // note is added.
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Viagem Integrada mas não foi possível obter os dados do CIOT.";
                }
            }
            else
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.CodigoErroAdministradora = null;
                mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                if (retornoJson.erros != null && retornoJson.erros.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                    retornoJson.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
                if (retornoJson.avisos != null && retornoJson.avisos.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                    retornoJson.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region LiberarViagemValePedagio

        /// <summary>
        /// Releases the administrator trip recorded on the voucher with PUT
        /// api/viagens/{id}/liberar, sent without a body. When no Erro message came back, it stamps
        /// DtLiberacaoViagem with the current local time and reports the Liberado internal state.
        /// The exchange is stored and saved before the rejection check.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio LiberarViagemValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var retornoValePedagioSelect = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);//Buscando todos os dados na base para transmissão
                if (retornoValePedagioSelect.Erro)
                {
                    throw new Exception(string.Format("{0}", retornoValePedagioSelect.Mensagem));
                }
                var retWS = this.Token(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                var idViagemCancelar = retornoValePedagioSelect.IdViagemAdministradora;

                // A PUT without a body: the content is null and jsonEnvio stays null, so the
                // stored request side is empty.
                var retornoWS = TransmitirPagBem(enumTipoWS.PUT, null, null, "api/viagens/" + idViagemCancelar + "/liberar", this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoLiberarViagemValePedagio(retornoWS);

                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.LiberarViagemValePedagio, null, (retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0) ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                SaveXml("LiberarViagemValePedagio", pSequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // Rejections become an exception here, before the release date is written.
                ProcessaMensagensAdministradora(retornoNormalizado);

                var SalvarLiberacao = new DrateVio.Virtual.Types.ValePedagio
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    Filial = pFilial,
                    Unidade = pUnidade,
                    DiferenciadorSequencia = pDiferenciadorSequencia,
                    Sequencia = pSequencia,
                    DtLiberacaoViagem = DateTime.Now
                };
                BLL.ValePedagio.Update(this.conexao, SalvarLiberacao);
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                // On success the internal situation code carries the Liberado state, while
                // failures set it to 1.
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.Liberado;
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Parses the release reply with retLiberarViagemContratoFrete, of which only isSucesso,
        /// erros and avisos are read. It throws only for a transport failure with no body.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoLiberarViagemValePedagio(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            retLiberarViagemContratoFrete retornoDesserializado = null;
            try
            {
                retornoDesserializado = new JavaScriptSerializer().Deserialize<retLiberarViagemContratoFrete>(pRetornoWS.jsonRetorno);
            }
            catch { }

            if (retornoDesserializado == null)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {0}.", pRetornoWS.jsonRetorno);
            }
            else if (retornoDesserializado.isSucesso)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                mensagemRetornoADM.Descricao = "Sucesso";
            }
            else
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                    retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
                if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                    retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region ObterReciboPedagio

        /// <summary>
        /// Downloads the toll receipt PDF for the trip recorded on the voucher. The result carries
        /// the receipt name as nomearquivo and the decoded bytes as conteudoarquivo. A rejection,
        /// or a storage or save failure, comes back as Erro with its text.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagioRecibo ObterReciboPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagioRecibo(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var retornoValePedagioSelect = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);//Buscando todos os dados na base para transmissão
                if (retornoValePedagioSelect.Erro)
                {
                    throw new Exception(string.Format("{0}", retornoValePedagioSelect.Mensagem));
                }
                var retWS = this.Token(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    // Token returns a RetornoValePedagio, not the receipt type, so only its status
                    // and message are copied over.
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                    retornoWSDrateVio.MensagemCompleta = retWS.MensagemCompleta;
                    return retornoWSDrateVio;
                }
                var IdViagem = retornoValePedagioSelect.IdViagemAdministradora;
                // Example: trip id 123 gives
                // api/pedagio/123/recibopedagio?TipoImpressaoRecibo=PDF.
                var retornoWS = TransmitirPagBem(enumTipoWS.GET, null, null, string.Format("api/pedagio/{0}/recibopedagio?TipoImpressaoRecibo=PDF", IdViagem), this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoObterReciboPedagio(retornoValePedagioSelect, retornoWS);
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ObterReciboViagem, null, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                SaveXml("ObterReciboPedagio", pSequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                ProcessaMensagensAdministradora(retornoNormalizado);
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                retornoWSDrateVio.MensagemCompleta = "Sucesso";
                // nomeRecibo reaches this point through NumeroProtocolo and becomes the file name.
                retornoWSDrateVio.nomearquivo = retornoNormalizado.NumeroProtocolo;
                retornoWSDrateVio.conteudoarquivo = retornoNormalizado.EFretePdf;
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = e.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// On success the receipt name goes into NumeroProtocolo, and the base64 recibo is decoded
        /// with Convert.FromBase64String, which throws FormatException on invalid text and so ends
        /// in the caller's catch. An empty recibo leaves EFretePdf unset.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoObterReciboPedagio(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect, retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }
            Types.IntegracaoValePedagio.PagBem.retObterReciboPedagio retornoDesserializado = null;
            try
            {
                retornoDesserializado = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.PagBem.retObterReciboPedagio>(pRetornoWS.jsonRetorno);
            }
            catch { }

            if (retornoDesserializado == null)
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do motorista; RetornoWS {0}.", pRetornoWS.jsonRetorno);
            }
            else if (retornoDesserializado.isSucesso)
            {
                retornoWSAdministradora.NumeroProtocolo = retornoDesserializado.resultado.nomeRecibo;

                if (!string.IsNullOrEmpty(retornoDesserializado.resultado.recibo))
                {
                    retornoWSAdministradora.EFretePdf = Convert.FromBase64String(retornoDesserializado.resultado.recibo);
                }
            }
            else
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                    retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
                if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                {
                    mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                    retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                }
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        /// <summary>
        /// Registers or updates a vehicle with PUT api/veiculos/{plate}. bCavalo goes into the body
        /// generator and is true only for the tractor plate in EmitirViagemPedagio. The result
        /// reports only Ok or Erro with the administrator's text.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio AdicionarVeiculo(string pPlacaVeiculo, bool bCavalo = false)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = Grupo, Empresa = Empresa, Filial = Filial, Unidade = Unidade, DiferenciadorSequencia = DiferenciadorSequencia, Sequencia = Sequencia };
            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                object envAdicionarVeiculo = new BLL.PEF.PagBem.AdicionarVeiculo().GerarAdicionarVeiculo(this.Grupo, this.Empresa, this.CnpjCpfCodigoFilialMatriz, pPlacaVeiculo, bCavalo);
                // The plate is used both in the path and, through the generator, in the body.
                var retornoWS = TransmitirPagBem(enumTipoWS.PUT, null, envAdicionarVeiculo, "api/veiculos/" + pPlacaVeiculo, this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoAdicionarVeiculo(retornoWS);
                try
                {
                    // Best-effort storage of the exchange as IncluirVeiculo, keyed by the plate;
                    // database errors are ignored.
                    if (retornoNormalizado.ArquivoRetorno != null)
                    {
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.IncluirVeiculo, pPlacaVeiculo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                SaveXml("AdicionarVeiculo", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // Ok or Erro follows the single normalised message.
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Classifies the vehicle registration reply as a transport failure, an unparseable body, a
        /// success, or a rejection listing codes.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoAdicionarVeiculo(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retAdicionarVeiculo retornoDesserializado = null;
                try
                {
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<retAdicionarVeiculo>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do veículo; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Looks a vehicle up with GET api/veiculos/{plate}. EmitirViagemPedagio treats any Erro
        /// here as meaning the vehicle must be added.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoValePedagio ConsultarVeiculo(string pPlacaVeiculo)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoValePedagio(true) { Grupo = Grupo, Empresa = Empresa, Filial = Filial, Unidade = Unidade, DiferenciadorSequencia = DiferenciadorSequencia, Sequencia = Sequencia };

            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    return retWS;
                }

                // A bodiless GET, so the stored request side is the final URL.
                var retornoWS = TransmitirPagBem(enumTipoWS.GET, null, null, "api/veiculos/" + pPlacaVeiculo, this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoConsultarVeiculo(retornoWS);
                try
                {
                    // Best-effort storage of the lookup as ConsultarVeiculo, keyed by the plate.
                    if (retornoNormalizado.ArquivoRetorno != null)
                    {
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarVeiculo, pPlacaVeiculo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                SaveXml("ConsultarVeiculo", this.Sequencia.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // Ok only says the query succeeded; nothing from the vehicle data is returned.
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Ok;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Parses the lookup reply with retAdicionarVeiculo, the same shape as the add reply, so
        /// only isSucesso, erros and avisos are read.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoConsultarVeiculo(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retAdicionarVeiculo retornoDesserializado = null;
                try
                {
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<retAdicionarVeiculo>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do veículo; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensagemRetornoADM.Descricao = "Sucesso";
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Judges a vehicle's TAG status reply. A successful reply still counts as Erro unless a
        /// TAG fit for toll payment is listed. Transport failures, unparseable bodies and
        /// rejections are handled as in the other normalisers.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoConsultarSituacaoTagVeiculo(retornoWSPagBem pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.IntegraçãoValePedagioPagBem);

            var mensagemRetornoADM = new MensagemRetorno();
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetornoADM.Descricao = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                Types.IntegracaoValePedagio.PagBem.retConsultarSituacaoTagVeiculo retornoDesserializado = null;
                try
                {
                    retornoDesserializado = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.PagBem.retConsultarSituacaoTagVeiculo>(pRetornoWS.jsonRetorno);
                }
                catch { }

                if (retornoDesserializado == null)
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = string.Format("Message: Ocorreu um erro ao efetuar o cadastro do veículo; RetornoWS {0}.", pRetornoWS.jsonRetorno);
                }
                else if (retornoDesserializado.isSucesso)
                {
                    // Success needs at least one TAG whose isAptoPedagio is true. Otherwise the
                    // message lists the mensagem of each TAG whose flag is false, or uses a fixed
                    // sentence when none is listed.
                    if (retornoDesserializado.resultado.TAGs != null && retornoDesserializado.resultado.TAGs.Where(x => x.isAptoPedagio == true).FirstOrDefault() != null)
                    {
                        mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                        mensagemRetornoADM.Descricao = "Sucesso";
                    }
                    else
                    {
                        mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                        mensagemRetornoADM.Descricao = "Retorno Administradora:";
                        var TagsNaoAptas = retornoDesserializado.resultado.TAGs != null ? retornoDesserializado.resultado.TAGs.Where(x => x.isAptoPedagio == false).ToList() : null;
                        if (TagsNaoAptas != null && TagsNaoAptas.Count > 0)
                        {
                            TagsNaoAptas.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + x.mensagem; });
                        }
                        else
                        {
                            mensagemRetornoADM.Descricao += " Veículo não está apto a pedágio via TAG.";
                        }
                    }
                }
                else
                {
                    mensagemRetornoADM.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensagemRetornoADM.Descricao = "Rejeitado pela Administradora";
                    if (retornoDesserializado.erros != null && retornoDesserializado.erros.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Erros: ";
                        retornoDesserializado.erros.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                    if (retornoDesserializado.avisos != null && retornoDesserializado.avisos.Count() > 0)
                    {
                        mensagemRetornoADM.Descricao += Environment.NewLine + "Avisos: ";
                        retornoDesserializado.avisos.ForEach(x => { mensagemRetornoADM.Descricao += Environment.NewLine + "Código: " + x.codigo.ToString() + ", Mensagem: " + x.mensagem; });
                    }
                }
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetornoADM);
            retornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }


        /// <summary>
        /// Checks whether a plate has a TAG fit for toll payment, using GET
        /// api/veiculos/{plate}/tag/situacao. It returns a RetornoWSTag carrying Erro and
        /// MensagemCompleta instead of the usual voucher result.
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoWSTag ConsultarSituacaoTagVeiculo(string pPlacaVeiculo)
        {
            var retornoWSDrateVio = new Types.IntegracaoValePedagio.RetornoWSTag();
            try
            {
                var retWS = this.Token(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia);
                if (retWS.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    retornoWSDrateVio.Erro = true;
                    retornoWSDrateVio.MensagemCompleta = retWS.MensagemCompleta;
                }

                var retornoWS = TransmitirPagBem(enumTipoWS.GET, null, null, "api/veiculos/" + pPlacaVeiculo + "/tag/situacao", this.CnpjCpfCodigoFilialMatriz, this.tokenAutenticacao, this.Configuracao.UrlWebService);
                var retornoNormalizado = this.ProcessarRetornoConsultarSituacaoTagVeiculo(retornoWS);
                try
                {
                    // A Sequencia of 0, as set by the short constructor, means there is no voucher
                    // to attach the exchange to, so no ValePedagio_Arquivo row is written.
                    if (retornoNormalizado.ArquivoRetorno != null && this.Sequencia != 0)
                    {
                        BLL.ValePedagio_Arquivo.Gravar(this.conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.DiferenciadorSequencia, this.Sequencia, retornoNormalizado.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarTAGVeiculo, pPlacaVeiculo, retornoNormalizado.Mensagens != null && retornoNormalizado.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.NArmazenado : Types.IntegracaoValePedagio.Enums.CodigoRetornoWS.Aceito, retornoNormalizado.MensagemCompleta, retornoNormalizado.ArquivoEnvio, retornoNormalizado.ArquivoRetorno);
                    }
                }
                catch { }
                // Files here are named after the plate rather than the sequence.
                SaveXml("ConsultarSituacaoTagVeiculo", pPlacaVeiculo.ToString(), (string)retornoNormalizado.ArquivoEnvio, (string)retornoNormalizado.ArquivoRetorno);
                // Erro follows the single normalised message: false when a fit TAG exists, true
                // otherwise.
                if (retornoNormalizado.Mensagens.FirstOrDefault().Tipo != Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    retornoWSDrateVio.Erro = false;
                }
                else
                {
                    retornoWSDrateVio.Erro = true;
                }
                retornoNormalizado.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

            }
            catch (Exception e)
            {
                // Exceptions set Erro and the message, are echoed to the console, and are logged
                // with their stack trace.
                retornoWSDrateVio.Erro = true;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.conexao.WriteLineLog(e.Message, TipoMensagemLog.Alerta);
                this.conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Alerta);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Raw outcome of one HTTP exchange, filled by the async helper. erro is set for a non-2xx
        /// status or an exception, mensagem describes the failure, jsonEnvio is the sent JSON or
        /// the URL, and jsonRetorno is the reply body.
        /// </summary>
        public class retornoWSPagBem
        {
            public bool erro { get; set; }
            public string mensagem { get; set; }
            public string jsonEnvio { get; set; }
            public string jsonRetorno { get; set; }
        }

        /// <summary>
        /// HTTP verbs for the async helper; POST, GET, PUT and DELETE each have a branch there.
        /// </summary>
        public enum enumTipoWS
        {
            POST = 1,
            GET = 2,
            PATCH = 3,
            PUT = 4,
            DELETE = 5
        }

        /// <summary>
        /// Name/value pair that the async helper adds to the client's default request headers.
        /// </summary>
        public class parametroHeader
        {
            public string key { get; set; }
            public string value { get; set; }
        }
        #endregion
    }

}
