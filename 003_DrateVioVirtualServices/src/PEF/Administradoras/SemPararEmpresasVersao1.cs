/*
 * Calls a SOAP service through the Rodocred client to sign in, cancel a trip or an aggregated
 * contract, query trips and fetch trip details for freight contract (PEF) records. Each public
 * operation, except AutenticarCliente itself, loads the PEF record when it is not given and then
 * signs in. It builds a typed request and calls the service with the configured URL and proxy
 * under TLS 1.2. It turns the response into a RetornoWSAdministradora with one message, saves the
 * sent and received XML, passes the result to the ContratoFrete business layer, and maps it to a
 * RetornoWSDrateVio. The token and transaction number fields are shared between calls on one
 * instance, and each operation signs in before it builds its request. Exceptions inside an
 * operation's try block become a Falha result with code 1 and are logged.
 */
using System;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao1 : BaseObject
    {
        /// <summary>
        /// Connection used to load PEF records, to pass to the ContratoFrete business layer and to
        /// write error logs from the catch blocks.
        /// </summary>
        private PelvivioConnection pelvivioConnection;
        /// <summary>
        /// Group and company codes used, with empresa, to load a PEF by sequence and to hand
        /// results to ContratoFrete; AutenticarCliente copies both into its result.
        /// </summary>
        private int grupo;
        private int empresa;
        /// <summary>
        /// Cached token from the last real sign-in. While it is non-empty, AutenticarCliente skips
        /// the service call, so one instance signs in once and reuses the token for every later
        /// operation. It is cleared to empty when the login credentials are incomplete and
        /// overwritten by each real sign-in.
        /// </summary>
        private string tokenAutenticacao;
        /// <summary>
        /// Transaction number returned with the token by the last real sign-in; it is not changed
        /// when the cached token is reused.
        /// </summary>
        private string numeroTransacao;

        /// <summary>
        /// Proxy settings turned into a web proxy for each new service client.
        /// </summary>
        private ProxySettings proxy;
        /// <summary>
        /// Integration settings: the service URL and the Login ID, Usuario and Senha sent on
        /// sign-in. The URL is also passed as the key when requests and responses are serialised.
        /// </summary>
        private Types.ConfiguracaoIntegracaoAdministradora Configuracao;

        /// <summary>
        /// Stores the request and response XML of one call under service "PEF", partner
        /// "SemPararEmpresas" and the operation name in pContext. pComplementoNome is passed on to
        /// the helper, and every caller passes the PEF sequence number there.
        /// </summary>
        private void SaveXml(String pContext, String pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            FileSystemHelper fileHelper = new FileSystemHelper();
            fileHelper.DirectoryStyle = DirectoryStyle.Default;
            fileHelper.ServiceName = "PEF";
            fileHelper.PartnerName = "SemPararEmpresas";
            fileHelper.PartnerServiceName = pContext.ToString();
            fileHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fileHelper.Dispose();
        }

        /// <summary>
        /// Signs in and returns the outcome as a RetornoWSDrateVio. The order matters: credentials
        /// are checked first, then a cached token short-circuits, and only then is the remote call
        /// made. The token and transaction number are kept on the instance for later calls. There
        /// is no try block here, so transport or conversion errors propagate to the caller; the
        /// other public operations call this inside their own try.
        /// </summary>
        public RetornoWSDrateVio AutenticarCliente(long pSequenciaPef, Int32 pAdministradoraPef)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = grupo;
            retornoWSDrateVio.EmpresaPEF = empresa;
            retornoWSDrateVio.SequenciaPEF = pSequenciaPef;

            // All three credentials must be present. If any is null or empty, the result is Falha
            // and the cached token is cleared, so a later call with complete settings signs in
            // again.
            if (string.IsNullOrEmpty(this.Configuracao.Login.ID) ||
                string.IsNullOrEmpty(this.Configuracao.Login.Senha) ||
                string.IsNullOrEmpty(this.Configuracao.Login.Usuario))
            {
                retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = "ID do Cliente, Usuário e senha não definidos.";
                this.tokenAutenticacao = "";
                return retornoWSDrateVio;
            }

            // A token kept from an earlier sign-in makes this a Sucesso without contacting the
            // service or saving any XML.
            if (!String.IsNullOrEmpty(tokenAutenticacao))
            {
                retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "Token já está foi gerado.";
                return retornoWSDrateVio;
            }

            // Building the request runs Convert.ToInt32 on Login.ID, so a non-numeric ID throws
            // here instead of producing a Falha result.
            AutenticarClienteRequest pelvivioRequest = this.GerarXMLAutenticarCliente();
            AutenticarClienteResponse serviceResponse = null;

            using (DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred wsSemParar = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred())
            {
                // Unlike the trip operations, the sign-in client sets no Timeout and keeps the
                // client class's default.
                wsSemParar.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy           );
                wsSemParar.Url = Configuracao.UrlWebService;
                // ServicePointManager.SecurityProtocol is process-wide. Assigning Tls12 here
                // affects every later connection in the process, and it has to happen before the
                // call opens its connection.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                serviceResponse = wsSemParar.AutenticarCliente(pelvivioRequest);
            }

            // Turns the response into one message and captures the token, transaction number and
            // service version.
            RetornoWSAdministradora retorno = this.ProcessarRetornoAutenticarCliente(pelvivioRequest, serviceResponse);

            // XML is saved whether the sign-in succeeded or failed.
            this.SaveXml("AutenticarCliente", pSequenciaPef.ToString(), (XmlDocument)retorno.ArquivoEnvio, (XmlDocument)retorno.ArquivoRetorno);

            // ProcessarRetornoAutenticarCliente always adds exactly one message, so FirstOrDefault
            // is not null here and that message's Tipo alone decides the result.
            if (retorno.Mensagens.FirstOrDefault().Tipo == DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Sucesso;
            }
            else
            {
                retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Falha;
            }

            // Descriptions are appended with no separator. With the single message, this is the
            // service's exception text, or nothing when no exception block came back.
            retorno.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

            // The token is stored even when the result is Falha, so if a failed response still
            // carried a token, later calls reuse it instead of signing in again.
            this.tokenAutenticacao = retorno.TokenAutenticacao;
            this.numeroTransacao = retorno.NumeroTransacao;

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the sign-in request from Configuracao.Login: the ID as an Int32 (Convert.ToInt32
        /// throws on non-numeric or out-of-range text), Usuario as the integration login and Senha
        /// as the authentication key.
        /// </summary>
        private AutenticarClienteRequest GerarXMLAutenticarCliente()
        {
            AutenticarClienteRequest retorno = new AutenticarClienteRequest();
            retorno.IdClienteRodocred = Convert.ToInt32(Configuracao.Login.ID);
            retorno.LoginIntegracao = Configuracao.Login.Usuario;
            retorno.ChaveAutenticacao = Configuracao.Login.Senha;
            return retorno;
        }
        
        /// <summary>
        /// Maps the sign-in response. The exception code and text, when present, fill the message.
        /// Request and response are serialised with the service URL as the key, and SaveXml later
        /// casts both results to XmlDocument, so the cast throws if Serialize returns any other
        /// type.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAutenticarCliente(AutenticarClienteRequest pEnvio, AutenticarClienteResponse pRetorno)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.Via175);
            DrateVio.Virtual.Types.PEF.MensagemRetorno mensagem = new DrateVio.Virtual.Types.PEF.MensagemRetorno();

            // Tratando a Resposta
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            // Status 0 is Sucesso even when an exception block was also sent, and its text still
            // becomes the description; any other status is Falha.
            if (pRetorno.RetornoMensagem.StatusRetorno == 0) // Sucesso
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Falha;
            }

            retorno.Mensagens.Add(mensagem);

            string[] keys = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            // Without IdentificacaoIntegracao, the result's token fields stay as created, and
            // AutenticarCliente copies them onto the instance anyway.
            if (pRetorno.RetornoMensagem.IdentificacaoIntegracao != null)
            {
                retorno.TokenAutenticacao = pRetorno.RetornoMensagem.IdentificacaoIntegracao.TokenAutenticacao;
                retorno.NumeroTransacao = pRetorno.RetornoMensagem.IdentificacaoIntegracao.NumeroTransacao;
                retorno.VersaoServico = pRetorno.RetornoMensagem.IdentificacaoIntegracao.VersaoServico;
            }

            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, keys);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, keys);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Cancels the trip of a PEF sequence and picks the service operation by pef.Agregado:
        /// aggregated contracts go through ManterContratoAgregado with operation CAN, others
        /// through CancelarViagem. The record is loaded before the try block, so a failure while
        /// loading propagates instead of becoming a Falha result.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(Int64 pSequenciaPEF, String pMotivoCancelamento)
        {         
            // Loads the record with the instance's grupo and empresa; the result's group, company
            // and sequence then come from the loaded record.
            DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                // Authentication runs inside the try block, so a transport exception during
                // sign-in becomes a Falha result with code 1. A refused sign-in returns the
                // authentication result as it is, without a CodigoSituacaoDrateVio.
                RetornoWSDrateVio autenticacaoRetorno = this.AutenticarCliente(pSequenciaPEF, Convert.ToInt32(pef.Administradora));
                if (autenticacaoRetorno.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.Falha)
                {
                    return autenticacaoRetorno;
                }

                ManterContratoAgregadoRequest requestContratoAgregado = null;
                CancelarViagemRequest requestCancelarViagem = null;
                // Only one of the two requests is filled. The same Agregado test below picks the
                // matching call, so both tests have to agree.
                if (pef.Agregado)
                {
                    requestContratoAgregado = this.GerarXMLManterContratoAgregado(pef, TipoOperacaoType.CAN, pMotivoCancelamento);
                }
                else
                {
                    requestCancelarViagem = GerarXMLCancelarViagem(pef, pMotivoCancelamento);
                }

                using (DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred wsSemParar = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred())
                {
                    wsSemParar.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    wsSemParar.Url = Configuracao.UrlWebService;
                    // Timeout of 300000, set the same way for cancel, query and detail but not for
                    // sign-in.
                    wsSemParar.Timeout = 300000;
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    RetornoWSAdministradora retorno = null;
                    if (pef.Agregado)
                    {
                        ManterContratoAgregadoResponse serviceRequestContratoAgregado = wsSemParar.ManterContratoAgregado(requestContratoAgregado);
                        retorno = this.ProcessarRetornoCancelarContratoAgregado(requestContratoAgregado, serviceRequestContratoAgregado);
                    }
                    else
                    {
                        CancelarViagemResponse serviceRequestCancelarViagem = wsSemParar.CancelarViagem(requestCancelarViagem);
                        retorno = this.ProcessarRetornoCancelarViagem(requestCancelarViagem, serviceRequestCancelarViagem);
                    }
                    
                    // XML is saved before the business layer runs, so the exchange is on disk even
                    // when ProcessarRetornoAdministradora throws.
                    this.SaveXml("CancelarViagem", pef.SequenciaPEF.ToString(), (XmlDocument)retorno.ArquivoEnvio, (XmlDocument)retorno.ArquivoRetorno);

                    // Passes the result and an ArgumentContainter that holds the cancellation
                    // reason to the business layer as a CancelarViagem processing.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pef.SequenciaPEF, pMotivoCancelamento), Types.PEF.Enums.TipoProcessamento.CancelarViagem, retorno, true);

                    retorno.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // Sucesso with code 4 is reported only when the provider accepted: a Falha
                    // message makes ProcessarRetornoAdministradora throw, so the catch reports it.
                    retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 4; //Viagem cancelada pela Transportadora
                }
            }
            catch (Exception ex)
            {
                // The exception message replaces, not appends to, any text gathered so far. It
                // goes to the console, and with its stack trace to the connection's log.
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1; //Erro de Processamento na DrateVio
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                System.Console.WriteLine("Situacao Dratevio:");
                System.Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Maps the aggregated-contract response like the other processors, but without token
        /// fields and without the already-cancelled exception that ProcessarRetornoCancelarViagem
        /// accepts. An aggregated contract that is already cancelled is Sucesso only if the service
        /// returns status 0.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarContratoAgregado(ManterContratoAgregadoRequest pEnvio, ManterContratoAgregadoResponse pRetorno)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.Via175);
            DrateVio.Virtual.Types.PEF.MensagemRetorno mensagem = new DrateVio.Virtual.Types.PEF.MensagemRetorno();

            // Tratando a Resposta
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0) // Sucesso
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Falha;
            }

            retorno.Mensagens.Add(mensagem);

            string[] keys = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, keys);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, keys);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Builds the cancellation request for service version 1.00 from the administrator's trip
        /// id and the reason. Under the XmlSerializer Specified pattern,
        /// IdClienteResponsavelSpecified false leaves the optional responsible-client id out of the
        /// sent XML.
        /// </summary>
        private CancelarViagemRequest GerarXMLCancelarViagem(DrateVio.Virtual.Types.PEF.PEF pPef, String pMotivoCancelamento = null)
        {
            CancelarViagemRequest retorno = new CancelarViagemRequest();
            retorno.IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.00");
            retorno.IdClienteResponsavelSpecified = false;
            retorno.NumeroViagem = pPef.IDViagemAdministradora;
            retorno.MotivoCancelamento = pMotivoCancelamento;

            return retorno;
        }

        /// <summary>
        /// Maps the cancellation response. Besides status 0, a failure whose exception text is
        /// "VIAGEM JÁ CANCELADA" in any letter case also counts as Sucesso, so cancelling the same
        /// trip twice succeeds.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarViagem(CancelarViagemRequest pEnvio, CancelarViagemResponse pRetorno)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.Via175);
            DrateVio.Virtual.Types.PEF.MensagemRetorno mensagem = new DrateVio.Virtual.Types.PEF.MensagemRetorno();

            // Tratando a Resposta
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0) // Sucesso
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else if (mensagem.Descricao?.ToUpper() == "VIAGEM JÁ CANCELADA")
            {
                // Descricao is still unset when no exception block came back, and ?. sends a null
                // value to the Falha branch instead of throwing. ToUpper uses the current culture,
                // so "Viagem já cancelada" matches.
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Falha;
            }
           
            retorno.Mensagens.Add(mensagem);

            string[] keys = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, keys);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, keys);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Queries the trip's status at the administrator. A caller can pass pPef to avoid a
        /// reload; when it is null, the record is loaded by sequence with the instance's grupo and
        /// empresa, outside the try block. On success, CodigoSituacaoDrateVio is 2 and
        /// CodigoSituacaoAdministradora carries the consulted trip status.
        /// </summary>
        public RetornoWSDrateVio ConsultarViagens(Int64 pSequenciaPEF, DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            if (pPef == null)
            {
                pPef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            }

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pPef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pPef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                // pSequenciaPEF, not pPef.SequenciaPEF, names the saved sign-in XML.
                RetornoWSDrateVio autenticacaoRetorno = this.AutenticarCliente(pSequenciaPEF, Convert.ToInt32(pPef.Administradora));
                if (autenticacaoRetorno.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.Falha)
                {
                    return autenticacaoRetorno;
                }

                ConsultarViagensRequest requestConsultarViagens = GerarXMLConsultarViagens(pPef);

                RetornoWSAdministradora retorno = null;
                using (DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred wsSemParar = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred())
                {
                    wsSemParar.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    wsSemParar.Url = Configuracao.UrlWebService;
                    wsSemParar.Timeout = 300000;
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ConsultarViagensResponse serviceRequestConsultarViagens = wsSemParar.ConsultarViagens(requestConsultarViagens);

                    retorno = this.ProcessarRetornoConsultarViagens(requestConsultarViagens, serviceRequestConsultarViagens);
                }

                this.SaveXml("ConsultarViagens", pPef.SequenciaPEF.ToString(), (XmlDocument)retorno.ArquivoEnvio, (XmlDocument)retorno.ArquivoRetorno);

                // Control reaches the Sucesso lines below only if ValidarRetornoAdministradora
                // returns normally; any exception it raises ends in the catch with code 1.
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retorno, pelvivioConnection, Types.PEF.Enums.TipoProcessamento.ConsultarViagem, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF);

                retorno.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 2; //Retorno da Administradora com Sucesso
                // StatusViagemConsultada is set only for status 0 with a non-empty trip list, so
                // otherwise this keeps the value RetornoWSAdministradora was created with.
                retornoWSDrateVio.CodigoSituacaoAdministradora = retorno.StatusViagemConsultada;
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1; //Erro de Processamento na DrateVio
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                System.Console.WriteLine("Situacao Dratevio:");
                System.Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the query from the administrator's trip id and a boarding window, under service
        /// version 1.01 where the other requests use 1.00.
        /// </summary>
        private ConsultarViagensRequest GerarXMLConsultarViagens(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            ConsultarViagensRequest retorno = new ConsultarViagensRequest();
            retorno.IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.01");
            retorno.NumeroViagem = pPef.IDViagemAdministradora;

            retorno.PeriodoEmbarque = ConsultarViagensRequestPeriodoEmbarque(pPef);
            return retorno;
        }

        /// <summary>
        /// The window spans four days on each side of the planned departure and keeps the time of
        /// day: a departure on day 10 at 08:00 gives day 6 08:00 to day 14 08:00. Without
        /// DtPrevisaoSaida, both dates are left unset.
        /// </summary>
        private ConsultarViagensRequestPeriodoEmbarque ConsultarViagensRequestPeriodoEmbarque(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            ConsultarViagensRequestPeriodoEmbarque viagemPeriodo = new ConsultarViagensRequestPeriodoEmbarque();
            if (pPef.DtPrevisaoSaida.HasValue)
            {
                viagemPeriodo.DataInicialEmbarque = pPef.DtPrevisaoSaida.Value.AddDays(-4);
                viagemPeriodo.DataFinalEmbarque = pPef.DtPrevisaoSaida.Value.AddDays(4);
            }

            return viagemPeriodo;
        }

        /// <summary>
        /// Maps the query response. Only with status 0 and at least one trip does it record a
        /// status, taken from the first trip alone even when several are listed, as the name that
        /// ToString gives SituacaoViagem.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarViagens(ConsultarViagensRequest pEnvio, ConsultarViagensResponse pRetorno)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.Via175);
            DrateVio.Virtual.Types.PEF.MensagemRetorno mensagem = new DrateVio.Virtual.Types.PEF.MensagemRetorno();

            // Tratando a Resposta
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0) // Sucesso
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;

                if (pRetorno.ListaViagens != null && pRetorno.ListaViagens.Count() > 0)
                {
                    ArrayOfListaViagensViagemViagem viagem = pRetorno.ListaViagens.FirstOrDefault();
                    retorno.StatusViagemConsultada = viagem.SituacaoViagem.ToString();
                }

            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Falha;
            }

            retorno.Mensagens.Add(mensagem);

            string[] keys = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, keys);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, keys);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Fetches a trip's details by the same path as ConsultarViagens: optional record load,
        /// sign-in, call, XML save, validation. pIDParcelaAdministradora goes to
        /// ProcessarRetornoDetalharViagem, and its StatusParcelaConsultada becomes
        /// CodigoSituacaoAdministradora on success.
        /// </summary>
        public RetornoWSDrateVio DetalharViagem(Int64 pSequenciaPEF, DrateVio.Virtual.Types.PEF.PEF pPef, String pIDParcelaAdministradora)
        {
            if (pPef == null)
            {
                pPef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            }

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pPef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pPef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                RetornoWSDrateVio autenticacaoRetorno = this.AutenticarCliente(pSequenciaPEF, Convert.ToInt32(pPef.Administradora));
                if (autenticacaoRetorno.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.Falha)
                {
                    return autenticacaoRetorno;
                }

                DetalharViagemRequest requestDetalharViagem = GerarXMLDetalharViagem(pPef);

                RetornoWSAdministradora retorno = null;
                using (DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred wsSemParar = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred())
                {
                    wsSemParar.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    wsSemParar.Url = Configuracao.UrlWebService;
                    wsSemParar.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    DetalharViagemResponse serviceRequestDetalharViagem = wsSemParar.DetalharViagem(requestDetalharViagem);

                    retorno = this.ProcessarRetornoDetalharViagem(requestDetalharViagem, serviceRequestDetalharViagem, pIDParcelaAdministradora);
                }

                this.SaveXml("DetalharViagem", pPef.SequenciaPEF.ToString(), (XmlDocument)retorno.ArquivoEnvio, (XmlDocument)retorno.ArquivoRetorno);

                // Validation runs as a DetalharViagem processing; an exception from it becomes the
                // code 1 result in the catch.
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retorno, pelvivioConnection, Types.PEF.Enums.TipoProcessamento.DetalharViagem, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF);

                retorno.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 2; //Retorno da Administradora com Sucesso
                retornoWSDrateVio.CodigoSituacaoAdministradora = retorno.StatusParcelaConsultada;
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1; //Erro de Processamento na DrateVio
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                System.Console.WriteLine("Situacao Dratevio:");
                System.Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// The detail request names the trip only by the administrator's trip id, under service
        /// version 1.00.
        /// </summary>
        private DetalharViagemRequest GerarXMLDetalharViagem(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            DetalharViagemRequest retorno = new DetalharViagemRequest();
            retorno.IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.00");
            retorno.NumeroViagem = pPef.IDViagemAdministradora;

            return retorno;
        }
    }
}
