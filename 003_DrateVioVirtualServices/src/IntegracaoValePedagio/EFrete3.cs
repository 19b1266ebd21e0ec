/*
 * Calls a remote toll-voucher SOAP service to price a route, issue, query, cancel and fetch a PDF
 * receipt for one voucher record, and writes the results back through the BLL layer. Each public
 * operation follows the same path: it loads the record with BLL.ValePedagio.SelectValePedagio,
 * calls Login, builds a request from the record, and calls ValePedagioParceiroService. It then
 * turns the response into a RetornoWSAdministradora, archives the request and response through
 * ValePedagio_Arquivo.Gravar and SaveXml, and fills a RetornoValePedagio for the caller. Login
 * sets the shared efretetoken, which each request builder and client setup reads afterwards, so
 * Login must run before them. AdicionarValePedagio first runs ConsultarPedagios and receives that
 * call's serialized response in NumeroProtocolo, which it parses again to list the toll plazas in
 * the issue request.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete3.logonservice;
using DrateVio.Virtual.Services.WS.ValePedagio.EFrete;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// Built once per connection and configuration. The constructor stores the key values, but the
    /// public methods take their own key arguments. The only constructor key read later is
    /// this.Sequencia, which the cancel, toll-query and receipt paths pass to
    /// ValePedagio_Arquivo.Gravar as a reference value.
    /// </summary>
    public class EFrete3 : BaseObject
    {
        /// <summary>
        /// Database connection used for every BLL lookup and update, and for the error log written
        /// by ConsultarPedagios and ConsultarValePedagio.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Holds the credentials, the certificate serial and the voucher web service URL. The
        /// constructor replaces UrlWebService with the URL it resolves.
        /// </summary>
        private ConfiguracaoIntegracao Configuracao;
        /// <summary>
        /// Passed to Util.Helpers.Network.CreateWebProxy each time a SOAP client is created, for
        /// both the logon service and the voucher service.
        /// </summary>
        private ProxySettings proxy;
        private int Grupo;
        private int Empresa;
        private int Filial;
        private int Unidade;
        private int DiferenciadorSequencia;
        private int Sequencia;
        /// <summary>
        /// Integrator identifier read once in the constructor. Every request (login, route query,
        /// issue, cancel, query and receipt) sends it as Integrador.
        /// </summary>
        private string efreteHash;
        /// <summary>
        /// Session token from the last Login. An empty value means certificate authentication: the
        /// builders copy it into Token only when it is non-empty, and the clients attach the
        /// certificate only when it is empty. The value stays on the instance until the next Login
        /// replaces it.
        /// </summary>
        private string efretetoken;

        #region Helpers

        /// <summary>
        /// Writes a request/response XML pair to disk in folders organized by year, month and day
        /// under the ValePedagio service, the EFrete partner and the pContext subfolder.
        /// pComplementoNome tells files of the same operation apart, for example the sequence
        /// number or the hyphen-joined key.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            var fsHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.YearMonthDay,
                ServiceName = "ValePedagio",
                PartnerName = "EFrete",
                PartnerServiceName = pContext.ToString()
            };

            // The helper is disposed right after the single save because it is not wrapped in a
            // using block.
            fsHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fsHelper.Dispose();
        }

        #endregion Helpers

        #region Login

        /// <summary>
        /// Decides how the following calls authenticate. With no user and no password it skips the
        /// network call and clears the token, so the voucher clients use the certificate. Otherwise
        /// it calls the logon service, archives the exchange and stores the returned token in
        /// efretetoken. The operations below call it for that side effect on efretetoken. The
        /// returned RetornoValePedagio reports Sucesso or Erro from the single message that
        /// ProcessarRetornoLogin builds.
        /// </summary>
        public RetornoValePedagio Login(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            // Both values must be empty to skip the login. If only the user is set (for example
            // user "abc" with no password), the service is still called and will decide the
            // outcome.
            if (string.IsNullOrEmpty(Configuracao.Login.Senha) && string.IsNullOrEmpty(Configuracao.Login.Usuario))
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "Usuário e senha não definidos, autenticação será através do certificado digital.";
                // Clearing the token keeps a token from an earlier Login on this instance out of
                // the next requests.
                efretetoken = "";
                return retornoWSDrateVio;
            }

            LoginRequest requestLogin = GerarXmlLogin();

            using (var ws = new Services.WS.PEF.efrete3.logonservice.LogonService())
            {
                ws.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                // The login URL is resolved here for Operacao.Login on each call. It is separate
                // from Configuracao.UrlWebService, which the constructor resolved for the voucher
                // operations.
                ws.Url = ContratoFrete.PegaUrlWebService(conexao, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Login);

                // ServicePointManager.SecurityProtocol is process-wide, so this TLS 1.2 setting
                // also applies to every other HTTPS connection the process opens afterwards. It is
                // set before the request goes out.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                LoginResponse wsRetorno = ws.Login(requestLogin);

                RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoLogin(requestLogin, wsRetorno);

                // The six keys joined by hyphens name the saved files, for example 1-2-3-4-0-15
                // for group 1, company 2, branch 3, unit 4, differentiator 0 and sequence 15.
                SaveXml("Login", string.Format("{0}-{1}-{2}-{3}-{4}-{5}", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);

                // ProcessarRetornoLogin always adds exactly one message, so FirstOrDefault returns
                // that message and its Tipo alone decides the outcome.
                if (retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }

                // Appends each message description. When the response carries no Excecao, the
                // description is null and appending it adds nothing to MensagemCompleta.
                retornoWSAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                // The token is copied whatever the outcome, so a failed login replaces an earlier
                // token with whatever Token the failed response carried.
                efretetoken = retornoWSAdministradora.EFreteToken;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the logon request from the configured user and password plus the integrator hash,
        /// with the fixed protocol version 1.
        /// </summary>
        private LoginRequest GerarXmlLogin()
        {
            return new LoginRequest()
            {
                Senha = Configuracao.Login.Senha,
                Usuario = Configuracao.Login.Usuario,
                Integrador = efreteHash,
                Versao = 1
            };
        }

        /// <summary>
        /// Turns a logon response into one message, Informacao when Sucesso is true and Erro
        /// otherwise. Error code and description come from Excecao through null-conditional access,
        /// so a response without Excecao leaves both null. It also keeps the token and serializes
        /// the request and the response for archiving.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoLogin(LoginRequest envio, LoginResponse retorno)
        {
            var retornoProcessamento = new RetornoWSAdministradora(Adiministradora.EFrete);

            var mensagemRetorno = new MensagemRetorno();
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                mensagemRetorno.Tipo = TipoMensagemRetorno.Informacao;
            else
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;

            retornoProcessamento.Mensagens.Add(mensagemRetorno);
            retornoProcessamento.EFreteToken = retorno.Token;

            // These lines are passed to the serializer as extra context. UrlWebService here is the
            // voucher URL resolved in the constructor, not the login URL that was set on ws.Url.
            string[] complementoSerializacao = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoProcessamento.ArquivoEnvio = Serializacao.Serialize(envio, complementoSerializacao);
            retornoProcessamento.ArquivoRetorno = Serializacao.Serialize(retorno, complementoSerializacao);
            retornoProcessamento.TagRetorno = null;

            return retornoProcessamento;
        }

        #endregion Login

        /// <summary>
        /// Stores the connection, the keys and the configuration. It reads the integrator hash and
        /// resolves the voucher web service URL for the configured emission environment. Both
        /// lookups hit the database through the connection when the object is built, before any
        /// operation is called.
        /// </summary>
        public EFrete3(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, ConfiguracaoIntegracao pConfiguracao)
        {
            this.conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.DiferenciadorSequencia = pDiferenciadorSequencia;
            this.Sequencia = pSequencia;

            // Reads eFretehash from the record that Aboutjetclass.Select returns for key 1. The
            // same hash goes into every request this instance builds.
            efreteHash = new DrateVio.Virtual.BLL.Aboutjetclass(pConexao).Select(1).eFretehash;

            this.Configuracao = pConfiguracao;

            // Every voucher call (route query, issue, cancel, query and receipt) points its client
            // at this URL, resolved for Operacao.IntegracaoValePedagio. Login alone uses its own
            // URL.
            Configuracao.UrlWebService = ContratoFrete.PegaUrlWebService(pConexao, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.IntegracaoValePedagio);
        }

        /// <summary>
        /// Issues a voucher in several steps: load the record, refuse records already transmitted,
        /// log in, and price the route through ConsultarPedagios. Then it builds the issue request
        /// with the priced plazas, sends it, archives the exchange, stops on any error message, and
        /// marks the record as integrated with the returned id, protocol and value. Any exception
        /// in these steps yields an Erro result with the exception message and
        /// CodigoSituacaoDrateVio set to EmDigitacao.
        /// </summary>
        public RetornoValePedagio AdicionarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                var valePedagioSelect = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                // A failed lookup stops the process with the BLL message, and the catch below
                // turns it into the returned error.
                if (valePedagioSelect.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelect.Mensagem));

                // Guard against issuing twice: a record that already holds IdViagemAdministradora
                // has been transmitted before, so the process aborts before any network call.
                if (!string.IsNullOrEmpty(valePedagioSelect.IdViagemAdministradora))
                    throw new Exception("Processo Abortado! Vale pedágio já transmitido.");

                // The return value is not checked here. ConsultarPedagios calls Login again right
                // after, and efretetoken ends up as that second login leaves it.
                Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                // Passing true makes ConsultarPedagios put the full serialized response XML in
                // NumeroProtocolo, which carries the plaza list into the issue request.
                var retorno = ConsultarPedagios(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, true);

                // The route-query result is returned unchanged, with its own message and
                // EmDigitacao state when an exception caused it. It is logged together with the
                // record's Trajeto.
                if (retorno.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                {
                    conexao.WriteLineLog(string.Format("ConsultarPedagios: {0}, Retorno: {1}", valePedagioSelect.Trajeto.ToString(), retorno.MensagemCompleta), TipoMensagemLog.Erro);
                    return retorno;
                }

                valePedagioSelect.CodigoExternoTrajeto = retorno.RotaID;
                // ValorPedagio is a pt-BR formatted string, so "15,30" parses as 15.30. These two
                // values are set only on the loaded object in memory.
                valePedagioSelect.ValorCartao = Convert.ToDecimal(retorno.ValorPedagio, new CultureInfo("pt-BR"));

                // Despite the variable name, this holds the serialized ConsultarPedagios response
                // XML, not a protocol number.
                var numeroProtocolo = retorno.NumeroProtocolo;

                // Builds the issue request from the record plus the plazas parsed out of the
                // route-query XML.
                AdicionarValePedagioParceiroV2Request requestAdicionarValePedagio = GerarXMLAdicionarValePedagio(valePedagioSelect, numeroProtocolo);

                AdicionarValePedagioParceiroV2Response wsRetorno = null;
                using (var wsValePedagioParceiro = new ValePedagioParceiroService())
                {
                    // With no login token, the client authenticates with the certificate found by
                    // the configured serial.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        wsValePedagioParceiro.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    wsValePedagioParceiro.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    wsValePedagioParceiro.Url = Configuracao.UrlWebService;
                    // Timeout is in milliseconds, so 300000 allows five minutes for the issue
                    // call. The route-query and voucher-query clients do not set it.
                    wsValePedagioParceiro.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    wsRetorno = wsValePedagioParceiro.AdicionarValePedagioV2(requestAdicionarValePedagio);
                }

                // Converts the response into one message and, on success, the voucher code and
                // value.
                RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoAdicionarValePedagio(requestAdicionarValePedagio, wsRetorno);

                // Archives the exchange with status 99 when any message is an Erro, otherwise 0.
                // It runs before ProcessaMensagensAdministradora, so rejected attempts are stored
                // as well. There is no reference value, unlike cancel and receipt.
                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoWSAdministradora.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.AdicionarValePedagio, null, retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0, retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);
                SaveXml("AdicionarValePedagio", pSequencia.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);

                // Throws when the service reported an error. The record update below is then
                // skipped, and the catch returns the error text.
                ProcessaMensagensAdministradora(retornoWSAdministradora);

                int codigoSituacaoInterno = 4; //Integrado

                // Marks the record as transmitted with state 4, the voucher code as both the trip
                // id and the protocol, the database server time, and the value. If the service
                // returned a zero value, PedagioValor stays null and Convert.ToDecimal turns it
                // into 0.
                var valePedagioRetorno = DrateVio.Virtual.BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                                                           Types.IntegracaoValePedagio.Enums.TipoProcessamento.AdicionarValePedagio,
                                                           retornoWSAdministradora.IdViagemAdministradora,
                                                           BLL.Generico.DataHoraServidor(conexao),
                                                           retornoWSAdministradora.NumeroProtocolo,
                                                           codigoSituacaoInterno,
                                                           null, Convert.ToDecimal(retornoWSAdministradora.PedagioValor, new CultureInfo("pt-BR")), null,null);

                if (valePedagioRetorno.erro)
                {
                    var erro = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", valePedagioRetorno.mensagem);

                    LogProvider.LogAtual.AddMensagem(erro, TipoMensagemLog.Erro);

                    // The throw is caught by this method's own catch, so the caller receives this
                    // text in MensagemCompleta rather than an exception.
                    throw new Exception(erro);
                }

                // Success is reported only after the remote call and the local update have both
                // passed.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;
                retornoWSDrateVio.ValorPedagio = retornoWSAdministradora.PedagioValor;
            }
            catch (Exception ex)
            {
                // Every failure path ends here, whether it is a lookup failure, a duplicate, a
                // service error, a network error or a failed update, and the record state reported
                // back becomes EmDigitacao.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.EmDigitacao;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Collects the descriptions of all Erro messages and throws one exception that carries
        /// them. Informacao messages are ignored. Each description is followed by "\r\n" and then
        /// AppendLine's line break, so the errors "A" and "B" become "A", a blank line, "B", a
        /// blank line.
        /// </summary>
        private void ProcessaMensagensAdministradora(RetornoWSAdministradora pRetornoWS)
        {
            var mensagensRetorno = new StringBuilder();
            foreach (MensagemRetorno mensagemRetorno in pRetornoWS.Mensagens)
            {
                if (mensagemRetorno.Tipo == TipoMensagemRetorno.Erro)
                {
                    mensagensRetorno.AppendLine(string.Format("{0}\r\n", mensagemRetorno.Descricao));
                }
            }

            if (mensagensRetorno.Length > 0)
                throw new Exception(mensagensRetorno.ToString());
        }        

        /// <summary>
        /// Builds the issue request. The client and shipper documents, plate and partner come from
        /// the record, rodagem from the vehicle table, and the plaza list from the route-query XML
        /// in pRetXMLConsultarPedagios.
        /// </summary>
        private AdicionarValePedagioParceiroV2Request GerarXMLAdicionarValePedagio(ValePedagioSelectRetorno pValePedagioSelect, string pRetXMLConsultarPedagios)
        {
            var reqAdicionarValePedagio = new AdicionarValePedagioParceiroV2Request();

            // Token is set only when a login produced one. Otherwise the field stays unset and the
            // client certificate authenticates the call.
            if (!string.IsNullOrEmpty(efretetoken))
            {
                reqAdicionarValePedagio.Token = efretetoken;
            }

            reqAdicionarValePedagio.Integrador = efreteHash;
            reqAdicionarValePedagio.Versao = 1;

            reqAdicionarValePedagio.ClienteCpfCnpj = pValePedagioSelect.CnpjFilialMatriz;
            reqAdicionarValePedagio.EmbarcadorCpfCnpj = pValePedagioSelect.CnpjCpfCodigoRemetente;

            // The contract code is the six keys joined by hyphens, for example "1-2-3-4-0-15",
            // matching the name used for the login files.
            reqAdicionarValePedagio.CodigoContrato = string.Format("{0}-{1}-{2}-{3}-{4}-{5}",
                                                                   pValePedagioSelect.Grupo, pValePedagioSelect.Empresa, pValePedagioSelect.Filial,
                                                                   pValePedagioSelect.Unidade, pValePedagioSelect.DiferenciadorSequencia, pValePedagioSelect.Sequencia);
            reqAdicionarValePedagio.Placa = pValePedagioSelect.Veiculo;

            // Only FormaPagamento values 2, 3 and 5 are mapped. Any other value leaves
            // ParceiroPedagio at the request's default. GerarXMLConsultarPedagios uses the same
            // mapping, so the route query and the issue name the same partner.
            if (pValePedagioSelect.FormaPagamento == 2) // SEM PARAR
                reqAdicionarValePedagio.ParceiroPedagio = EnumParceiroPedagio.SemParar;

            if (pValePedagioSelect.FormaPagamento == 3) // MOVE MAIS
                reqAdicionarValePedagio.ParceiroPedagio = EnumParceiroPedagio.MoveMais;

            if (pValePedagioSelect.FormaPagamento == 5) // VELOE
                reqAdicionarValePedagio.ParceiroPedagio = EnumParceiroPedagio.Veloe;

            // The vehicle type is always Caminhao, whatever the record says.
            reqAdicionarValePedagio.TipoVeiculo = WS.ValePedagio.EFrete.TipoVeiculo.Caminhao;

            // Without a total axle count, NumeroEixos keeps the request's default value.
            if (pValePedagioSelect.QtdTotalEixos.HasValue)
                reqAdicionarValePedagio.NumeroEixos = pValePedagioSelect.QtdTotalEixos.Value;

            // Asks the vehicle table whether the plate has dual wheels. Dupla when it does,
            // Simples otherwise.
            if (DrateVio.Virtual.BLL.Veiculo.VeiculoRodadoDuplo(conexao, pValePedagioSelect.Veiculo))
                reqAdicionarValePedagio.TipoRodagem = EnumTipoRodagem.Dupla;
            else
                reqAdicionarValePedagio.TipoRodagem = EnumTipoRodagem.Simples;

            // A null list means the route query returned no plazas, and PracasPedagio is then left
            // unset.
            List<PracaPedagio> pracas = GerarXMLAdicionarValePedagioPracasPedagio(pValePedagioSelect, pRetXMLConsultarPedagios);
            if (pracas != null)
            {
                reqAdicionarValePedagio.PracasPedagio = pracas.ToArray();
            }

            if (pValePedagioSelect.DtPartida.HasValue)
            {
                // The voucher stays valid for 20 days after departure. A departure at 08:00 on day
                // 10 of a 31-day month gives 08:00 on day 30. Without DtPartida, no validity date
                // is sent.
                reqAdicionarValePedagio.DataValidade = pValePedagioSelect.DtPartida.Value.AddDays(20);
            }

            return reqAdicionarValePedagio;
        }

        /// <summary>
        /// Rebuilds the plaza list by deserializing the route-query response XML and reading its
        /// first route. The list is created only when the first plaza is found, so the method
        /// returns null for an empty XML string, a response without routes, or a first route
        /// without plazas.
        /// </summary>
        private List<PracaPedagio> GerarXMLAdicionarValePedagioPracasPedagio(ValePedagioSelectRetorno pValePedagioSelect, string pRetXMLConsultarPedagios)
        {
            List<PracaPedagio> pracasPedagio = null;

            if (!string.IsNullOrEmpty(pRetXMLConsultarPedagios))
            {
                var retConsultarPedagios = Serializacao.DeSerialize<ConsultarPedagiosParceiroV2Response>(pRetXMLConsultarPedagios);

                if (retConsultarPedagios != null && retConsultarPedagios.Rotas != null)
                {
                    // Only the first route is used, which is the same route whose values
                    // ProcessarRetornoConsultarPedagios summed into the priced total.
                    var rota = retConsultarPedagios.Rotas.FirstOrDefault();

                    if (rota != null && rota.Pracas != null)
                    {
                        foreach (var praca in rota.Pracas)
                        {
                            if (pracasPedagio == null)
                                pracasPedagio = new List<PracaPedagio>();

                            var pracaPedagio = new PracaPedagio();
                            pracaPedagio.CodigoAntt = praca.CodigoAntt;
                            pracaPedagio.Sentido = praca.Sentido;

                            // Each pass overwrites Valor, so the plaza keeps the last entry of
                            // Valores. Values 5.10 then 7.20 leave 7.20.
                            foreach (var valor in praca.Valores)
                            {
                                pracaPedagio.Valor = valor.Valor;
                            }

                            pracasPedagio.Add(pracaPedagio);
                        }
                    }
                }
            }
            return pracasPedagio;
        }

        /// <summary>
        /// Converts an issue response into one message. On success, CodigoValePedagio fills both
        /// the trip id and the protocol number. The value is formatted pt-BR, so 123.45 becomes
        /// "123,45", and is left null when it is zero. On failure the Excecao message and code are
        /// used, or a generic text when Excecao is absent.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarValePedagio(AdicionarValePedagioParceiroV2Request pEnvioWS, AdicionarValePedagioParceiroV2Response pRetornoWS)
        {
            var retorno = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.Sucesso)
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Informacao;
                mensagemRetorno.Descricao = "Sucesso!";
                retorno.IdViagemAdministradora = pRetornoWS.CodigoValePedagio;
                retorno.NumeroProtocolo = pRetornoWS.CodigoValePedagio;
                if (pRetornoWS.Valor != decimal.Zero)
                {
                    retorno.PedagioValor = pRetornoWS.Valor.ToString(new System.Globalization.CultureInfo("pt-BR"));
                }
            }
            else
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                mensagemRetorno.CodigoErroAdministradora = null;

                if (pRetornoWS.Excecao != null)
                {
                    mensagemRetorno.Descricao = pRetornoWS.Excecao.Mensagem;
                    mensagemRetorno.CodigoErroAdministradora = pRetornoWS.Excecao.Codigo;
                }
                else
                {
                    mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    mensagemRetorno.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
            }

            retorno.Mensagens.Add(mensagemRetorno);

            // Unlike login and the route query, only the URL is added as serialization context
            // here.
            string[] complementoSerializacao = { "URL Web Service: " + Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvioWS, complementoSerializacao);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetornoWS, complementoSerializacao);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Cancels an issued voucher by its administrator code with the given reason. It archives
        /// the exchange with this.Sequencia as the reference and stops on any error message.
        /// Otherwise it writes the cancellation to the record and returns "Cancelado com sucesso".
        /// On failure the message is returned, and CodigoSituacaoDrateVio is left as the
        /// constructor of RetornoValePedagio set it.
        /// </summary>
        public RetornoValePedagio CancelarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, string pMotivoCancelamento)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                var valePedagioSelect = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                if (valePedagioSelect.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelect.Mensagem));

                Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                // The request takes its voucher code from the stored IdViagemAdministradora, so
                // the record must have been issued by AdicionarValePedagio first.
                CancelarValePedagioParceiroRequest requestCancelarValePedagio = GerarXMLCancelarValePedagio(valePedagioSelect, pMotivoCancelamento);

                CancelarValePedagioParceiroResponse wsRetorno = null;
                using (var wsValePedagioParceiro = new ValePedagioParceiroService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        wsValePedagioParceiro.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    wsValePedagioParceiro.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    wsValePedagioParceiro.Url = Configuracao.UrlWebService;
                    // Five minutes, as for issuing and the receipt.
                    wsValePedagioParceiro.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    wsRetorno = wsValePedagioParceiro.CancelarValePedagio(requestCancelarValePedagio);
                }

                RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoCancelarValePedagio(requestCancelarValePedagio, wsRetorno);

                // Uses the keys of the loaded record. Any null key makes .Value throw, and the
                // catch turns that into an error result after the remote cancel has already
                // happened.
                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, valePedagioSelect.Grupo.Value, valePedagioSelect.Empresa.Value, valePedagioSelect.Filial.Value, valePedagioSelect.Unidade.Value, valePedagioSelect.DiferenciadorSequencia.Value, valePedagioSelect.Sequencia.Value, retornoWSAdministradora.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.CancelarValePedagio, this.Sequencia.ToString(), retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0, retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);
                SaveXml("CancelarValePedagio", valePedagioSelect.Sequencia.Value.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);

                // An error message from the service throws here, so the record is not marked as
                // cancelled.
                ProcessaMensagensAdministradora(retornoWSAdministradora);

                // A new object with only the keys and the cancellation fields is passed to Update,
                // rather than the loaded record. Which of its properties are written is decided
                // inside BLL.ValePedagio.Update.
                var novoValePedagio = new Types.ValePedagio
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    Filial = pFilial,
                    Unidade = pUnidade,
                    DiferenciadorSequencia = pDiferenciadorSequencia,
                    Sequencia = pSequencia,
                    SituacaoInterno = 6,
                    DtCancelamento = DateTime.Now,
                    SituacaoAdministradora = null,
                };
                DrateVio.Virtual.BLL.ValePedagio.Update(conexao, novoValePedagio);

                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "Cancelado com sucesso";
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the cancel request: the optional token, the integrator hash, the client document,
        /// the administrator voucher code, the free-text reason and version 1.
        /// </summary>
        private CancelarValePedagioParceiroRequest GerarXMLCancelarValePedagio(ValePedagioSelectRetorno pValePedagio, string pMotivoCancelamento)
        {
            var reqCancelarValePedagio = new CancelarValePedagioParceiroRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                reqCancelarValePedagio.Token = efretetoken;
            }

            reqCancelarValePedagio.Integrador = efreteHash;

            reqCancelarValePedagio.ClienteCpfCnpj = pValePedagio.CnpjFilialMatriz;

            reqCancelarValePedagio.CodigoValePedagio = pValePedagio.IdViagemAdministradora;

            reqCancelarValePedagio.Motivo = pMotivoCancelamento;

            reqCancelarValePedagio.Versao = 1;

            return reqCancelarValePedagio;
        }

        /// <summary>
        /// Converts a cancel response into one message, "Sucesso!" or the Excecao message and code,
        /// with a generic text when Excecao is absent. No id or value is read from a cancel
        /// response.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarValePedagio(CancelarValePedagioParceiroRequest pEnvioWS, CancelarValePedagioParceiroResponse pRetornoWS)
        {
            var retorno = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.Sucesso)
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Informacao;
                mensagemRetorno.Descricao = "Sucesso!";
            }
            else
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                if (pRetornoWS.Excecao != null)
                {
                    mensagemRetorno.Descricao = pRetornoWS.Excecao.Mensagem;
                    mensagemRetorno.CodigoErroAdministradora = pRetornoWS.Excecao.Codigo;
                }
                else
                {
                    mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    mensagemRetorno.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
            }

            retorno.Mensagens.Add(mensagemRetorno);

            string[] complementoSerializacao = { "URL Web Service: " + Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvioWS, complementoSerializacao);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetornoWS, complementoSerializacao);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Prices the route for a record. It sends origin and destination (or the trajectory
        /// points), sums the plaza values of the first returned route and, on success, saves the
        /// value and the routing id to the record. A service-side error does not throw: the result
        /// comes back as Erro with the service text and the record is not updated. Exceptions are
        /// caught, logged with their stack trace and returned as Erro with EmDigitacao.
        /// AdicionarValePedagio calls it with pRetornarPracaPedagio set to true.
        /// </summary>
        public RetornoValePedagio ConsultarPedagios(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, bool pRetornarPracaPedagio = false)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                var valePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                if (valePedagioSelect.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelect.Mensagem));

                Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                // The builder reads all its data from the loaded record, including the points of
                // interest that define the route.
                var requestPedagios = GerarXMLConsultarPedagios(valePedagioSelect.Grupo.Value, valePedagioSelect.Empresa.Value, valePedagioSelect.Trajeto, valePedagioSelect);

                ConsultarPedagiosParceiroV2Response wsRetorno = null;
                using (var wsValePedagioParceiro = new ValePedagioParceiroService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        wsValePedagioParceiro.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    wsValePedagioParceiro.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    wsValePedagioParceiro.Url = Configuracao.UrlWebService;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    // No Timeout is set on this client, so the proxy class's default applies.
                    wsRetorno = wsValePedagioParceiro.ConsultarPedagiosV2(requestPedagios);
                }

                // Trajeto must have a value. Reading .Value on a null nullable throws
                // InvalidOperationException, and the catch returns it as an error.
                RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoConsultarPedagios(valePedagioSelect.Trajeto.Value, requestPedagios, wsRetorno);

                // Archived with the constructor's Sequencia as the reference and status 99 when
                // the single message is an error.
                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoWSAdministradora.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarPedagios, Sequencia.ToString(), retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0, retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);
                // ProcessarRetornoConsultarPedagios adds exactly one message, so its Tipo alone
                // decides between the update branch and the error branch.
                SaveXml("ConsultarPedagios", pSequencia.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno); var mensagemTipo = retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo;

                if (mensagemTipo == TipoMensagemRetorno.Informacao)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                    // Stores the priced total and the routing id from the response, stamped with
                    // the database server time. PedagioValor is always set on success, "0" when no
                    // plaza had values, so the conversion gets a number.
                    var valePedagioRetorno = BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                                                                                                                         Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarPedagios,
                                                                                                                         null,
                                                                                                                         BLL.Generico.DataHoraServidor(conexao),                                                                                                                         
                                                                                                                         null,
                                                                                                                         null, null,
                                                                                                                         Convert.ToDecimal(retornoWSAdministradora.PedagioValor, new CultureInfo("pt-BR")), null, retornoWSAdministradora.IdRoteirizacaoAdministradora);

                    if (valePedagioRetorno.erro)
                    {
                        var erro = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", valePedagioRetorno.mensagem);

                        LogProvider.LogAtual.AddMensagem(erro, TipoMensagemLog.Erro);

                        // Caught below, so an update failure returns Erro with this message even
                        // though the service priced the route.
                        throw new Exception(erro);
                    }

                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                }

                // Appends the descriptions: "Sucesso!" on success, the service text or the generic
                // text on failure.
                retornoWSAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;
                retornoWSDrateVio.ValorPedagio = retornoWSAdministradora.PedagioValor;
                // RotaID is the service's CodigoRota, and AdicionarValePedagio copies it into
                // CodigoExternoTrajeto.
                retornoWSDrateVio.RotaID = retornoWSAdministradora.RotaID;

                if (pRetornarPracaPedagio)
                {
                    // Sends the whole serialized response back through NumeroProtocolo so the
                    // issue step can rebuild the plazas without a second query.
                    retornoWSDrateVio.NumeroProtocolo = retornoWSAdministradora.ArquivoRetorno.OuterXml;
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.EmDigitacao;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                // Both the message and the stack trace go to the connection log, and the caller
                // receives only the message.
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the route query from the record: the optional token, the integrator hash, the
        /// client document, the partner, the points of interest, and the vehicle type, axles and
        /// rodagem. The vehicle fields follow the same rules as the issue request, so the priced
        /// route and the issued voucher describe the same vehicle.
        /// </summary>
        private ConsultarPedagiosParceiroV2Request GerarXMLConsultarPedagios(int pGrupo, int pEmpresa, int? pTrajeto, ValePedagioSelectRetorno pValePedagioSelect)
        {
            var reqConsultarPedagios = new ConsultarPedagiosParceiroV2Request();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                reqConsultarPedagios.Token = efretetoken;
            }

            reqConsultarPedagios.Integrador = efreteHash;

            reqConsultarPedagios.ClienteCpfCnpj = pValePedagioSelect.CnpjFilialMatriz;
            reqConsultarPedagios.Versao = 1;

            if (pValePedagioSelect.FormaPagamento == 2) // SEM PARAR
                reqConsultarPedagios.ParceiroPedagio = EnumParceiroPedagio.SemParar;

            if (pValePedagioSelect.FormaPagamento == 3) // MOVE MAIS
                reqConsultarPedagios.ParceiroPedagio = EnumParceiroPedagio.MoveMais;

            if (pValePedagioSelect.FormaPagamento == 5) // VELOE
                reqConsultarPedagios.ParceiroPedagio = EnumParceiroPedagio.Veloe;

            // The points method starts from a non-null list, so PontosInteresse is always set,
            // possibly to an empty array when no trajectory item qualifies.
            List<string> pontosInteresse = GerarXMLConsultarPedagiosPontosInteresse(pValePedagioSelect);
            if (pontosInteresse != null)
            {
                reqConsultarPedagios.PontosInteresse = pontosInteresse.ToArray();
            }

            reqConsultarPedagios.TipoVeiculo = WS.ValePedagio.EFrete.TipoVeiculo.Caminhao;

            if (pValePedagioSelect.QtdTotalEixos.HasValue)
                reqConsultarPedagios.NumeroEixos = pValePedagioSelect.QtdTotalEixos.Value;

            if (DrateVio.Virtual.BLL.Veiculo.VeiculoRodadoDuplo(conexao, pValePedagioSelect.Veiculo))
                reqConsultarPedagios.TipoRodagem = EnumTipoRodagem.Dupla;
            else
                reqConsultarPedagios.TipoRodagem = EnumTipoRodagem.Simples;

            return reqConsultarPedagios;
        }

        /// <summary>
        /// Produces the ordered route points as strings. When the record has both CodigoIbgeOrigem
        /// and CodigoIbgeDestino, the result is just those two codes, origin first. Otherwise it
        /// reads the record's trajectory items in order and uses each item's IBGE code when
        /// non-zero, or "latitude,longitude" when both coordinates are non-zero. Items with neither
        /// are skipped, and any item flagged with Erro throws its message.
        /// </summary>
        private List<string> GerarXMLConsultarPedagiosPontosInteresse(ValePedagioSelectRetorno pValePedagioSelect)
        { 
            var pontosInteresse = new List<string>();

            if (pValePedagioSelect.CodigoIbgeOrigem != null && pValePedagioSelect.CodigoIbgeDestino != null)
            {
                string ibgeOrigem = null;
                ibgeOrigem = pValePedagioSelect.CodigoIbgeOrigem.Value.ToString();
                pontosInteresse.Add(ibgeOrigem);

                string ibgeDestino = null;                
                ibgeDestino = pValePedagioSelect.CodigoIbgeDestino.Value.ToString();                
                pontosInteresse.Add(ibgeDestino);
            }
            else
            {
                // Needs all six keys on the loaded record. A null key makes .Value throw before
                // the trajectory is read.
                var trajetoValePedagio = BLL.ValePedagio.SelectTrajetoValePedagio(
                    conexao,
                    pValePedagioSelect.Grupo.Value,
                    pValePedagioSelect.Empresa.Value,
                    pValePedagioSelect.Filial.Value,
                    pValePedagioSelect.Unidade.Value,
                    pValePedagioSelect.DiferenciadorSequencia.Value,
                    pValePedagioSelect.Sequencia.Value
                );

                foreach (var trajetoVPItem in trajetoValePedagio)
                {
                    if (trajetoVPItem.Erro)
                    {
                        throw new Exception(string.Format("{0}", trajetoVPItem.Mensagem));
                    }

                    // Skips an item whose IBGE code and latitude are both null or zero. An item
                    // with a latitude but no IBGE code goes on to the coordinate branch.
                    if ((trajetoVPItem.CodigoIbge == null || (trajetoVPItem.CodigoIbge != null && trajetoVPItem.CodigoIbge == 0)) && (trajetoVPItem.Latitude == null || (trajetoVPItem.Latitude != null && trajetoVPItem.Latitude == 0)))
                        continue;

                    if (pontosInteresse == null)
                        pontosInteresse = new List<string>();

                    string value = null;
                    
                    // The IBGE code wins over coordinates whenever it is present and non-zero.
                    if (trajetoVPItem.CodigoIbge != null && trajetoVPItem.CodigoIbge != 0)
                    {
                        value = trajetoVPItem.CodigoIbge.Value.ToString();
                    }
                    else
                    {
                        // An item with a non-zero latitude but a null or zero longitude passes the
                        // skip test and fails this test, so value stays null and a null entry is
                        // added to the list.
                        if (trajetoVPItem.Latitude != null && trajetoVPItem.Latitude != 0 &&
                            trajetoVPItem.Longitude != null && trajetoVPItem.Longitude != 0)
                        {
                            // ToString follows the current culture, so a comma decimal separator
                            // is replaced with a dot. Under pt-BR, -23,55 and -46,63 become
                            // "-23.55,-46.63". The comma between the two numbers is then the only
                            // comma in the string.
                            value = string.Format("{0},{1}", trajetoVPItem.Latitude.Value.ToString().Replace(",", "."),
                                            trajetoVPItem.Longitude.Value.ToString().Replace(",", "."));
                        }

                    }
                    pontosInteresse.Add(value);
                }
            }

            return pontosInteresse;
        }

        /// <summary>
        /// Converts a route-query response into one message. On success it keeps CodigoRota as
        /// RotaID and adds every value of every plaza on the first route. Plazas with values [5.10]
        /// and [7.20, 3.00] give 15.30, stored as "15,30". A route without plazas gives "0".
        /// Failures follow the same rules as the other converters.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarPedagios(int pTrajeto, ConsultarPedagiosParceiroV2Request pEnvio, ConsultarPedagiosParceiroV2Response pRetorno)
        {
            var retorno = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagemRetorno = new MensagemRetorno();

            if (pRetorno.Sucesso)
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Informacao;
                mensagemRetorno.Descricao = "Sucesso!";
                retorno.RotaID = pRetorno.CodigoRota;

                decimal valorPedagio = 0;

                if (pRetorno.Rotas != null)
                {
                    var rota = pRetorno.Rotas.FirstOrDefault();
                    if (rota != null && rota.Pracas != null)
                    {
                        foreach (var praca in rota.Pracas)
                        {
                            foreach (var valor in praca.Valores)
                            {
                                valorPedagio += valor.Valor;
                            }
                        }
                    }
                }

                retorno.PedagioValor = valorPedagio.ToString(new System.Globalization.CultureInfo("pt-BR"));
            }
            else
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                if (pRetorno.Excecao != null)
                {
                    mensagemRetorno.Descricao = pRetorno.Excecao.Mensagem;
                    mensagemRetorno.CodigoErroAdministradora = pRetorno.Excecao.Codigo;
                }
                else
                {
                    mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    mensagemRetorno.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
            }

            retorno.Mensagens.Add(mensagemRetorno);

            // Like login, this archive also records the certificate serial along with the URL.
            string[] complementoSerializacao = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, complementoSerializacao);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, complementoSerializacao);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Queries an issued voucher by its administrator code. Any error message from the service
        /// throws, and the exception is logged and returned as Erro with EmDigitacao. On success
        /// the result carries the trip id, CodigoSituacaoAdministradora copied from
        /// StatusViagemConsultada, and the value. No record is updated here.
        /// </summary>
        public RetornoValePedagio ConsultarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                var valePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                if (valePedagioSelect.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelect.Mensagem));

                Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                ConsultarValePedagioParceiroRequest requestValePedagio = GerarXMLConsultarValePedagio(valePedagioSelect);

                ConsultarValePedagioParceiroResponse wsRetorno = null;
                using (var wsValePedagioParceiro = new ValePedagioParceiroService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        wsValePedagioParceiro.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    wsValePedagioParceiro.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    wsValePedagioParceiro.Url = Configuracao.UrlWebService;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    wsRetorno = wsValePedagioParceiro.ConsultarValePedagio(requestValePedagio);
                }

                RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoConsultarValePedagio(requestValePedagio, wsRetorno);

                // Archived with no reference value, like the issue step, and with status 99 when
                // the message is an error.
                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoWSAdministradora.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarValePedagio, null, retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0, retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);
                SaveXml("ConsultarValePedagio", pSequencia.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);

                ProcessaMensagensAdministradora(retornoWSAdministradora);

                // Reached only when no error was reported, so MensagemCompleta ends with
                // "Sucesso!".
                retornoWSAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;
                retornoWSDrateVio.CodigoSituacaoAdministradora = retornoWSAdministradora.StatusViagemConsultada;
                retornoWSDrateVio.ValorPedagio = retornoWSAdministradora.PedagioValor;
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.EmDigitacao;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the voucher query: the optional token, the integrator hash, the client document,
        /// the stored administrator voucher code and version 1.
        /// </summary>
        private ConsultarValePedagioParceiroRequest GerarXMLConsultarValePedagio(ValePedagioSelectRetorno pValePedagio)
        {
            var reqConsultarValePedagio = new ConsultarValePedagioParceiroRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                reqConsultarValePedagio.Token = efretetoken;
            }

            reqConsultarValePedagio.Integrador = efreteHash;

            reqConsultarValePedagio.ClienteCpfCnpj = pValePedagio.CnpjFilialMatriz;
            reqConsultarValePedagio.CodigoValePedagio = pValePedagio.IdViagemAdministradora;
            reqConsultarValePedagio.Versao = 1;

            return reqConsultarValePedagio;
        }

        /// <summary>
        /// Converts a voucher-query response. On success it keeps the voucher code and, when
        /// present, ProtocoloServico as text. The value is formatted pt-BR and left null when it is
        /// zero. On failure the Excecao message is kept, but the code copied from it is cleared at
        /// the end, so failures carry only the description.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarValePedagio(ConsultarValePedagioParceiroRequest pEnvioWS, ConsultarValePedagioParceiroResponse pRetornoWS)
        {
            var retorno = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.Sucesso)
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Informacao;
                mensagemRetorno.Descricao = "Sucesso!";
                retorno.IdViagemAdministradora = pRetornoWS.CodigoValePedagio;
                if (pRetornoWS.ProtocoloServico.HasValue)
                    retorno.NumeroProtocolo = pRetornoWS.ProtocoloServico.ToString();
                if (pRetornoWS.Valor != decimal.Zero)
                    retorno.PedagioValor = pRetornoWS.Valor.ToString(new System.Globalization.CultureInfo("pt-BR"));
            }
            else
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                if (pRetornoWS.Excecao != null)
                {
                    mensagemRetorno.Descricao = pRetornoWS.Excecao.Mensagem;
                    mensagemRetorno.CodigoErroAdministradora = pRetornoWS.Excecao.Codigo;
                }
                else
                {
                    mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    mensagemRetorno.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
                mensagemRetorno.CodigoErroAdministradora = null;
            }

            retorno.Mensagens.Add(mensagemRetorno);

            string[] complementoSerializacao = { "URL Web Service: " + Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvioWS, complementoSerializacao);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetornoWS, complementoSerializacao);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Fetches the voucher receipt PDF. It follows the same path as the other operations and
        /// uses a five-minute timeout. On success it returns the service protocol as the file name
        /// and the PDF content. Any failure returns Erro with the message, and
        /// CodigoSituacaoDrateVio is left untouched.
        /// </summary>
        public RetornoValePedagioRecibo ObterReciboPdf(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new RetornoValePedagioRecibo(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                var valePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                if (valePedagioSelect.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelect.Mensagem));

                Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                ObterReciboPdfParceiroRequest requestavalePedagio = GerarXMLObterReciboPdf(valePedagioSelect);

                ObterReciboPdfParceiroResponse wsRetorno = null;
                using (var wsValePedagioParceiro = new ValePedagioParceiroService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        wsValePedagioParceiro.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    wsValePedagioParceiro.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    wsValePedagioParceiro.Url = Configuracao.UrlWebService;
                    wsValePedagioParceiro.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    wsRetorno = wsValePedagioParceiro.ObterReciboPdf(requestavalePedagio);
                }

                RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoObterReciboPdf(requestavalePedagio, wsRetorno);

                // Archived as ReciboValePedagio with the record's keys and this.Sequencia as the
                // reference.
                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, valePedagioSelect.Grupo.Value, valePedagioSelect.Empresa.Value, valePedagioSelect.Filial.Value, valePedagioSelect.Unidade.Value, valePedagioSelect.DiferenciadorSequencia.Value, valePedagioSelect.Sequencia.Value, retornoWSAdministradora.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ReciboValePedagio, this.Sequencia.ToString(), retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0, retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);
                // The saved file is grouped under the ObterReciboPedagio folder and named by the
                // record's sequence.
                SaveXml("ObterReciboPedagio", valePedagioSelect.Sequencia.Value.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);

                ProcessaMensagensAdministradora(retornoWSAdministradora);

                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "sucesso";
                // The file name is ProtocoloServico as text, and it is null when the response had
                // none.
                retornoWSDrateVio.nomearquivo = retornoWSAdministradora.NumeroProtocolo;
                // The PDF content is copied as the service returned it, and it is null when Pdf
                // was missing.
                retornoWSDrateVio.conteudoarquivo = retornoWSAdministradora.EFretePdf;
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the receipt request from the optional token, the integrator hash, the client
        /// document and the stored administrator voucher code, with version 1.
        /// </summary>
        private ObterReciboPdfParceiroRequest GerarXMLObterReciboPdf(ValePedagioSelectRetorno pValePedagio)
        {
            var reqObterReciboPdf = new ObterReciboPdfParceiroRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                reqObterReciboPdf.Token = efretetoken;
            }

            reqObterReciboPdf.Integrador = efreteHash;

            reqObterReciboPdf.ClienteCpfCnpj = pValePedagio.CnpjFilialMatriz;
            reqObterReciboPdf.CodigoValePedagio = pValePedagio.IdViagemAdministradora;
            reqObterReciboPdf.Versao = 1;

            return reqObterReciboPdf;
        }

        /// <summary>
        /// Converts a receipt response: on success the protocol number and the PDF are copied when
        /// present. Failures keep the Excecao message or the generic text, and the code copied from
        /// Excecao is cleared afterwards, as in the voucher query.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterReciboPdf(ObterReciboPdfParceiroRequest pEnvioWS, ObterReciboPdfParceiroResponse pRetornoWS)
        {
            var retorno = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.Sucesso)
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Informacao;
                mensagemRetorno.Descricao = "Sucesso!";
                if (pRetornoWS.ProtocoloServico.HasValue)
                    retorno.NumeroProtocolo = pRetornoWS.ProtocoloServico.ToString();
                if (pRetornoWS.Pdf != null)
                    retorno.EFretePdf = pRetornoWS.Pdf;
            }
            else
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                if (pRetornoWS.Excecao != null)
                {
                    mensagemRetorno.Descricao = pRetornoWS.Excecao.Mensagem;
                    mensagemRetorno.CodigoErroAdministradora = pRetornoWS.Excecao.Codigo;
                }
                else
                {
                    mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                    mensagemRetorno.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
                mensagemRetorno.CodigoErroAdministradora = null;
            }

            retorno.Mensagens.Add(mensagemRetorno);

            string[] complementoSerializacao = { "URL Web Service: " + Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvioWS, complementoSerializacao);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetornoWS, complementoSerializacao);
            retorno.TagRetorno = null;

            return retorno;
        }
    }
}
