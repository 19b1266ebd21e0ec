/*
 * Connects toll-voucher (vale-pedágio) records to an external SOAP service. It authenticates,
 * registers routes, transporters, vehicles and drivers, queries localities and tariffs, buys toll
 * vouchers for a trip and cancels trips. Most public operations first read the voucher record
 * through the BLL layer and call AutenticarCliente, which keeps the token and transaction number
 * in instance fields that IdentificacaoIntegracao copies into every request header. Each call then
 * builds a typed request, sends it through a freshly created service client and turns the response
 * into a RetornoWSAdministradora carrying one message plus the serialized request and response.
 * That exchange is recorded in the database and on disk before internal voucher data is updated.
 * Failures are caught and reported as an Erro status with a message on the returned
 * RetornoValePedagio rather than thrown to the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Net;
using System.Web.Services;
using System.Globalization;
using System.Collections.Generic;
using DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.BLL.IntegracaoValePedagio;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// One instance is bound to one configuration and database connection chosen in its
    /// constructor. Because the authentication token is cached per instance, running several
    /// operations on the same instance authenticates only once, while a new instance authenticates
    /// again on its first operation.
    /// </summary>
    public class SemPararEmpresas : BaseObject
    {
        /// <summary>
        /// The database connection given to the constructor; every BLL read and write and every log
        /// line in this class goes through it, and this class never opens or disposes it.
        /// </summary>
        PelvivioConnection conexao = null;

        /// <summary>
        /// Loaded by the constructor; Login.ID, Login.Usuario and Login.Senha feed authentication
        /// and every request header, and UrlWebService is replaced after loading by the
        /// contract-freight URL lookup, so all operations call the same address.
        /// </summary>
        ConfiguracaoIntegracao Configuracao = null;
        /// <summary>
        /// Holds the head-office tax code chosen by the constructor: the homologation code when the
        /// configured environment is homologation and that code is filled, otherwise the regular
        /// CNPJ.
        /// </summary>
        string CnpjCpfCodigoFilialMatriz = null;
        /// <summary>
        /// Key fields of the voucher this instance was built for. The short constructor stores zero
        /// for Unidade, DiferenciadorSequencia and Sequencia, and CancelarViagem and
        /// ConsultarTarifas pass Sequencia as the file key when recording the exchange.
        /// </summary>
        int Grupo;
        int Empresa;
        int Filial;
        int Unidade;
        int DiferenciadorSequencia;
        int Sequencia;

        /// <summary>
        /// Null or empty means not yet authenticated; AutenticarCliente fills it from the service
        /// response and then skips the service on later calls, and IdentificacaoIntegracao sends it
        /// in every request header.
        /// </summary>
        string tokenAutenticacao = null;
        /// <summary>
        /// Transaction number returned together with the token; it is copied into each request
        /// header alongside the token.
        /// </summary>
        string numeroTransacao = null;

        /// <summary>
        /// Proxy settings passed to Network.CreateWebProxy each time a service client is created.
        /// </summary>
        ProxySettings proxy;

        /// <summary>
        /// Writes the sent and received XML of one exchange to disk through FileSystemHelper. Files
        /// are grouped in year-month directories under a fixed service and partner name, with
        /// pContext as the per-operation folder and pComplementoNome (a sequence number or a state
        /// name) telling files apart.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, System.Xml.XmlDocument pXmlEnvio, System.Xml.XmlDocument pXmlRetorno)
        {
            DrateVio.Virtual.Util.FileSystemHelper fsh = new DrateVio.Virtual.Util.FileSystemHelper();
            fsh.DirectoryStyle = DirectoryStyle.YearMonth;

            fsh.ServiceName = "ValePedagio";
            fsh.PartnerName = "SemPararEmpresas";
            fsh.PartnerServiceName = pContext.ToString();

            // All naming properties must be set before SaveXml, since they decide the target
            // folder; the helper is disposed right after the single write.
            fsh.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fsh.Dispose();
        }

        #region AutenticarCliente
        /// <summary>
        /// Gets and caches the authentication token for this instance. The result object carries
        /// the key values passed in; it reports Erro without calling the service when credentials
        /// are missing, reports Enviado without calling the service when a token is already held,
        /// and otherwise calls the service, saves the XML to disk and stores the returned token and
        /// transaction number.
        /// </summary>
        public RetornoValePedagio AutenticarCliente(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, int pAdministradoraPef)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            // ID, password and user must all be non-empty; if any is missing the token is reset to
            // an empty string so later calls come back here instead of sending a stale token.
            if (string.IsNullOrEmpty(this.Configuracao.Login.ID) || string.IsNullOrEmpty(this.Configuracao.Login.Senha) || string.IsNullOrEmpty(this.Configuracao.Login.Usuario))
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = "ID do Cliente, Usuário e senha não definidos."; ;
                this.tokenAutenticacao = "";
                return retornoWSDrateVio;
            }

            // Once a token is held, every later operation on this instance reuses it; this early
            // return is what makes authentication happen only once per instance.
            if (!string.IsNullOrEmpty(this.tokenAutenticacao))
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
                retornoWSDrateVio.MensagemCompleta = "Token já está foi gerado.";
                return retornoWSDrateVio;
            }

            // The request carries only the three credentials; Login.ID must be numeric text
            // because it is converted to int.
            AutenticarClienteRequest envio = GerarXMLAutenticarCliente();

           AutenticarClienteResponse retorno = null;
            using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
            {
                // Each operation in this class sets up its client the same way: a new client per
                // call, the configured proxy and the URL from the configuration, and the using
                // block disposes it after the single call.
                ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                ws.Url = this.Configuracao.UrlWebService;

                // ServicePointManager.SecurityProtocol is a process-wide setting, so assigning TLS
                // 1.2 here also applies to any other connection the process opens afterwards.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                retorno = ws.AutenticarCliente(envio);
            }

            // The processing method always adds exactly one message, so the FirstOrDefault below
            // reads that message and its type decides the outcome.
            RetornoWSAdministradora retornoWS = ProcessarRetornoAutenticarCliente(envio, retorno);

            // Authentication is written to disk only; unlike the other operations it is not
            // recorded through ValePedagio_Arquivo.Gravar.
            this.SaveXml("AutenticarCliente", pSequencia.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

            if (retornoWS.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Informacao)
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
            else
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;

            // Each description is appended to the result text with no separator; with a single
            // message this is just that message's description.
            retornoWS.Mensagens.ForEach(x =>
            {
                retornoWSDrateVio.MensagemCompleta += x.Descricao;
            });

            // The token is stored even when the response reported an error; if the response had no
            // identification block the token stays null, so the next operation calls the service
            // again.
            this.tokenAutenticacao = retornoWS.TokenAutenticacao;
            this.numeroTransacao = retornoWS.NumeroTransacao;

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the authentication request from the configured credentials; Convert.ToInt32
        /// throws if Login.ID is not a valid integer.
        /// </summary>
        private AutenticarClienteRequest GerarXMLAutenticarCliente()
        {
            AutenticarClienteRequest envio = new AutenticarClienteRequest
            {
                IdClienteRodocred = Convert.ToInt32(this.Configuracao.Login.ID),
                LoginIntegracao = this.Configuracao.Login.Usuario,
                ChaveAutenticacao = this.Configuracao.Login.Senha
            };

            return envio;
        }

        /// <summary>
        /// Turns the authentication response into one message plus the serialized request and
        /// response, and copies the token, transaction number and service version when the response
        /// includes an identification block.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAutenticarCliente(AutenticarClienteRequest pEnvio, AutenticarClienteResponse pRetorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            // The exception code and text are copied only when the response carries an exception;
            // otherwise the description stays unset and adds nothing to the caller's message.
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            // A StatusRetorno of 0 marks the message as Informacao; any other value, such as 1 or
            // -1, marks it as Erro.
            if (pRetorno.RetornoMensagem.StatusRetorno == 0)
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;

            retornoWS.Mensagens.Add(msgRetorno);

            // The web service URL is written as an extra note into both serialized files, so a
            // saved exchange shows which endpoint it went to.
            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            // Without an identification block the result's token stays unset, which
            // AutenticarCliente then stores into the instance field.
            if (pRetorno.RetornoMensagem.IdentificacaoIntegracao != null)
            {
                retornoWS.TokenAutenticacao = pRetorno.RetornoMensagem.IdentificacaoIntegracao.TokenAutenticacao;
                retornoWS.NumeroTransacao = pRetorno.RetornoMensagem.IdentificacaoIntegracao.NumeroTransacao;
                retornoWS.VersaoServico = pRetorno.RetornoMensagem.IdentificacaoIntegracao.VersaoServico;
            }
            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            // TagRetorno is cleared because this processing does not use it; every processing
            // method in this class does the same.
            retornoWS.TagRetorno = null;

            return retornoWS;
        }
        #endregion

        #region CancelarViagem
        /// <summary>
        /// Cancels a trip at the service and marks the voucher cancelled internally. It reads the
        /// voucher, sends the trip number stored by an earlier purchase, records the exchange,
        /// turns any service error into an exception and, only on success, writes the cancelled
        /// status. Unlike the other operations it does not call AutenticarCliente, so the request
        /// header carries whatever token this instance already holds.
        /// </summary>
        public RetornoValePedagio CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, string pMotivoCancelamento)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                // When the voucher selection reports Erro, its message becomes an exception that
                // the catch below converts into an Erro result.
                ValePedagioSelectRetorno valePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                if (valePedagioSelect.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelect.Mensagem));

                // The trip number sent is IdViagemAdministradora, the id that ComprarPedagio
                // stores after a purchase.
                CancelarViagemRequest envio = GerarXMLCancelarViagem(valePedagioSelect, pMotivoCancelamento);

                CancelarViagemResponse retorno = null;
                using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
                {
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    retorno = ws.CancelarViagem(envio);
                }

                // Converts the response into one message and the serialized files used for
                // recording.
                RetornoWSAdministradora retornoWS = ProcessarRetornoCancelarViagem(envio, retorno);

                // The status argument is 0 when there are no messages or none of type Erro, and 99
                // otherwise; the record is keyed by the instance's Sequencia field rather than by
                // the pSequencia argument.
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, valePedagioSelect.Grupo.Value, valePedagioSelect.Empresa.Value, valePedagioSelect.Filial.Value, valePedagioSelect.Unidade.Value, valePedagioSelect.DiferenciadorSequencia.Value, valePedagioSelect.Sequencia.Value, retornoWS.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.CancelarViagem, this.Sequencia.ToString(), retornoWS.Mensagens == null || retornoWS.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                this.SaveXml("CancelarViagem", valePedagioSelect.Sequencia.Value.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

                // Throws when the service reported an error. It runs after Gravar and SaveXml so a
                // failed exchange is still recorded, and before the update so a rejected
                // cancellation never marks the voucher as cancelled.
                ProcessaMensagensAdministradora(retornoWS);

                //Update interno
                Types.ValePedagio valePedagio = new Types.ValePedagio()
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

                // The update sets the internal status to Cancelado, stamps the cancellation with
                // the local machine time and clears the administrator status.
                BLL.ValePedagio.Update(conexao, valePedagio);

                #region Retorno Dratevio
                // Reached only when no earlier step threw, so Enviado here means the service
                // accepted the cancellation and the internal record was updated.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
                retornoWSDrateVio.MensagemCompleta = "Cancelado com sucesso";

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from selection, the service call, error messages or the update
                // ends here; the result carries Erro and the exception text and nothing is
                // rethrown.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the cancellation request with header version "1.00". Setting a ...Specified flag
        /// to false tells XmlSerializer to leave that element out, so no responsible-client id is
        /// sent.
        /// </summary>
        private CancelarViagemRequest GerarXMLCancelarViagem(ValePedagioSelectRetorno pValePedagioSelect, string pMotivoCancelamento)
        {
            CancelarViagemRequest envio = new CancelarViagemRequest
            {
                IdentificacaoIntegracao = IdentificacaoIntegracao("1.00"),
                IdClienteResponsavelSpecified = false,
                NumeroViagem = pValePedagioSelect.IdViagemAdministradora,
                MotivoCancelamento = pMotivoCancelamento
            };

            return envio;
        }

        /// <summary>
        /// Converts the cancellation response into one message and the serialized files. It works
        /// like the authentication processing but has no identification data to copy.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarViagem(CancelarViagemRequest pEnvio, CancelarViagemResponse pRetorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0)
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;

            retornoWS.Mensagens.Add(msgRetorno);

            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }
        #endregion

        #region construtores
        /// <summary>
        /// Builds an instance for one voucher record. It stores the full key, loads the
        /// configuration for that key, replaces the URL with the contract-freight lookup for the
        /// configured environment and the ProcessarTransmitir operation, then picks the head-office
        /// tax code.
        /// </summary>
        public SemPararEmpresas(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.DiferenciadorSequencia = pDiferenciadorSequencia;
            this.Sequencia = pSequencia;

            // The URL loaded with the configuration is overwritten on the next line, so the
            // contract-freight lookup decides the endpoint.
            this.Configuracao = BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            this.Configuracao.UrlWebService = BLL.PEF.ContratoFrete.PegaUrlWebService(pConexao, Types.PEF.Enums.Adiministradora.SemParar, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.ProcessarTransmitir);

            BLL.Filial blFilial = new BLL.Filial(this.conexao);
            // The head office is looked up by group and company only, whichever branch was passed
            // in.
            DrateVio.Virtual.Types.Filial filial = blFilial.SelectMatriz(this.conexao, this.Grupo, this.Empresa);

            if (filial.HasRow)
            {
                // For example, in homologation with a filled CnpjHomologacaoEfrete that code is
                // used; in homologation with an empty one, or in any other environment,
                // filial.Cnpj is used. When no head office is found the field stays null.
                if (Configuracao.AmbienteEmissao == Types.Enums.Ambiente.Homologacao && !string.IsNullOrEmpty(filial.CnpjHomologacaoEfrete))
                    this.CnpjCpfCodigoFilialMatriz = filial.CnpjHomologacaoEfrete;
                else
                    this.CnpjCpfCodigoFilialMatriz = filial.Cnpj;
            }

        }

        /// <summary>
        /// Builds an instance without a voucher sequence, used by operations such as
        /// ConsultarLocalidades that work at group and company level. The configuration is loaded
        /// with the administrator code in the sixth argument, and the instance stores zero for
        /// unit, differentiator and sequence even though pUnidade is passed to the configuration
        /// load.
        /// </summary>
        public SemPararEmpresas(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = 0;
            this.DiferenciadorSequencia = 0;
            this.Sequencia = 0;

            this.Configuracao = BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, (int)Types.PEF.Enums.Adiministradora.SemParar);
            // As in the other constructor, the endpoint comes from the contract-freight lookup for
            // the configured environment.
            this.Configuracao.UrlWebService = BLL.PEF.ContratoFrete.PegaUrlWebService(pConexao, Types.PEF.Enums.Adiministradora.SemParar, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.ProcessarTransmitir);

            BLL.Filial blFilial = new BLL.Filial(this.conexao);
            DrateVio.Virtual.Types.Filial filial = blFilial.SelectMatriz(this.conexao, this.Grupo, this.Empresa);

            // Same head-office choice as the other constructor: the homologation code only in
            // homologation when it is filled, otherwise Cnpj.
            if (filial.HasRow)
            {
                if (Configuracao.AmbienteEmissao == Types.Enums.Ambiente.Homologacao && !string.IsNullOrEmpty(filial.CnpjHomologacaoEfrete))
                    this.CnpjCpfCodigoFilialMatriz = filial.CnpjHomologacaoEfrete;
                else
                    this.CnpjCpfCodigoFilialMatriz = filial.Cnpj;
            }
        }
        #endregion

        #region ComprarPedagio
        /// <summary>
        /// Buys the toll voucher for one trip. It reads the voucher, checks that routing is allowed
        /// and a trajectory is set, authenticates, registers the route if needed, registers owners,
        /// vehicles and driver on a best-effort basis, sends the purchase, records the exchange and
        /// stores the trip id, protocol, server time, Emitido status and value. Any failure ends as
        /// an Erro result with situation code 1, except authentication and route failures, which
        /// return those operations' own results.
        /// </summary>
        public RetornoValePedagio ComprarPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                ValePedagioSelectRetorno valePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                // A selection error is thrown and reported by the outer catch.
                if (valePedagioSelect.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelect.Mensagem));

                // A Roteirizar value of 2 aborts the purchase with the message shown.
                if (valePedagioSelect.Roteirizar == 2)
                    throw new Exception("Processo Abortado! Roteirização defina como não.");

                // A trajectory is required because route registration and the route code sent in
                // the purchase depend on it.
                if (!valePedagioSelect.Trajeto.HasValue)
                    throw new Exception("Processo Abortado! Trajeto não definido.");

                // An authentication error is returned as is, so the caller gets the authentication
                // message and not a purchase message.
                RetornoValePedagio retornoAtenticar = AutenticarCliente(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, valePedagioSelect.AdministradoraPef.Value);
                
                if (retornoAtenticar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    return retornoAtenticar;

                // The route is registered when the voucher has no external route code yet, or when
                // AtualizarCadastroTrajeto asks for the route to be refreshed; a refresh first
                // removes the old code at the service.
                if (string.IsNullOrEmpty(valePedagioSelect.CodigoExternoTrajeto) || valePedagioSelect.AtualizarCadastroTrajeto)
                {
                    if (!string.IsNullOrEmpty(valePedagioSelect.CodigoExternoTrajeto))
                    {
                        // A failed removal is only logged, so the purchase continues and a new
                        // route is still added.
                        RetornoValePedagio retornoMRremover = this.ManterRota(this.Grupo, this.Empresa, valePedagioSelect.Trajeto.Value, valePedagioSelect, true);
                        if (retornoMRremover.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterRota: {0}, Retorno: {1}", valePedagioSelect.Trajeto.ToString(), retornoMRremover.MensagemCompleta), TipoMensagemLog.Informacao);
                    }

                    // A failed addition aborts the purchase, because the request needs a valid
                    // route code; its result is returned to the caller.
                    RetornoValePedagio retornoMRadicionar = this.ManterRota(this.Grupo, this.Empresa, valePedagioSelect.Trajeto.Value, valePedagioSelect, false);
                    if (retornoMRadicionar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        conexao.WriteLineLog(string.Format("ManterRota: {0}, Retorno: {1}", valePedagioSelect.Trajeto.ToString(), retornoMRadicionar.MensagemCompleta), TipoMensagemLog.Informacao);
                        return retornoMRadicionar;
                    }

                    // The new route code is written into the in-memory record so
                    // GerarXMLComprarPedagio sends it as CodigoRota.
                    valePedagioSelect.CodigoExternoTrajeto = retornoMRadicionar.RotaID;
                }

                // Owner, vehicle and driver registrations are best-effort: an Erro result is only
                // logged, and an exception ends only its own block, so the purchase is still
                // attempted.
                try
                {
                    // The tractor owner is registered whenever its code is present.
                    if (!string.IsNullOrEmpty(valePedagioSelect.CnpjCpfCodigoProprietarioVeiculo))
                    {
                        RetornoValePedagio retornoMT = this.ManterTransportador(valePedagioSelect.CnpjCpfCodigoProprietarioVeiculo, valePedagioSelect);
                        if (retornoMT.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterTransportador: {0}, Retorno: {1}", valePedagioSelect.CnpjCpfCodigoProprietarioVeiculo, retornoMT.MensagemCompleta), TipoMensagemLog.Informacao);
                    }

                    // A trailer owner is skipped only when equal to the tractor owner. For
                    // example, with tractor owner X and both trailers owned by Y, Y is sent twice,
                    // once for each trailer.
                    if (!string.IsNullOrEmpty(valePedagioSelect.CnpjCpfCodigoProprietarioCarreta1) && valePedagioSelect.CnpjCpfCodigoProprietarioCarreta1 != valePedagioSelect.CnpjCpfCodigoProprietarioVeiculo)
                    {
                        RetornoValePedagio retornoMT = this.ManterTransportador(valePedagioSelect.CnpjCpfCodigoProprietarioCarreta1, valePedagioSelect);
                        if (retornoMT.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterTransportador: {0}, Retorno: {1}", valePedagioSelect.CnpjCpfCodigoProprietarioCarreta1, retornoMT.MensagemCompleta), TipoMensagemLog.Informacao);
                    }

                    if (!string.IsNullOrEmpty(valePedagioSelect.CnpjCpfCodigoProprietarioCarreta2) && valePedagioSelect.CnpjCpfCodigoProprietarioCarreta2 != valePedagioSelect.CnpjCpfCodigoProprietarioVeiculo)
                    {
                        RetornoValePedagio retornoMT = this.ManterTransportador(valePedagioSelect.CnpjCpfCodigoProprietarioCarreta2, valePedagioSelect);
                        if (retornoMT.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterTransportador: {0}, Retorno: {1}", valePedagioSelect.CnpjCpfCodigoProprietarioCarreta2, retornoMT.MensagemCompleta), TipoMensagemLog.Informacao);
                    }

                    if (!string.IsNullOrEmpty(valePedagioSelect.CnpjCpfCodigoProprietarioCarreta3) && valePedagioSelect.CnpjCpfCodigoProprietarioCarreta3 != valePedagioSelect.CnpjCpfCodigoProprietarioVeiculo)
                    {
                        RetornoValePedagio retornoMT = this.ManterTransportador(valePedagioSelect.CnpjCpfCodigoProprietarioCarreta3, valePedagioSelect);
                        if (retornoMT.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterTransportador: {0}, Retorno: {1}", valePedagioSelect.CnpjCpfCodigoProprietarioCarreta3, retornoMT.MensagemCompleta), TipoMensagemLog.Informacao);
                    }
                }
                catch (Exception ex)
                {
                    // An exception here skips the owners not yet processed in this block, but
                    // vehicles, driver and the purchase still run.
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
                }

                try
                {
                    // Each plate that is present (tractor and up to three trailers) is registered
                    // in turn, and each failure is logged on its own.
                    if (!string.IsNullOrEmpty(valePedagioSelect.Veiculo))
                    {
                        RetornoValePedagio retornoMV = this.ManterVeiculo(valePedagioSelect.Veiculo, valePedagioSelect);
                        if (retornoMV.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterVeiculo: {0}, Retorno: {1}", valePedagioSelect.Veiculo, retornoMV.MensagemCompleta), TipoMensagemLog.Informacao);
                    }

                    if (!string.IsNullOrEmpty(valePedagioSelect.Carreta1))
                    {
                        RetornoValePedagio retornoMV = this.ManterVeiculo(valePedagioSelect.Carreta1, valePedagioSelect);
                        if (retornoMV.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterVeiculo: {0}, Retorno: {1}", valePedagioSelect.Carreta1, retornoMV.MensagemCompleta), TipoMensagemLog.Informacao);
                    }

                    if (!string.IsNullOrEmpty(valePedagioSelect.Carreta2))
                    {
                        RetornoValePedagio retornoMV = this.ManterVeiculo(valePedagioSelect.Carreta2, valePedagioSelect);
                        if (retornoMV.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterVeiculo: {0}, Retorno: {1}", valePedagioSelect.Carreta2, retornoMV.MensagemCompleta), TipoMensagemLog.Informacao);
                    }

                    if (!string.IsNullOrEmpty(valePedagioSelect.Carreta3))
                    {
                        RetornoValePedagio retornoMV = this.ManterVeiculo(valePedagioSelect.Carreta3, valePedagioSelect);
                        if (retornoMV.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                            conexao.WriteLineLog(string.Format("ManterVeiculo: {0}, Retorno: {1}", valePedagioSelect.Carreta3, retornoMV.MensagemCompleta), TipoMensagemLog.Informacao);
                    }
                }
                catch (Exception ex)
                {
                    // As with owners, an exception skips only the remaining plates in this block.
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
                }

                try
                {
                    // The driver registration is attempted even when no driver code is set; an
                    // empty code makes the registration request carry no driver.
                    RetornoValePedagio retornoMM = this.ManterMotorista(valePedagioSelect.Motorista, valePedagioSelect);
                    if (retornoMM.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        conexao.WriteLineLog(string.Format("GravarMotorista: {0}, Retorno: {1}", valePedagioSelect.Motorista, retornoMM.MensagemCompleta), TipoMensagemLog.Informacao);
                }
                catch (Exception ex)
                {
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
                }

                // The request is built from the in-memory record, including any route code set
                // above.
                ComprarPedagioRequest envio = GerarXMLComprarPedagio(valePedagioSelect);

                RetornoWSAdministradora retornoWS = null;
                using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
                {
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;
                    // The timeout is raised to 300000 for the purchase call only; the other
                    // operations keep the client's default timeout.
                    ws.Timeout = 300000;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ComprarPedagioResponse retorno = ws.ComprarPedagio(envio);
                    // Processing runs inside the using block, but it only reads the already
                    // received response.
                    retornoWS = ProcessarRetornoComprarPedagio(envio, retorno);
                }

                // The purchase exchange is recorded with a null key, unlike the other operations,
                // which pass a sequence, plate, code or trajectory.
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoWS.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ProcessarTransmitir, null, retornoWS.Mensagens == null || retornoWS.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                this.SaveXml("ComprarPedagio", pSequencia.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

                // A service error throws here, after the exchange was recorded but before any
                // internal update.
                ProcessaMensagensAdministradora(retornoWS);

                //Update interno
                RetornoValePedagioProcessarTransmitir retorno1 = BLL.ValePedagio.ValePedagioProcessarTransmitir
                (
                    conexao,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia,
                    Types.IntegracaoValePedagio.Enums.TipoProcessamento.ProcessarTransmitir,
                    retornoWS.IdViagemAdministradora,
                    BLL.Generico.DataHoraServidor(conexao),
                    retornoWS.NumeroProtocolo,
                    (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.Emitido,
                    null,
                    Convert.ToDecimal(retornoWS.PedagioValor, new CultureInfo("pt-BR")),
                    null,
                    null
                );

                // At this point the service has accepted the purchase and the exchange is
                // recorded; a failed internal update is logged and thrown, so the caller sees Erro
                // even though the service-side purchase exists.
                if (retorno1.erro)
                {
                    string msg = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retorno1.mensagem);
                    LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Informacao);
                    throw new Exception(msg);
                }

                // The value returned to the caller is the pt-BR formatted string from processing,
                // for example "12,5".
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
                retornoWSDrateVio.IdViagemAdministradora = retornoWS.IdViagemAdministradora;
                retornoWSDrateVio.ValorPedagio = retornoWS.PedagioValor;
            }
            catch (Exception ex)
            {
                // Situation code 1 marks a failure caught inside this method; results returned
                // early from authentication or route registration do not pass through here.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Collects the descriptions of all Erro messages and throws them as one exception;
        /// Informacao messages are ignored, and when there is no error the method returns normally.
        /// Each description is followed by an explicit "\r\n" plus AppendLine's own line break, so
        /// two errors "A" and "B" appear as "A", blank line, "B", blank line.
        /// </summary>
        private void ProcessaMensagensAdministradora(RetornoWSAdministradora pRetornoWS)
        {
            StringBuilder mensagemErro = new StringBuilder();

            foreach (MensagemRetorno item in pRetornoWS.Mensagens)
            {
                if (item.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    mensagemErro.AppendLine(string.Format("{0}\r\n", item.Descricao));
                }
            }

            if (mensagemErro.Length > 0)
            {
                throw new Exception(mensagemErro.ToString());
            }
        }

        /// <summary>
        /// Builds the purchase request with header version "1.01", operation COM and receipts
        /// requested both on the request and on the voucher part. Each nested element comes from
        /// its own helper, and the list helpers are turned into arrays for serialization.
        /// </summary>
        private ComprarPedagioRequest GerarXMLComprarPedagio(ValePedagioSelectRetorno pValePedagioSelect)
        {
            ComprarPedagioRequest comprarPedagio = new ComprarPedagioRequest
            {
                IdentificacaoIntegracao = IdentificacaoIntegracao("1.01"),
                IdClienteResponsavelSpecified = false,
                OperacaoPedagio = TipoOperacaoPedagioType.COM,

                Transportador = ComprarPedagioRequestTransportador(pValePedagioSelect),
                DadosViagemPedagio = DadosViagemPedagio(pValePedagioSelect),
                RotaViagem = ComprarPedagioRequestRotaViagem(pValePedagioSelect),
                VeiculosViagem = ComprarPedagioRequestVeiculosViagem(pValePedagioSelect).ToArray(),
                MotoristaViagem = MotoristaViagem(pValePedagioSelect).ToArray(),
                ValePedagioViagem = ValePedagioViagem(pValePedagioSelect),
                GerarComprovante = GerarComprovanteType.S,
                GerarComprovanteSpecified = true
            };

            return comprarPedagio;
        }

        /// <summary>
        /// Builds the header used by every request except authentication. It takes the current
        /// token and transaction number from the instance fields, so AutenticarCliente must have
        /// run first on this instance or the header goes out without a token. Each operation passes
        /// its own service version, from "1.00" to "1.03".
        /// </summary>
        private IdentificacaoIntegracaoType IdentificacaoIntegracao(string cVersaoServico)
        {
            IdentificacaoIntegracaoType identificacaoIntegracao = new IdentificacaoIntegracaoType
            {
                IdClienteRodocred = Convert.ToInt32(this.Configuracao.Login.ID),
                TokenAutenticacao = tokenAutenticacao,
                NumeroTransacao = numeroTransacao,
                VersaoServico = cVersaoServico
            };
            return identificacaoIntegracao;
        }

        /// <summary>
        /// The embarkation time is the local machine's current time, not the server time used for
        /// the internal update. The delivery forecast is omitted, and the cost centre and notes are
        /// sent empty.
        /// </summary>
        private DadosViagemPedagioType DadosViagemPedagio(ValePedagioSelectRetorno pValePedagioSelect)
        {
            DadosViagemPedagioType dadosViagemPedagioType = new DadosViagemPedagioType
            {
                Embarque = DateTime.Now,
                EmbarqueSpecified = true,
                PrevisaoEntregaSpecified = false,
                DocumentoRef = pValePedagioSelect.NumeroDocumentoViagem,
                CentrodeCusto = null,
                Observacao = null,
            };

            return dadosViagemPedagioType;
        }

        /// <summary>
        /// The transporter is always the tractor owner; its name and RNTRC are filled only when
        /// that code has a registration row, otherwise only the code is sent.
        /// </summary>
        private ComprarPedagioRequestTransportador ComprarPedagioRequestTransportador(ValePedagioSelectRetorno pValePedagioSelect)
        {
            ComprarPedagioRequestTransportador transportador = new ComprarPedagioRequestTransportador();

            transportador.CNPJCPFTransportador = pValePedagioSelect.CnpjCpfCodigoProprietarioVeiculo;

            BLL.Cadastro blCad = new BLL.Cadastro(this.conexao);
            DrateVio.Virtual.Types.Cadastro cad = blCad.Select(pValePedagioSelect.CnpjCpfCodigoProprietarioVeiculo);
            if (cad.HasRow)
            {
                transportador.NomeTransportador = cad.RazaoSocial;
                transportador.RNTRC = cad.NumeroRntrc;
            }

            return transportador;
        }

        /// <summary>
        /// The route code is sent as a one-element array when known and must be numeric text for
        /// Convert.ToInt32. The origin and destination list is attached only when at least one IBGE
        /// code exists.
        /// </summary>
        private ComprarPedagioRequestRotaViagem ComprarPedagioRequestRotaViagem(ValePedagioSelectRetorno pValePedagioSelect)
        {
            ComprarPedagioRequestRotaViagem rotaViagem = new ComprarPedagioRequestRotaViagem();

            if (!string.IsNullOrEmpty(pValePedagioSelect.CodigoExternoTrajeto))
            {
                rotaViagem.CodigoRota = new int[1];
                rotaViagem.CodigoRota[0] = Convert.ToInt32(pValePedagioSelect.CodigoExternoTrajeto);
            }

            List<ComprarPedagioRequestRotaViagemOrigemDestinoRota> cpeOrigemDestinoRota = ComprarPedagioRequestRotaViagemOrigemDestinoRota(pValePedagioSelect);
            if (cpeOrigemDestinoRota != null)
                rotaViagem.OrigemDestinoRota = cpeOrigemDestinoRota.ToArray();

            rotaViagem.OrigemDestinoRotaLocalidade = ComprarPedagioRequestRotaViagemOrigemDestinoRotaLocalidade(pValePedagioSelect);
            rotaViagem.OrigemDestinoRotaLatLon = ComprarPedagioRequestRotaViagemOrigemDestinoRotaLatLon(pValePedagioSelect);

            return rotaViagem;
        }

        /// <summary>
        /// Returns null when both IBGE codes are missing, so the caller leaves the element out;
        /// otherwise it returns one entry holding whichever of origin and destination is known.
        /// </summary>
        private List<ComprarPedagioRequestRotaViagemOrigemDestinoRota> ComprarPedagioRequestRotaViagemOrigemDestinoRota(ValePedagioSelectRetorno pValePedagioSelect)
        {
            List<ComprarPedagioRequestRotaViagemOrigemDestinoRota> rotaOrigemDestinoRota = null;
            if (pValePedagioSelect.CodigoIbgeOrigem != null || pValePedagioSelect.CodigoIbgeDestino != null)
            {
                rotaOrigemDestinoRota = new List<ComprarPedagioRequestRotaViagemOrigemDestinoRota>();

                ComprarPedagioRequestRotaViagemOrigemDestinoRota orgem = new ComprarPedagioRequestRotaViagemOrigemDestinoRota();
                if (pValePedagioSelect.CodigoIbgeOrigem != null)
                    orgem.CodigoIBGEOrigem = pValePedagioSelect.CodigoIbgeOrigem.Value.ToString();

                if (pValePedagioSelect.CodigoIbgeDestino != null)
                    orgem.CodigoIBGEDestino = pValePedagioSelect.CodigoIbgeDestino.Value.ToString();

                rotaOrigemDestinoRota.Add(orgem);
            }

            return rotaOrigemDestinoRota;
        }

        private ComprarPedagioRequestRotaViagemOrigemDestinoRotaLocalidade ComprarPedagioRequestRotaViagemOrigemDestinoRotaLocalidade(ValePedagioSelectRetorno pValePedagioSelect)
        {
            ComprarPedagioRequestRotaViagemOrigemDestinoRotaLocalidade rotaLocalidade = null;
            return rotaLocalidade;
        }

        private ComprarPedagioRequestRotaViagemOrigemDestinoRotaLatLon ComprarPedagioRequestRotaViagemOrigemDestinoRotaLatLon(ValePedagioSelectRetorno pValePedagioSelect)
        {
            ComprarPedagioRequestRotaViagemOrigemDestinoRotaLatLon origemDestinoRotaLatLon = null;
            return origemDestinoRotaLatLon;
        }

        /// <summary>
        /// Builds the vehicle list: the tractor always first, then one entry per trailer plate that
        /// is present. Tractor plus Carreta1 only gives two entries, and all three trailers give
        /// four.
        /// </summary>
        private List<ComprarPedagioRequestVeiculosViagem> ComprarPedagioRequestVeiculosViagem(ValePedagioSelectRetorno pValePedagioSelect)
        {
            List<ComprarPedagioRequestVeiculosViagem> veiculosViagems = new List<ComprarPedagioRequestVeiculosViagem>();

            ComprarPedagioRequestVeiculosViagem veiculo = new ComprarPedagioRequestVeiculosViagem();

            BLL.Veiculo bllv = new BLL.Veiculo(this.conexao);
            // The vehicle and its type are looked up by plate; the type code from the vehicle
            // record selects the TipoVeiculo row passed to DefinirTipoVeiculoSemPararEmpresas.
            DrateVio.Virtual.Types.Veiculo splv = bllv.Select(pValePedagioSelect.Veiculo);

            BLL.TipoVeiculo bllTpVeic = new BLL.TipoVeiculo(conexao);
            DrateVio.Virtual.Types.TipoVeiculo TpVeic = bllTpVeic.Select(splv.TipoVeiculo);

            veiculo.PlacaVeiculo = pValePedagioSelect.Veiculo;
            // The tractor entry uses the tractor owner's code, and its RNTRC only when that owner
            // has a registration row.
            veiculo.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(splv, TpVeic);
            veiculo.CNPJCPF = pValePedagioSelect.CnpjCpfCodigoProprietarioVeiculo;
            BLL.Cadastro blCad = new BLL.Cadastro(this.conexao);
            DrateVio.Virtual.Types.Cadastro cad = blCad.Select(pValePedagioSelect.CnpjCpfCodigoProprietarioVeiculo);
            if (cad.HasRow)
            {
                veiculo.RNTRC = cad.NumeroRntrc;
            }

            // The axle count is sent only when known, as text; for example 3 becomes "3".
            if (pValePedagioSelect.QtdTotalEixosVeiculo != null)
                veiculo.QtdeEixos = pValePedagioSelect.QtdTotalEixosVeiculo.Value.ToString();

            // Dual-wheel vehicles are sent as D and all others as S; the same rule is used in
            // tariff queries and vehicle registration.
            if (BLL.Veiculo.VeiculoRodadoDuplo(this.conexao, pValePedagioSelect.Veiculo))
                veiculo.TipoRodagem = TipoRodagemType.D;
            else
                veiculo.TipoRodagem = TipoRodagemType.S;

            veiculosViagems.Add(veiculo);

            if (!string.IsNullOrEmpty(pValePedagioSelect.Carreta1))
            {
                ComprarPedagioRequestVeiculosViagem avc = new ComprarPedagioRequestVeiculosViagem();

                splv = bllv.Select(pValePedagioSelect.Carreta1);
                TpVeic = bllTpVeic.Select(splv.TipoVeiculo);
                // Each trailer uses its own owner's registration for CNPJ/CPF and RNTRC, not the
                // tractor owner's.
                cad = blCad.Select(pValePedagioSelect.CnpjCpfCodigoProprietarioCarreta1);

                avc.PlacaVeiculo = pValePedagioSelect.Carreta1;
                avc.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(splv, TpVeic);
                avc.CNPJCPF = pValePedagioSelect.CnpjCpfCodigoProprietarioCarreta1;
                if (cad.HasRow)
                    avc.RNTRC = cad.NumeroRntrc;

                // Each trailer sends its own axle total, and only when that total is known.
                if (pValePedagioSelect.QtdTotalEixosCarreta1 != null)
                {
                    avc.QtdeEixos = pValePedagioSelect.QtdTotalEixosCarreta1.Value.ToString();
                }

                if (BLL.Veiculo.VeiculoRodadoDuplo(this.conexao, pValePedagioSelect.Carreta1))
                    avc.TipoRodagem = TipoRodagemType.D;
                else
                    avc.TipoRodagem = TipoRodagemType.S;

                veiculosViagems.Add(avc);
            }

            if (!string.IsNullOrEmpty(pValePedagioSelect.Carreta2))
            {
                ComprarPedagioRequestVeiculosViagem avc = new ComprarPedagioRequestVeiculosViagem();

                splv = bllv.Select(pValePedagioSelect.Carreta2);
                TpVeic = bllTpVeic.Select(splv.TipoVeiculo);
                cad = blCad.Select(pValePedagioSelect.CnpjCpfCodigoProprietarioCarreta2);

                avc.PlacaVeiculo = pValePedagioSelect.Carreta2;
                avc.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(splv, TpVeic);
                avc.CNPJCPF = pValePedagioSelect.CnpjCpfCodigoProprietarioCarreta2;
                if (cad.HasRow)
                    avc.RNTRC = cad.NumeroRntrc;

                if (pValePedagioSelect.QtdTotalEixosCarreta2 != null)
                {
                    avc.QtdeEixos = pValePedagioSelect.QtdTotalEixosCarreta2.Value.ToString();
                }

                if (BLL.Veiculo.VeiculoRodadoDuplo(this.conexao, pValePedagioSelect.Carreta2))
                    avc.TipoRodagem = TipoRodagemType.D;
                else
                    avc.TipoRodagem = TipoRodagemType.S;

                veiculosViagems.Add(avc);
            }

            if (!string.IsNullOrEmpty(pValePedagioSelect.Carreta3))
            {
                ComprarPedagioRequestVeiculosViagem avc = new ComprarPedagioRequestVeiculosViagem();

                splv = bllv.Select(pValePedagioSelect.Carreta3);
                TpVeic = bllTpVeic.Select(splv.TipoVeiculo);
                cad = blCad.Select(pValePedagioSelect.CnpjCpfCodigoProprietarioCarreta3);

                avc.PlacaVeiculo = pValePedagioSelect.Carreta3;
                avc.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(splv, TpVeic);
                avc.CNPJCPF = pValePedagioSelect.CnpjCpfCodigoProprietarioCarreta3;
                if (cad.HasRow)
                    avc.RNTRC = cad.NumeroRntrc;

                if (pValePedagioSelect.QtdTotalEixosCarreta3 != null)
                {
                    avc.QtdeEixos = pValePedagioSelect.QtdTotalEixosCarreta3.Value.ToString();
                }

                if (BLL.Veiculo.VeiculoRodadoDuplo(this.conexao, pValePedagioSelect.Carreta3))
                    avc.TipoRodagem = TipoRodagemType.D;
                else
                    avc.TipoRodagem = TipoRodagemType.S;

                veiculosViagems.Add(avc);
            }

            return veiculosViagems;
        }

        /// <summary>
        /// Sends a single driver built from the voucher's driver code and name; no registration
        /// lookup is done here.
        /// </summary>
        private List<MotoristaViagemType> MotoristaViagem(ValePedagioSelectRetorno pValePedagioSelect)
        {
            List<MotoristaViagemType> motoristaViagemTypes = new List<MotoristaViagemType>();

            MotoristaViagemType motorista = new MotoristaViagemType();
            motorista.CPFMotorista = pValePedagioSelect.Motorista;
            motorista.NomeMotorista = pValePedagioSelect.RazaoSocialMotorista;
            motoristaViagemTypes.Add(motorista);

            return motoristaViagemTypes;
        }

        /// <summary>
        /// Builds the voucher part of the purchase. The financial operator is fixed to DBT, and
        /// payment form, print modality and print location come from the voucher record.
        /// </summary>
        private ValePedagioViagemType ValePedagioViagem(ValePedagioSelectRetorno pValePedagioSelect)
        {
            ValePedagioViagemType valePedagio = new ValePedagioViagemType();

            valePedagio.OperadoraFinanceiraVP = ValePedagioViagemTypeOperadoraFinanceiraVP.DBT;

            valePedagio.MeioPagamentoValePedagioSpecified = false;
            // FormaPagamento 1 is sent as 3, 2 as 4 and 4 as 1; any other value, such as 3 or 0,
            // leaves the payment means unspecified and out of the XML.
            if (pValePedagioSelect.FormaPagamento == 1)
            {
                valePedagio.MeioPagamentoValePedagio = 3;
                valePedagio.MeioPagamentoValePedagioSpecified = true;
            }
            else if (pValePedagioSelect.FormaPagamento == 2)
            {
                valePedagio.MeioPagamentoValePedagio = 4;
                valePedagio.MeioPagamentoValePedagioSpecified = true;
            }
            else if (pValePedagioSelect.FormaPagamento == 4)
            {
                valePedagio.MeioPagamentoValePedagio = 1;
                valePedagio.MeioPagamentoValePedagioSpecified = true;
            }

            // Print modality 1 maps to LOC, 2 to REM and 3 to RRC; any other value falls back to
            // LOC, so the element is always sent.
            if (pValePedagioSelect.ModalidadeLocalImpressao == 1)
                valePedagio.ModalidadeLocalImpressao = ModalidadeImpressaoType.LOC;
            else if (pValePedagioSelect.ModalidadeLocalImpressao == 2)
                valePedagio.ModalidadeLocalImpressao = ModalidadeImpressaoType.REM;
            else if (pValePedagioSelect.ModalidadeLocalImpressao == 3)
                valePedagio.ModalidadeLocalImpressao = ModalidadeImpressaoType.RRC;
            else
                valePedagio.ModalidadeLocalImpressao = ModalidadeImpressaoType.LOC;
            valePedagio.ModalidadeLocalImpressaoSpecified = true;

            // The print location id is sent only when the voucher has one; otherwise its Specified
            // flag keeps it out of the XML.
            if (pValePedagioSelect.IdLocalImpressao != null)
            {
                valePedagio.IDLocalImpressao = pValePedagioSelect.IdLocalImpressao.Value;
                valePedagio.IDLocalImpressaoSpecified = true;
            }
            else
                valePedagio.IDLocalImpressaoSpecified = false;

            // Value, toll plazas, purchase quantity and waypoint list are not sent; their
            // Specified flags are false or the values are null.
            valePedagio.ValorPedagioSpecified = false;
            valePedagio.Pracas = null;
            valePedagio.PracasTarifaDiferenciada = null;
            valePedagio.QtdeCompraVpSpecified = false;
            valePedagio.ListaPontoPassagem = null;
            valePedagio.GerarComprovante = ValePedagioViagemTypeGerarComprovante.S;
            valePedagio.GerarComprovanteSpecified = true;

            return valePedagio;
        }

        /// <summary>
        /// Converts the purchase response into one message and the serialized files. On success it
        /// also fills the toll value formatted in pt-BR and the protocol number.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoComprarPedagio(ComprarPedagioRequest pEnvio, ComprarPedagioResponse pRetorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0 || !string.IsNullOrEmpty(retornoWS.IdViagemAdministradora))
            {
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;

                retornoWS.IdViagemAdministradora = retornoWS.IdViagemAdministradora;
                // The value is formatted in pt-BR, for example 12.5 becomes "12,5".
                // The caller parses it with the same culture.
                retornoWS.PedagioValor = pRetorno.ValorPedagio.ToString(new CultureInfo("pt-BR"));
                
                // The protocol number is the receipt number of the first voucher order, taken only
                // when the order list exists and is not empty.
                if (pRetorno.ListaPedidosValePedagio != null && pRetorno.ListaPedidosValePedagio.Count() > 0)
                    retornoWS.NumeroProtocolo = pRetorno.ListaPedidosValePedagio.FirstOrDefault().NumeroComprovante;
            }
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;


            // Exactly one message is added, which ProcessaMensagensAdministradora and Gravar then
            // inspect for Erro.
            retornoWS.Mensagens.Add(msgRetorno);

            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }
        #endregion

        #region ConsultarLocalidade
        /// <summary>
        /// Downloads localities state by state and stores the ones not yet known. It uses the
        /// instance's group and company with zero for the other key parts, authenticates once, then
        /// sends one request per state.
        /// </summary>
        public RetornoValePedagio ConsultarLocalidades()
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = this.Grupo;
            retornoWSDrateVio.Empresa = this.Empresa;
            retornoWSDrateVio.Filial = 0;
            retornoWSDrateVio.Unidade = 0;
            retornoWSDrateVio.DiferenciadorSequencia = 0;
            retornoWSDrateVio.Sequencia = 0;

            try
            {
                // Authentication uses zero for branch, unit and sequence, since this operation is
                // not tied to one voucher.
                RetornoValePedagio retornoAtenticar = AutenticarCliente(this.Grupo, this.Empresa, 0, 0, 0, 0, (int)Types.PEF.Enums.Adiministradora.SemParar);
                if (retornoAtenticar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    return retornoAtenticar;

                // One request is sent for each value of the service's state enum, in enum order;
                // the result text accumulates across states, and the loop stops at the first state
                // that returns an error.
                foreach (WS.ValePedagio.SemPararEmpresas.Estado item in Enum.GetValues(typeof(WS.ValePedagio.SemPararEmpresas.Estado)))
                {
                    ConsultarLocalidadesRequest envio = GerarXMLConsultarLocalidades(item.ToString());

                    ConsultarLocalidadesResponse retorno = null;
                    using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
                    {
                        ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                        ws.Url = this.Configuracao.UrlWebService;

                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        retorno = ws.ConsultarLocalidades(envio);
                    }

                    RetornoWSAdministradora retornoWS = ProcessarRetornoConsultarLocalidades(envio, retorno);

                    // The state name distinguishes the saved files, so each state gets its own
                    // sent/received pair on disk.
                    this.SaveXml("ConsultarLocalidades", item.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

                    if (retornoWS.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Informacao)
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
                    else
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;

                    retornoWS.Mensagens.ForEach(x =>
                    {
                        retornoWSDrateVio.MensagemCompleta += x.Descricao;
                    });

                    // On error the loop stops, so later states are not queried and the Erro status
                    // stays on the result.
                    if (retornoWSDrateVio.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from the database inserts done during processing,
                // stops the remaining states and is reported with situation code 1.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// The state name produced by the loop is converted back to the enum with EnumHelper. The
        /// locality name is empty and only cities are requested, so the request asks for every city
        /// of that state.
        /// </summary>
        private ConsultarLocalidadesRequest GerarXMLConsultarLocalidades(string cUF)
        {
            ConsultarLocalidadesRequest consultarLocalidades = new ConsultarLocalidadesRequest();
            consultarLocalidades.IdentificacaoIntegracao = IdentificacaoIntegracao("1.00");
            consultarLocalidades.UF = EnumHelper.EnumValueOf<WS.ValePedagio.SemPararEmpresas.Estado>(cUF);
            consultarLocalidades.Localidade = "";

            consultarLocalidades.TipoLocalidade = new TipoLocalidadeType();
            consultarLocalidades.TipoLocalidade.Cidades = true;

            return consultarLocalidades;
        }

        /// <summary>
        /// Converts one state's locality response into a message and the serialized files. On
        /// success it inserts each returned locality not yet stored for this group, company and
        /// administrator.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarLocalidades(ConsultarLocalidadesRequest pEnvio, ConsultarLocalidadesResponse pRetorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0)
            {
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;

                // Localities are inserted one by one through a single BLL instance that is
                // disposed when the list is done.
                if (pRetorno.ListaLocalidades != null && pRetorno.ListaLocalidades.Count() > 0)
                {
                    using (BLL.AdministradoraPEF_Localidade bllAdmPEFLoc = new BLL.AdministradoraPEF_Localidade(this.conexao))
                    {
                        foreach (LocalidadesType item in pRetorno.ListaLocalidades)
                        {
                            // The lookup key is group, company, administrator code, the state's
                            // XML enum value and the locality name, so running the query again
                            // does not insert duplicates.
                            Types.AdministradoraPEF_Localidade admLocalidade = bllAdmPEFLoc.Select(this.Grupo, this.Empresa, (int)Types.PEF.Enums.Adiministradora.SemParar, item.UF.GetXmlEnumValue(), item.Localidade);
                            if (!admLocalidade.HasRow)
                            {
                                admLocalidade.Grupo = this.Grupo;
                                admLocalidade.Empresa = this.Empresa;
                                admLocalidade.Codigo = (int)Types.PEF.Enums.Adiministradora.SemParar;
                                admLocalidade.CodigoLocalidade = item.CodigoLocalidade.ToString();
                                admLocalidade.Localidade = item.Localidade;
                                admLocalidade.Uf = item.UF.GetXmlEnumValue();

                                int ibge;
                                // CodigoIBGE is set only when the returned text parses as an
                                // integer; a value such as "" or "ABC" leaves it unset.
                                if (Int32.TryParse(item.CodigoIBGELocalidade, out ibge))
                                    admLocalidade.CodigoIBGE = ibge;

                                admLocalidade.Longitude = item.Longitude;
                                admLocalidade.Latitude = item.Latitude;
                                // The insertion time is the local machine's current time.
                                admLocalidade.DtInc = DateTime.Now;

                                bllAdmPEFLoc.Insert(admLocalidade);
                            }
                        }
                    }
                }
            }
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;

            retornoWS.Mensagens.Add(msgRetorno);

            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            retornoWS.TagRetorno = null;

            return retornoWS;

        }
        #endregion

        #region ConsultarTarifas
        /// <summary>
        /// Asks the service for the tariffs of the voucher's route and stores their total
        /// internally. It reads the voucher, authenticates and registers the route like
        /// ComprarPedagio, sends the tariff query, records the exchange and, only on success,
        /// updates the record with the value and routing id.
        /// </summary>
        public RetornoValePedagio ConsultarTarifas(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                ValePedagioSelectRetorno valePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                if (valePedagioSelect.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelect.Mensagem));

                // An authentication error is returned as is, without reaching the catch below.
                RetornoValePedagio retornoAtenticar = AutenticarCliente(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, valePedagioSelect.AdministradoraPef.Value);
                if (retornoAtenticar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    return retornoAtenticar;

                // Route handling matches ComprarPedagio: register when there is no external code
                // or a refresh is requested, remove the old code first, log removal failures and
                // abort on addition failures.
                if (string.IsNullOrEmpty(valePedagioSelect.CodigoExternoTrajeto) || valePedagioSelect.AtualizarCadastroTrajeto)
                {
                    if (!string.IsNullOrEmpty(valePedagioSelect.CodigoExternoTrajeto))
                    {
                        RetornoValePedagio retornoMRremover = this.ManterRota(this.Grupo, this.Empresa, valePedagioSelect.Trajeto.Value, valePedagioSelect, true);
                        if (retornoMRremover.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("ManterRota: {0}, Retorno: {1}", valePedagioSelect.Trajeto.ToString(), retornoMRremover.MensagemCompleta), TipoMensagemLog.Informacao);
                        }
                    }

                    RetornoValePedagio retornoMRadicionar = this.ManterRota(this.Grupo, this.Empresa, valePedagioSelect.Trajeto.Value, valePedagioSelect, false);
                    if (retornoMRadicionar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    {
                        conexao.WriteLineLog(string.Format("ManterRota: {0}, Retorno: {1}", valePedagioSelect.Trajeto.ToString(), retornoMRadicionar.MensagemCompleta), TipoMensagemLog.Informacao);
                        return retornoMRadicionar;
                    }

                    valePedagioSelect.CodigoExternoTrajeto = retornoMRadicionar.RotaID;
                }

                // The tariff request needs the route code set above and the voucher's axle total.
                ConsultarTarifasRequest envio = GerarXMLConsultarTarifas(valePedagioSelect);

                ConsultarTarifasResponse retorno = null;
                using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
                {
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    retorno = ws.ConsultarTarifas(envio);
                }

                RetornoWSAdministradora retornoWS = ProcessarRetornoConsultarTarifas(envio, retorno);

                // Recorded as ConsultarTarifas and keyed by the instance's Sequencia field.
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoWS.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarTarifas, this.Sequencia.ToString(), retornoWS.Mensagens == null || retornoWS.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                this.SaveXml("ConsultarTarifas", pSequencia.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

                // Only a successful response updates the internal record; a failure skips the
                // update and the result keeps the service's message with Erro.
                if (retornoWS.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Informacao)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;

                    //Update interno
                    RetornoValePedagioProcessarTransmitir retorno1 = BLL.ValePedagio.ValePedagioProcessarTransmitir
                    (
                        conexao,
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia,
                        Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarTarifas,
                        null,
                        BLL.Generico.DataHoraServidor(conexao),
                        null,
                        null,
                        null,
                        Convert.ToDecimal(retornoWS.PedagioValor, new CultureInfo("pt-BR")),
                        null,
                        retornoWS.IdRoteirizacaoAdministradora
                    );

                    // A failed update is logged and thrown, so the result becomes Erro with
                    // situation code 1 in the catch.
                    if (retorno1.erro)
                    {
                        string msg = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retorno1.mensagem);
                        LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Informacao);
                        throw new Exception(msg);
                    }
                }
                else
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;

                // Message descriptions are appended in both outcomes, so an error response still
                // tells the caller why.
                retornoWS.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });

                retornoWSDrateVio.IdViagemAdministradora = retornoWS.IdViagemAdministradora;
                // The tariff total is returned in the same pt-BR text form that was parsed for the
                // update.
                retornoWSDrateVio.ValorPedagio = retornoWS.PedagioValor;
            }
            catch (Exception ex)
            {
                // Situation code 1 marks failures caught here, such as selection errors or a
                // failed update.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the tariff query for one route code. QtdTotalEixos must have a value and
        /// CodigoExternoTrajeto must be numeric text, and the wheel type comes from the tractor
        /// plate.
        /// </summary>
        private ConsultarTarifasRequest GerarXMLConsultarTarifas(ValePedagioSelectRetorno pValePedagioSelect)
        {
            ConsultarTarifasRequest envio = new ConsultarTarifasRequest();
            envio.IdentificacaoIntegracao = IdentificacaoIntegracao("1.01");
            envio.IdClienteResponsavelSpecified = false;

            envio.CodigoRota = Convert.ToInt32(pValePedagioSelect.CodigoExternoTrajeto);
            envio.CodigoRotaSpecified = true;
            envio.QtdeEixos = pValePedagioSelect.QtdTotalEixos.Value.ToString();

            if (BLL.Veiculo.VeiculoRodadoDuplo(this.conexao, pValePedagioSelect.Veiculo))
                envio.TipoRodagem = TipoRodagemType.D;
            else
                envio.TipoRodagem = TipoRodagemType.S;

            return envio;
        }

        /// <summary>
        /// Converts the tariff response into one message and the serialized files. On success the
        /// value is the sum of all returned tariffs.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarTarifas(ConsultarTarifasRequest pEnvio, ConsultarTarifasResponse pRetorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0)
            {
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;

                // Tariffs of 3.50 and 7.20 add up to 10.70, stored as "10,70", which the caller
                // parses back with the same culture.
                decimal valorPedagio = 0;
                foreach (ConsultarTarifasResponseListaTarifas item in pRetorno.ListaTarifas)
                    valorPedagio += item.ValorTarifaPedagio;

                retornoWS.PedagioValor = valorPedagio.ToString(new CultureInfo("pt-BR"));
            }
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;


            retornoWS.Mensagens.Add(msgRetorno);

            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }
        #endregion

        #region ManterMotorista
        /// <summary>
        /// Builds the driver registration with header version "1.03" and operation INC. Returns
        /// null when the code has no registration row.
        /// </summary>
        private ManterMotoristaRequest GerarXMLManterMotorista(int pGrupo, int pEmpresa, string pCnpjCpfCodigo)
        {
            ManterMotoristaRequest manterMotorista = new ManterMotoristaRequest();
            manterMotorista.IdentificacaoIntegracao = IdentificacaoIntegracao("1.03");
            manterMotorista.Operacao = TipoOperacaoType.INC;
            manterMotorista.IdClienteResponsavelSpecified = false;

            BLL.Cadastro blCad = new BLL.Cadastro(conexao);
            Types.Cadastro cad = blCad.Select(pCnpjCpfCodigo);
            if (!cad.HasRow)
                return null;

            // Motorista always returns a list with one driver, which becomes the request's driver
            // array.
            List<MotoristaType> motoristas = Motorista(pGrupo, pEmpresa, cad);
            if (motoristas != null)
                manterMotorista.Motorista = motoristas.ToArray();

            return manterMotorista;
        }

        /// <summary>
        /// Builds a one-element driver list from the registration. It fills personal data and an
        /// address, adds the relation from the registration link when present and the licence from
        /// the continued registration when present.
        /// </summary>
        private List<MotoristaType> Motorista(int pGrupo, int pEmpresa, Types.Cadastro pCad)
        {
            List<MotoristaType> motoristas = new List<MotoristaType>();
            MotoristaType motorista = new MotoristaType();

            motorista.CPFMotorista = pCad.Codigo;
            motorista.NomeMotorista = pCad.RazaoSocial;
            motorista.Endereco = Endereco(pCad);

            motorista.Identidade = pCad.Identidade;

            // Sexo 1 is sent as M and every other value, including 0, as F; the element is always
            // sent.
            motorista.Sexo = pCad.Sexo == 1 ? MotoristaTypeSexo.M : MotoristaTypeSexo.F;
            motorista.SexoSpecified = true;

            motorista.NomeMae = pCad.NomeMae;

            // The birth date is sent only when it has a value.
            if (pCad.DtNascimento.HasValue)
            {
                motorista.DataNascimento = pCad.DtNascimento.Value;
                motorista.DataNascimentoSpecified = true;
            }

            //Cad Vinculo
            BLL.Cadastro_Vinculo bllVinc = new BLL.Cadastro_Vinculo(conexao);
            // The link is looked up with type 3; Funcionario 1 maps to EMP, 2 to AUT and 3 to CON,
            // and any other value or a missing link leaves the relation unset.
            Types.Cadastro_Vinculo vinc = bllVinc.Select(pGrupo, pEmpresa, pCad.Codigo, 3);
            if (vinc.HasRow)
            {
                if (vinc.Funcionario == 1)
                    motorista.Relacao = MotoristaTypeRelacao.EMP;
                else if (vinc.Funcionario == 2)
                    motorista.Relacao = MotoristaTypeRelacao.AUT;
                else if (vinc.Funcionario == 3)
                    motorista.Relacao = MotoristaTypeRelacao.CON;
            }

            //Cad Continua
            BLL.Cadastro_Continua bllContunia = new BLL.Cadastro_Continua(conexao);
            // The licence block is added only when a continued registration row exists.
            Types.Cadastro_Continua continua = bllContunia.Select(pCad.Codigo);
            if (continua.HasRow)
            {
                //Categoria da Habilitacao
                motorista.CNHMotorista = CNHMotorista(continua);
            }

            motoristas.Add(motorista);

            return motoristas;
        }

        /// <summary>
        /// Builds the address used for both drivers and transporters from the registration.
        /// </summary>
        private EnderecoType Endereco(Types.Cadastro pCad)
        {
            EnderecoType endereco = new EnderecoType();
            endereco.TipoEnderecoSpecified = true;
            // An 11-character code, the length of a CPF, gives address type R; any other length
            // gives C.
            if (pCad.Codigo.Length == 11)
                endereco.TipoEndereco = EnderecoTypeTipoEndereco.R;
            else
                endereco.TipoEndereco = EnderecoTypeTipoEndereco.C;

            endereco.TipoLogradouroSpecified = true;
            // The street type is Avenida when the address, in upper case, contains "AV." or
            // "AVENIDA", so "Av. Central" becomes Avenida; everything else, including an empty
            // address, becomes Rua.
            if (!string.IsNullOrEmpty(pCad.Endereco) && (pCad.Endereco.ToUpper().Contains("AV.") || pCad.Endereco.ToUpper().Contains("AVENIDA")))
                endereco.TipoLogradouro = EnderecoTypeTipoLogradouro.Avenida;
            else
                endereco.TipoLogradouro = EnderecoTypeTipoLogradouro.Rua;

            // The state is converted from the registration's Uf text to the service enum and
            // always marked as specified.
            endereco.Estado = EnumHelper.EnumValueOf<WS.ValePedagio.SemPararEmpresas.Estado>(pCad.Uf);
            endereco.EstadoSpecified = true;

            endereco.Cidade = pCad.Cidade;
            endereco.Bairro = pCad.Bairro;
            endereco.Logradouro = pCad.Endereco;
            endereco.Complemento = pCad.Complemento;


            // The CEP is converted to an integer and left-padded to eight digits, so 123456
            // becomes "00123456".
            if (pCad.Cep != null)
                endereco.CEP = Convert.ToInt32(pCad.Cep).ToString().PadLeft(8, '0');

            // A missing number is sent as "S/N".
            if (pCad.Numero == null)
                endereco.Numero = "S/N";
            else
                endereco.Numero = pCad.Numero.ToString();

            return endereco;
        }

        /// <summary>
        /// Builds the licence block with the registration number and the highest category found in
        /// the category text.
        /// </summary>
        private CNHType CNHMotorista(Types.Cadastro_Continua pCadCont)
        {
            CNHType cnh = new CNHType();

            cnh.NumeroCNH = pCadCont.NumeroRegistroCarteiraHabilitacao;
            cnh.CNHCategoriaSpecified = false;

            // Categories are tested from E down to A, so "AE" is sent as E and "AB" as B; text
            // with none of these letters leaves the category unspecified.
            if (pCadCont.CategoriaCarteiraHabilitacao.Contains("E"))
            {
                cnh.CNHCategoria = CNHTypeCNHCategoria.E;
                cnh.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("D"))
            {
                cnh.CNHCategoria = CNHTypeCNHCategoria.D;
                cnh.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("C"))
            {
                cnh.CNHCategoria = CNHTypeCNHCategoria.C;
                cnh.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("B"))
            {
                cnh.CNHCategoria = CNHTypeCNHCategoria.B;
                cnh.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("A"))
            {
                cnh.CNHCategoria = CNHTypeCNHCategoria.A;
                cnh.CNHCategoriaSpecified = true;
            }

            return cnh;
        }

        /// <summary>
        /// Registers one driver at the service. It authenticates with the voucher's key, builds the
        /// request for the given code, records the exchange keyed by that code and reports Enviado
        /// or Erro from the single processed message.
        /// </summary>
        public RetornoValePedagio ManterMotorista(string pCnpjCpfCodigo, ValePedagioSelectRetorno pValePedagioSelect)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = (int)pValePedagioSelect.Grupo;
            retornoWSDrateVio.Empresa = (int)pValePedagioSelect.Empresa;
            retornoWSDrateVio.Filial = (int)pValePedagioSelect.Filial;
            retornoWSDrateVio.Unidade = (int)pValePedagioSelect.Unidade;
            retornoWSDrateVio.DiferenciadorSequencia = (int)pValePedagioSelect.DiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = (int)pValePedagioSelect.Sequencia;

            try
            {
                RetornoValePedagio retornoAtenticar = AutenticarCliente(pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, pValePedagioSelect.AdministradoraPef.Value);
                if (retornoAtenticar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    return retornoAtenticar;

                // The request uses the instance's group and company to look up the registration
                // link, not the values from the voucher record.
                ManterMotoristaRequest envio = GerarXMLManterMotorista(this.Grupo, this.Empresa, pCnpjCpfCodigo);

                RetornoWSAdministradora retornoWS = null;
                using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
                {
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    
                    ManterMotoristaResponse retorno = ws.ManterMotorista(envio);
                    retornoWS = ProcessarRetornoManterMotorista(envio, retorno);
                }

                // Recorded as ManterMotorista with the driver's code as key.
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, retornoWS.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ManterMotorista, pCnpjCpfCodigo, retornoWS.Mensagens == null || retornoWS.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                this.SaveXml("ManterMotorista", pValePedagioSelect.Sequencia.Value.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

                if (retornoWS.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Informacao)
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
                else
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;

                retornoWS.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                // Exceptions end here with Erro and situation code 1; ComprarPedagio only logs
                // such a result and goes on.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Converts the driver response into one message. Success needs both a zero overall status
        /// and a driver list, and then the first driver's own status and exception take over.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterMotorista(ManterMotoristaRequest pEnvio, ManterMotoristaResponse pRetorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0 && pRetorno.Motoristas != null)
            {
                ManterMotoristaResponseMotoristas motoristaRetorno = pRetorno.Motoristas.FirstOrDefault();
                // A per-driver exception overwrites the code and text copied from the overall
                // response.
                if (motoristaRetorno.Excecao != null)
                {
                    msgRetorno.CodigoErroAdministradora = motoristaRetorno.Excecao.CodigoExcecao;
                    msgRetorno.Descricao = motoristaRetorno.Excecao.MensagemExcecao;
                }

                // For example, an overall status of 0 with a first driver status of 2 gives Erro.
                if (motoristaRetorno.StatusRetorno == 0)
                    msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;
                else
                    msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;


            retornoWS.Mensagens.Add(msgRetorno);

            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }
        #endregion

        #region ManterRota
        /// <summary>
        /// Builds the route request with header version "1.00": EXC with the current route code
        /// when removing, INC otherwise. Returns null when the trajectory is not found; name and
        /// description both come from the trajectory description.
        /// </summary>
        private ManterRotaRequest GerarXMLManterRota(int pGrupo, int pEmpresa, int pTrajeto, ValePedagioSelectRetorno pValePedagioSelect, bool pBoolExcluirRota)
        {
            ManterRotaRequest envio = new ManterRotaRequest();
            envio.IdentificacaoIntegracao = IdentificacaoIntegracao("1.00");
            envio.IdClienteResponsavelSpecified = false;

            if (pBoolExcluirRota)
            {
                envio.Operacao = TipoOperacaoType.EXC;

                envio.CodigoRota = Convert.ToInt32(pValePedagioSelect.CodigoExternoTrajeto);
                envio.CodigoRotaSpecified = true;
            }
            else
                envio.Operacao = TipoOperacaoType.INC;

            BLL.Trajeto bllTrajeto = new BLL.Trajeto(conexao);
            Types.Trajeto trajeto = bllTrajeto.Select(pGrupo, pEmpresa, pTrajeto);
            if (!trajeto.HasRow)
                return null;

            envio.NomeRota = trajeto.Descricao;
            envio.DescricaoRota = trajeto.Descricao;

            // ResolucaoCidades is 1 when Caminho is empty; otherwise Caminho is parsed as an
            // integer, so "2" sends 2.
            if (string.IsNullOrEmpty(pValePedagioSelect.Caminho))
                envio.ResolucaoCidades = 1;
            else
                envio.ResolucaoCidades = Convert.ToInt32(pValePedagioSelect.Caminho);

            envio.OrigemRota = ManterRotaRequestOrigemRota(trajeto, pValePedagioSelect);
            envio.DestinoRota = ManterRotaRequestDestinoRota(trajeto, pValePedagioSelect);

            // Intermediate points are attached only when at least one exists.
            List<int> PontosIntermediarios = ListaPontosIntermediarios(trajeto, pValePedagioSelect);
            if (PontosIntermediarios != null && PontosIntermediarios.Count() > 0)
                envio.ListaPontosIntermediarios = PontosIntermediarios.ToArray();
            
            return envio;
        }

        /// <summary>
        /// Fills the route origin only when PaisOrigem is "BRA": the IBGE code when known,
        /// otherwise state and city name. For other countries the origin object is sent empty.
        /// </summary>
        private ManterRotaRequestOrigemRota ManterRotaRequestOrigemRota(Types.Trajeto pTrajeto, ValePedagioSelectRetorno pValePedagioSelect)
        {
            ManterRotaRequestOrigemRota origemRota = new ManterRotaRequestOrigemRota();

            if (pValePedagioSelect.PaisOrigem == "BRA")
            {
                if (pValePedagioSelect.CodigoIbgeOrigem.HasValue)
                    origemRota.CodigoIBGEOrigem = pValePedagioSelect.CodigoIbgeOrigem.Value.ToString();
                else
                {
                    origemRota.UFOrigem = EnumHelper.EnumValueOf<WS.ValePedagio.SemPararEmpresas.Estado>(pValePedagioSelect.UfOrigem);
                    origemRota.UFOrigemSpecified = true;

                    origemRota.LocalidadeOrigem = pValePedagioSelect.CidadeOrigem;
                }
            }

            return origemRota;
        }

        /// <summary>
        /// Fills the destination under the same PaisOrigem test: the IBGE code when known,
        /// otherwise state and city name.
        /// </summary>
        private ManterRotaRequestDestinoRota ManterRotaRequestDestinoRota(Types.Trajeto pTrajeto, ValePedagioSelectRetorno pValePedagioSelect)
        {
            ManterRotaRequestDestinoRota destinoRota = new ManterRotaRequestDestinoRota();

            if (pValePedagioSelect.PaisOrigem == "BRA")
            {
                if (pValePedagioSelect.CodigoIbgeDestino.HasValue)
                    destinoRota.CodigoIBGEDestino = pValePedagioSelect.CodigoIbgeDestino.Value.ToString();
                else
                {
                    destinoRota.UFDestino = EnumHelper.EnumValueOf<WS.ValePedagio.SemPararEmpresas.Estado>(pValePedagioSelect.UfDestino);
                    destinoRota.UFDestinoSpecified = true;

                    destinoRota.LocalidadeDestino = pValePedagioSelect.CidadeDestino;
                }
            }

            return destinoRota;
        }

        /// <summary>
        /// Collects the external codes of the voucher's trajectory points in the order the
        /// selection returns them. Points without a code are skipped, and the method returns null
        /// when none has one.
        /// </summary>
        private List<int> ListaPontosIntermediarios(Types.Trajeto pTrajeto, ValePedagioSelectRetorno pValePedagioSelect)
        {
            List<int> pontosIntermediarios = null;

            foreach (ValePedagioSelectTrajetoRetorno item in BLL.ValePedagio.SelectTrajetoValePedagio(conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value))
            {
                // A point flagged with Erro throws, and ManterRota's catch turns that into an Erro
                // result.
                if (item.Erro)
                    throw new Exception(string.Format("{0}", item.Mensagem));

                if (!string.IsNullOrEmpty(item.CodigoExterno))
                {
                    if (pontosIntermediarios == null)
                        pontosIntermediarios = new List<int>();

                    // Each external code must be numeric text for Convert.ToInt32.
                    pontosIntermediarios.Add(Convert.ToInt32(item.CodigoExterno));
                }
            }

            return pontosIntermediarios;
        }

        /// <summary>
        /// Adds the voucher's route at the service or, with pBoolExcluirRota, removes the current
        /// one. It authenticates, builds the request, processes the response, which also updates
        /// the stored trajectory-to-route link, records the exchange and returns the route code in
        /// RotaID.
        /// </summary>
        public RetornoValePedagio ManterRota(int pGrupo, int pEmpresa, int pTrajeto, ValePedagioSelectRetorno pValePedagioSelect, bool pBoolExcluirRota = false)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = (int)pValePedagioSelect.Grupo;
            retornoWSDrateVio.Empresa = (int)pValePedagioSelect.Empresa;
            retornoWSDrateVio.Filial = (int)pValePedagioSelect.Filial;
            retornoWSDrateVio.Unidade = (int)pValePedagioSelect.Unidade;
            retornoWSDrateVio.DiferenciadorSequencia = (int)pValePedagioSelect.DiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = (int)pValePedagioSelect.Sequencia;

            try
            {
                RetornoValePedagio retornoAtenticar = AutenticarCliente(pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, pValePedagioSelect.AdministradoraPef.Value);
                if (retornoAtenticar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    return retornoAtenticar;

                ManterRotaRequest envio = GerarXMLManterRota(pGrupo, pEmpresa, pTrajeto, pValePedagioSelect, pBoolExcluirRota);

                ManterRotaResponse retorno = null;
                using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
                {
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    retorno = ws.ManterRota(envio);
                }

                // Processing also writes the route link table, so database errors there reach the
                // catch below.
                RetornoWSAdministradora retornoWS = ProcessarRetornoManterRota(pTrajeto, envio, retorno, pBoolExcluirRota);

                // Recorded as ExcluirRota or ManterRota depending on the flag, with the trajectory
                // id as key.
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, retornoWS.AdministradoraPEF, pBoolExcluirRota ? Types.IntegracaoValePedagio.Enums.TipoProcessamento.ExcluirRota : Types.IntegracaoValePedagio.Enums.TipoProcessamento.ManterRota, pTrajeto.ToString(), retornoWS.Mensagens == null || retornoWS.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                // The folder on disk is also chosen by the flag, so removals and additions are
                // saved separately.
                this.SaveXml(pBoolExcluirRota ? "ExcluirRota" : "ManterRota", pValePedagioSelect.Sequencia.Value.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

                if (retornoWS.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Informacao)
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
                else
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;

                retornoWS.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
                // RotaID is filled only when processing succeeded; otherwise it stays unset and
                // ComprarPedagio aborts before using it.
                retornoWSDrateVio.RotaID = retornoWS.RotaID;
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Converts the route response into one message and, on success with a route in the
        /// response, keeps the link between the trajectory and the service's route code for this
        /// group, company and administrator.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterRota(int pTrajeto, ManterRotaRequest pEnvio, ManterRotaResponse pRetorno, bool pBoolExcluirRota)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            // Success needs a zero status and a route object; anything else is an Erro message and
            // no link is written.
            if (pRetorno.RetornoMensagem.StatusRetorno == 0 && pRetorno.Rota != null)
            {
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;

                using (BLL.Trajeto_AdministradoraPEF bllTAP = new BLL.Trajeto_AdministradoraPEF(this.conexao))
                {
                    // The link is looked up by the instance's group and company, the trajectory id
                    // and the administrator code.
                    Types.Trajeto_AdministradoraPEF vlmPef = bllTAP.GetIdRotaAdministradora(Grupo, Empresa, pTrajeto, (int)Types.PEF.Enums.Adiministradora.SemParar);

                    if (pBoolExcluirRota && !vlmPef.HasRow)
                        bllTAP.Delete(vlmPef.id);
                    else
                    {
                        // The returned route code becomes RotaID, which ComprarPedagio and
                        // ConsultarTarifas then send as the route code.
                        retornoWS.RotaID = pRetorno.Rota.CodigoRota.ToString();

                        vlmPef.Codigoexterno = Convert.ToString(pRetorno.Rota.CodigoRota);

                        // An existing link gets the new code and a change timestamp; otherwise a
                        // new link row is created with a generated id and the insertion time.
                        if (vlmPef.HasRow)
                        {
                            vlmPef.DtAlt = DateTime.Now;
                            bllTAP.Update(vlmPef);
                        }
                        else
                        {
                            vlmPef.id = bllTAP.GeraSequencia();
                            vlmPef.Grupo = Grupo;
                            vlmPef.Empresa = Empresa;
                            vlmPef.Trajeto = pTrajeto;
                            vlmPef.AdministradoraPEF = (int)Types.PEF.Enums.Adiministradora.SemParar;
                            vlmPef.DtInc = DateTime.Now;

                            bllTAP.Insert(vlmPef);
                        }
                    }
                }
            }
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;


            retornoWS.Mensagens.Add(msgRetorno);

            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }
        #endregion

        #region ManterTransportador
        /// <summary>
        /// Builds the transporter registration with header version "1.00" and operation INC for one
        /// CNPJ/CPF code.
        /// </summary>
        private ManterTransportadorRequest GerarXMLManterTransportador(string pCnpjCpfCodigo)
        {
            ManterTransportadorRequest transportador = new ManterTransportadorRequest();
            transportador.IdentificacaoIntegracao = IdentificacaoIntegracao("1.00");
            transportador.Operacao = TipoOperacaoType.INC;
            transportador.IdClienteResponsavelSpecified = false;

            transportador.ListaTransportador = ManterTransportadorRequestListaTransportador(pCnpjCpfCodigo);

            return transportador;
        }

        /// <summary>
        /// Wraps the transporter data and asks the service to validate both the fleet and the
        /// transporter with ANTT.
        /// </summary>
        private ManterTransportadorRequestListaTransportador ManterTransportadorRequestListaTransportador(string pCnpjCpfCodigo)
        {
            ManterTransportadorRequestListaTransportador listaTransportador = new ManterTransportadorRequestListaTransportador();
            listaTransportador.DadosTransportador = DadosTransportador(pCnpjCpfCodigo).ToArray();
            listaTransportador.ValidaFrotaANTT = true;
            listaTransportador.ValidaTransportadorANTT = true;

            return listaTransportador;
        }


        /// <summary>
        /// Builds a one-element list for the given code. When a registration row exists it fills
        /// identity, transporter type, address, contact, person-type block and card; otherwise the
        /// entry is still added, empty.
        /// </summary>
        private List<DadosTransportadorType> DadosTransportador(string pCnpjCpfCodigo)
        {
            List<DadosTransportadorType> dadosTransportador = new List<DadosTransportadorType>();
            DadosTransportadorType transport = new DadosTransportadorType();

            BLL.Cadastro bllTransportador = new BLL.Cadastro(conexao);
            Types.Cadastro transportador = bllTransportador.Select(pCnpjCpfCodigo);
            if (transportador.HasRow)
            {
                transport.Transportador = DadosTransportadorTypeTransportador(transportador);

                // Classificacao 2 together with Tipo 2 gives CTC, any other Tipo 2 gives ETC and
                // everything else gives TAC; for example Tipo 2 with Classificacao 1 is ETC.
                if (transportador.Classificacao == 2 && transportador.Tipo == 2)
                    transport.TipoTransportador = TipoTransportadorType.CTC;
                else if (transportador.Tipo == 2)
                    transport.TipoTransportador = TipoTransportadorType.ETC;
                else
                    transport.TipoTransportador = TipoTransportadorType.TAC;

                transport.Endereco = Endereco(transportador);
                transport.Contato = Contato(transportador);

                // Only Tipo 2 fills the company block and only Tipo 1 the person block; other
                // values send neither.
                if (transportador.Tipo == 2) //PJ
                    transport.TransportadorPJ = TransportadorPJ(transportador);
                else if (transportador.Tipo == 1) //PF
                    transport.TransportadorPF = TransportadorPF(transportador);

                // The card sent is the first one found for this administrator that is default,
                // active and has one of the two accepted usage values; with no such card the
                // number is left out.
                Types.Cadastro_Cartao cadCar = new BLL.Cadastro_Cartao(conexao).Select(pCnpjCpfCodigo).Where(x => x.Administradora == (int)Types.PEF.Enums.Adiministradora.SemParar && x.Padrao == 1 && x.AtivoInativo == 1 && new List<int>() { (int)Types.Cadastro.Enums.Utilizacao.SemParar, (int)Types.Cadastro.Enums.Utilizacao.SemPararEConectaCar }.Contains(x.Utilizacao)).FirstOrDefault();
                if (cadCar != null)
                    transport.NumeroCartao = cadCar.Numero;
                
            }

            // The entry is added even when the registration was not found.
            dadosTransportador.Add(transport);
            
            return dadosTransportador;
        }

        /// <summary>
        /// Copies the code, company name and RNTRC from the registration.
        /// </summary>
        private DadosTransportadorTypeTransportador DadosTransportadorTypeTransportador(Types.Cadastro pCad)
        {
            DadosTransportadorTypeTransportador dadosTransportador = new DadosTransportadorTypeTransportador
            {
                CNPJCPFTransportador = pCad.Codigo,
                NomeTransportador = pCad.RazaoSocial,
                RNTRC = pCad.NumeroRntrc
            };

            return dadosTransportador;
        }

        /// <summary>
        /// Copies the municipal and state registrations for company transporters.
        /// </summary>
        private TransportadorPJType TransportadorPJ(Types.Cadastro pCad)
        {
            TransportadorPJType jType = new TransportadorPJType
            {
                InscricaoMunicipal = pCad.InscricaoMunicipal,
                InscricaoEstadual = pCad.InscricaoEstadual
            };
            return jType;
        }

        /// <summary>
        /// Builds the person block: birth date when present, identity, issuing body description
        /// when its id resolves to a row, sex and mother's name.
        /// </summary>
        private TransportadorPFType TransportadorPF(Types.Cadastro pCad)
        {
            TransportadorPFType transportadorPFType = new TransportadorPFType();

            if (pCad.DtNascimento.HasValue)
                transportadorPFType.DataNascimento = pCad.DtNascimento.Value;

            transportadorPFType.Identidade = pCad.Identidade;
            if (pCad.IdOrgaoExpedidorIdentidade != null)
            {
                DrateVio.Virtual.Types.OrgaoExpedidorIdentidade pCad2 = new BLL.OrgaoExpedidorIdentidade(conexao).Select(pCad.IdOrgaoExpedidorIdentidade.Value);
                if (pCad2.HasRow)
                {
                    transportadorPFType.OrgaoExpedidor = pCad2.Descricao;
                }
            }

            // Sexo 1 gives M and 2 gives F; any other value leaves the element out.
            transportadorPFType.SexoSpecified = false;
            if (pCad.Sexo == 1)
            {
                transportadorPFType.Sexo = TransportadorPFTypeSexo.M;
                transportadorPFType.SexoSpecified = true;
            }
            else if (pCad.Sexo == 2)
            {
                transportadorPFType.Sexo = TransportadorPFTypeSexo.F;
                transportadorPFType.SexoSpecified = true;
            }

            transportadorPFType.NomeMae = pCad.NomeMae;

            return transportadorPFType;
        }

        /// <summary>
        /// Builds the contact from the registration: type by code length, name, phones and email.
        /// </summary>
        private ContatoType Contato(Types.Cadastro pCad)
        {
            ContatoType contato = new ContatoType();
            // An 11-character code gives contact type R and any other length gives C, the same
            // rule as the address.
            if (pCad.Codigo.Length == 11)
                contato.TipoContato = ContatoTypeTipoContato.R;
            else
                contato.TipoContato = ContatoTypeTipoContato.C;

            // The trade name is preferred and the company name is used when it is empty.
            if (!string.IsNullOrEmpty(pCad.NomeFantasia))
                contato.Nome = pCad.NomeFantasia;
            else
                contato.Nome = pCad.RazaoSocial;

            // Area code and number are joined only when both are filled, so "11" and "55550000"
            // give "1155550000"; otherwise just the number is sent, possibly empty.
            if (!string.IsNullOrEmpty(pCad.DddFone) && !string.IsNullOrEmpty(pCad.FoneSemDdd))
                contato.Telefone = pCad.DddFone + pCad.FoneSemDdd;
            else
                contato.Telefone = pCad.FoneSemDdd;

            // Mobile numbers follow the same rule as the phone.
            if (!string.IsNullOrEmpty(pCad.DddCelular) && !string.IsNullOrEmpty(pCad.CelularSemDdd))
                contato.Celular = pCad.DddCelular + pCad.CelularSemDdd;
            else
                contato.Celular = pCad.CelularSemDdd;

            contato.Email = pCad.Email;

            return contato;
        }

        /// <summary>
        /// Registers one transporter at the service. It authenticates with the voucher's key,
        /// builds the request for the given code, records the exchange keyed by that code and
        /// reports Enviado or Erro.
        /// </summary>
        public RetornoValePedagio ManterTransportador(string pCnpjCpfCodigo, ValePedagioSelectRetorno pValePedagioSelect)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = (int)pValePedagioSelect.Grupo;
            retornoWSDrateVio.Empresa = (int)pValePedagioSelect.Empresa;
            retornoWSDrateVio.Filial = (int)pValePedagioSelect.Filial;
            retornoWSDrateVio.Unidade = (int)pValePedagioSelect.Unidade;
            retornoWSDrateVio.DiferenciadorSequencia = (int)pValePedagioSelect.DiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = (int)pValePedagioSelect.Sequencia;

            try
            {
                RetornoValePedagio retornoAtenticar = AutenticarCliente(pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, pValePedagioSelect.AdministradoraPef.Value);
                if (retornoAtenticar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    return retornoAtenticar;

                ManterTransportadorRequest envio = GerarXMLManterTransportador(pCnpjCpfCodigo);

                ManterTransportadorResponse retorno = null;
                using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
                {
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    retorno = ws.ManterTransportador(envio);
                }

                RetornoWSAdministradora retornoWS = ProcessarRetornoManterTransportador(envio, retorno);

                // Recorded as ManterTransportador with the transporter's code as key.
                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, retornoWS.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ManterTransportador, pCnpjCpfCodigo, retornoWS.Mensagens == null || retornoWS.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                this.SaveXml("ManterTransportador", pValePedagioSelect.Sequencia.Value.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

                if (retornoWS.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Informacao)
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
                else
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;

                retornoWS.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                // Exceptions end with Erro and situation code 1; ComprarPedagio only logs them and
                // continues.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Converts the transporter response into one message. Success needs both a zero overall
        /// status and a result list, and then the first entry's status and exception decide.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterTransportador(ManterTransportadorRequest pEnvio, ManterTransportadorResponse pRetorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0 && pRetorno.TranportadorRetorno != null)
            {
                ManterTransportadorResponseTranportadorRetorno transportadorRetorno = pRetorno.TranportadorRetorno.FirstOrDefault();
                // A per-transporter exception overwrites the overall exception's code and text.
                if (transportadorRetorno.Excecao != null)
                {
                    msgRetorno.CodigoErroAdministradora = transportadorRetorno.Excecao.CodigoExcecao;
                    msgRetorno.Descricao = transportadorRetorno.Excecao.MensagemExcecao;
                }

                if (transportadorRetorno.StatusRetorno == 0)
                    msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;
                else
                    msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;


            retornoWS.Mensagens.Add(msgRetorno);

            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }
        #endregion
        
        #region ManterVeiculo
        /// <summary>
        /// Builds the vehicle registration with header version "1.02" and operation INC. When the
        /// plate has a vehicle row, the owner's registration supplies the transporter, and the
        /// vehicle list is built even when the owner has no row.
        /// </summary>
        private ManterVeiculoRequest GerarXMLManterVeiculo(string pPlacaVeiculo)
        {
            ManterVeiculoRequest manterVeiculo = new ManterVeiculoRequest();
            manterVeiculo.IdentificacaoIntegracao = IdentificacaoIntegracao("1.02");
            manterVeiculo.Operacao = TipoOperacaoType.INC;
            manterVeiculo.IdClienteResponsavelSpecified = false;

            BLL.Veiculo blVeiculo = new BLL.Veiculo(conexao);
            Types.Veiculo veiculo = blVeiculo.Select(pPlacaVeiculo);
            if (veiculo.HasRow)
            {
                BLL.Cadastro blCad = new BLL.Cadastro(conexao);
                Types.Cadastro cad = blCad.Select(veiculo.Proprietario);
                if (cad.HasRow)
                    manterVeiculo.Transportador = ManterVeiculoRequestTransportador(cad);

                manterVeiculo.ListaVeiculos = ManterVeiculoRequestListaVeiculos(veiculo, cad);
            }

            return manterVeiculo;
        }

        /// <summary>
        /// Copies the owner's code, company name and RNTRC into the transporter element.
        /// </summary>
        private ManterVeiculoRequestTransportador ManterVeiculoRequestTransportador(Types.Cadastro pCadastro)
        {
            ManterVeiculoRequestTransportador transportador = new ManterVeiculoRequestTransportador();
            transportador.CNPJCPFTransportador = pCadastro.Codigo;
            transportador.NomeTransportador = pCadastro.RazaoSocial;
            transportador.RNTRC = pCadastro.NumeroRntrc;

            return transportador;
        }

        /// <summary>
        /// Builds a one-vehicle list from the vehicle and its owner, with transport type T and
        /// fleet validation with ANTT enabled.
        /// </summary>
        private ManterVeiculoRequestListaVeiculos ManterVeiculoRequestListaVeiculos(Types.Veiculo pVeiculo, Types.Cadastro pCadastro)
        {
            ManterVeiculoRequestListaVeiculos listaVeiculos = new ManterVeiculoRequestListaVeiculos();
            List<VeiculoType> veiculosViagens = new List<VeiculoType>();
            VeiculoType veiculo = new VeiculoType();

            BLL.TipoVeiculo blTpVeic = new BLL.TipoVeiculo(conexao);
            Types.TipoVeiculo TpVeic = blTpVeic.Select(pVeiculo.TipoVeiculo);

            veiculo.PlacaVeiculo = pVeiculo.Placa;
            veiculo.TipoTransporteVeiculo = VeiculoTypeTipoTransporteVeiculo.T;

            veiculo.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(pVeiculo, TpVeic);

            // RENAVAM is left-padded to 11 digits, so "12345" becomes "00000012345"; an empty code
            // is not sent.
            if (!string.IsNullOrEmpty(pVeiculo.CodigoRENAVAM))
                veiculo.Renavam = pVeiculo.CodigoRENAVAM.ToString().PadLeft(11, '0');

            veiculo.NumeroFrotaVeiculo = pVeiculo.NumeroFrota;
            // Fuel is tested in order: diesel gives 1, gasoline with alcohol 5, gasoline 2,
            // alcohol 3, gas 4, and none of them 1. Diesel wins over everything else, so diesel
            // plus gasoline gives 1.
            if (pVeiculo.CombustivelDiesel == 1)
                veiculo.TipoCombustivelVeiculo = 1;
            else if (pVeiculo.CombustivelGasolina == 1 && pVeiculo.CombustivelAlcool == 1)
                veiculo.TipoCombustivelVeiculo = 5;
            else if (pVeiculo.CombustivelGasolina == 1)
                veiculo.TipoCombustivelVeiculo = 2;
            else if (pVeiculo.CombustivelAlcool == 1)
                veiculo.TipoCombustivelVeiculo = 3;
            else if (pVeiculo.CombustivelGas == 1)
                veiculo.TipoCombustivelVeiculo = 4;
            else
                veiculo.TipoCombustivelVeiculo = 1;

            // The plate state is sent only when filled, converted to the service enum.
            if (!string.IsNullOrEmpty(pVeiculo.UfEmplacamento))
                veiculo.UfPlacaVeiculo = EnumHelper.EnumValueOf<WS.ValePedagio.SemPararEmpresas.Estado>(pVeiculo.UfEmplacamento);

            // The axle count comes from the vehicle type, not the vehicle, and is sent only when
            // the type row exists and has a count.
            if (TpVeic.HasRow && TpVeic.QuantidadeEixos != null)
                veiculo.QtdeEixos = TpVeic.QuantidadeEixos.Value.ToString();

            // RNTRC and CNPJ/CPF are filled only when the owner's registration was found.
            if (pCadastro.HasRow)
            {
                veiculo.RNTRC = pCadastro.NumeroRntrc;
                veiculo.CNPJCPF = pCadastro.Codigo;
            }

            if (BLL.Veiculo.VeiculoRodadoDuplo(this.conexao, pVeiculo.Placa))
                veiculo.TipoRodagem = TipoRodagemType.D;
            else
                veiculo.TipoRodagem = TipoRodagemType.S;

            veiculosViagens.Add(veiculo);
            listaVeiculos.Veiculo = veiculosViagens.ToArray();
            listaVeiculos.ValidaFrotaANTT = true;

            return listaVeiculos;
        }

        /// <summary>
        /// Maps a vehicle and its type to the service's numeric vehicle type, starting from 8. Only
        /// a type row with Tipo 1 changes it: without traction it is 6; with traction, Bitrem 1
        /// gives 7, otherwise the Padrao value decides.
        /// </summary>
        private int DefinirTipoVeiculoSemPararEmpresas(Types.Veiculo pVeiculo, Types.TipoVeiculo pTpVeic)
        {
            int retorno = 8; //Outro

            if (pTpVeic.HasRow && pTpVeic.Tipo == 1)
            {
                if (pTpVeic.Tracao == 1)
                {
                    if (pVeiculo.Bitrem == 1)
                        retorno = 7;
                    else 
                    {
                        if (pTpVeic.Padrao != null)
                        {
                            // With traction and no Bitrem flag, road-train, double road-train and
                            // Bitrem patterns give 2; tri-train, floating-port and Rodotrem
                            // patterns keep 8; Cavalo gives 1; any other pattern, or no pattern,
                            // gives 3.
                            if (new List<int>() { (int)Types.TipoVeiculo.Enums.Padrao.TremRodoviárioDeCarga, (int)Types.TipoVeiculo.Enums.Padrao.TremDuploRodoviárioDeCarga, (int)Types.TipoVeiculo.Enums.Padrao.Bitrem }.Contains((int)pTpVeic.Padrao))
                            {
                                retorno = 2;
                            }
                            else if (new List<int>() { (int)Types.TipoVeiculo.Enums.Padrao.TritremDeCarga, (int)Types.TipoVeiculo.Enums.Padrao.PorteFlutuanteCarga, (int)Types.TipoVeiculo.Enums.Padrao.Rodotrem }.Contains((int)pTpVeic.Padrao))
                            {
                                retorno = 8;
                            }
                            else if (pTpVeic.Padrao == (int)Types.TipoVeiculo.Enums.Padrao.Cavalo)
                            {
                                retorno = 1;
                            }
                            else
                            {
                                retorno = 3;
                            }
                        }
                        else
                        {
                            retorno = 3;
                        }
                    }
                }
                else
                {
                    retorno = 6;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Registers one vehicle plate at the service. It authenticates with the voucher's key,
        /// builds the request, records the exchange keyed by the plate and reports Enviado or Erro
        /// from the single processed message.
        /// </summary>
        public RetornoValePedagio ManterVeiculo(string pPlacaVeiculo, ValePedagioSelectRetorno pValePedagioSelect)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = (int)pValePedagioSelect.Grupo;
            retornoWSDrateVio.Empresa = (int)pValePedagioSelect.Empresa;
            retornoWSDrateVio.Filial = (int)pValePedagioSelect.Filial;
            retornoWSDrateVio.Unidade = (int)pValePedagioSelect.Unidade;
            retornoWSDrateVio.DiferenciadorSequencia = (int)pValePedagioSelect.DiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = (int)pValePedagioSelect.Sequencia;
            try
            {
                RetornoValePedagio retornoAtenticar = AutenticarCliente(pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, pValePedagioSelect.AdministradoraPef.Value);
                if (retornoAtenticar.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro)
                    return retornoAtenticar;

                ManterVeiculoRequest envio = GerarXMLManterVeiculo(pPlacaVeiculo);

                ManterVeiculoResponse retorno = null;
                using (DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio ws = new DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas.ValePedagio())
                {
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    retorno = ws.ManterVeiculo(envio);
                }

                // The processed message decides the result below; the serialized files are
                // recorded and saved to disk as the ManterVeiculo operation.
                RetornoWSAdministradora retornoWS = ProcessarRetornoManterVeiculo(envio, retorno);

                BLL.ValePedagio_Arquivo.Gravar(this.conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value, retornoWS.AdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento.ManterMotorista, pPlacaVeiculo, retornoWS.Mensagens == null || retornoWS.Mensagens.Where(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                this.SaveXml("ManterVeiculo", pValePedagioSelect.Sequencia.Value.ToString(), retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno);

                if (retornoWS.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Informacao)
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Enviado;
                else
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;

                retornoWS.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                // Exceptions end with Erro and situation code 1; ComprarPedagio logs such a result
                // and moves on to the next plate.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Informacao);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Informacao);
            }

            return retornoWSDrateVio;
        }
            
        /// <summary>
        /// Converts the vehicle response into one message. Success needs both a zero overall status
        /// and a vehicle list, and then the first vehicle's own status and exception decide.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterVeiculo(ManterVeiculoRequest pEnvio, ManterVeiculoResponse pRetorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar);
            MensagemRetorno msgRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                msgRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == 0 && pRetorno.Veiculos != null)
            {
                ManterVeiculoResponseVeiculos veiculoResponse = pRetorno.Veiculos.FirstOrDefault();
                // A per-vehicle exception overwrites the overall exception's code and text in the
                // message.
                if (veiculoResponse.Excecao != null)
                {
                    msgRetorno.CodigoErroAdministradora = veiculoResponse.Excecao.CodigoExcecao;
                    msgRetorno.Descricao = veiculoResponse.Excecao.MensagemExcecao;
                }

                if (veiculoResponse.StatusRetorno == 0)
                    msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;
                else
                    msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            else
                msgRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;


            retornoWS.Mensagens.Add(msgRetorno);

            string[] observacoesAdicionais = new string[] { @"URL Web Service: " + Configuracao.UrlWebService };

            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, observacoesAdicionais);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, observacoesAdicionais);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }
        #endregion
    }
}
