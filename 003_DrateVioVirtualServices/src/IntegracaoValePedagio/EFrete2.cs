/*
 * Issues, cancels and queries road toll vouchers through a partner web service, for a record
 * identified by six keys. Each voucher operation loads the record with
 * BLL.ValePedagio.SelectValePedagio and calls Login to refresh the token field. It then builds a
 * request with a Gerar method, sends it through ValePedagioParceiroService, and maps the response
 * with a Processar method into a RetornoWSAdministradora that holds both serialized messages. That
 * result is stored through BLLValePedagio_Arquivo.Gravar and SaveXml before any error becomes a
 * Falho result. An empty token switches calls to a client certificate. AdicionarValePedagio first
 * runs ConsultarPedagios and reuses its route code, toll value and response XML.
 */
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete3.logonservice;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using BLLPEF = DrateVio.Virtual.BLL.PEF;
using BLLValePedagio_Arquivo = DrateVio.Virtual.BLL.ValePedagio_Arquivo;
using EnumPEF = DrateVio.Virtual.Types.PEF.Enums;
using TypesPEF = DrateVio.Virtual.Types.PEF;
using TypesIntegracaoValePedagio = DrateVio.Virtual.Types.IntegracaoValePedagio;
using TypesIntegracaoValePedagioEnums = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;
using TypesValePedagioWSAdministradora = DrateVio.Virtual.Types.WS_Administradora.IntegracaoValePedagio;
using System.Xml.Serialization;
using DrateVio.Virtual.Services.WS.ValePedagio.EFrete;
using Helpers = DrateVio.Virtual.Util.Helpers;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    
    /// <summary>
    /// Instances keep one connection, configuration, integrator hash and token. Every operation
    /// calls Login itself just before building its request, so each request reads the token that
    /// this same Login left in the shared field.
    /// </summary>
    public class EFrete2 : BaseObject
    {
        
        /// <summary>
        /// Database connection used for record lookups, web service URL lookups, vehicle checks,
        /// recording exchanged files, updates and log lines.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Configuration handed in by the caller. The constructor overwrites its UrlWebService with
        /// the voucher service URL, which every voucher call then targets. Login credentials and
        /// the certificate serial are also read from here.
        /// </summary>
        private DrateVio.Virtual.Types.ConfiguracaoIntegracao Configuracao;
        /// <summary>
        /// Handed to Network.CreateWebProxy for each web service client this class creates,
        /// including the login client.
        /// </summary>
        private ProxySettings proxy;
        
        private int Grupo;
        
        private int Empresa;
        
        private int Filial;
        
        private int Unidade;
        
        private int DiferenciadorSequencia;
        
        /// <summary>
        /// Passed as text to Gravar by the cancel, toll query and receipt paths. The add and
        /// voucher query paths pass null in that position instead.
        /// </summary>
        private int Sequencia;
        
        /// <summary>
        /// Integrator hash, read once in the constructor. It is sent as Integrador in the login
        /// request and in every voucher request built here.
        /// </summary>
        private string efreteHash;

        /// <summary>
        /// Token left by the last Login: an empty string when both credentials are blank, otherwise
        /// the Token of the login response. Gerar methods copy it into requests only when it is
        /// non-empty. The service calls attach a client certificate only when it is null or empty,
        /// so each request uses one authentication mode or the other.
        /// </summary>
        private string efretetoken;

        /// <summary>
        /// Writes the request and response XML to disk under fixed service and partner names.
        /// pContext is used as the partner service name and pComplementoNome as the name suffix.
        /// Callers pass the operation name with the record key or sequence, after Processar has
        /// produced both documents.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            Util.FileSystemHelper fs = new FileSystemHelper();
            fs.DirectoryStyle = Util.Enums.DirectoryStyle.Default;
            fs.ServiceName = "ValePedagio";
            fs.PartnerName = "EFrete";
            fs.PartnerServiceName = pContext.ToString();
            fs.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fs.Dispose();
        }
        
        /// <summary>
        /// Stores the six record keys and the configuration. It then reads the integrator hash and
        /// resolves the voucher service URL for the configured emission environment. Both steps
        /// query the database through pConexao, so building an instance needs a working connection.
        /// </summary>
        public EFrete2(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, DrateVio.Virtual.Types.ConfiguracaoIntegracao pConfiguracao)
        {
            this.conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.DiferenciadorSequencia = pDiferenciadorSequencia;
            this.Sequencia = pSequencia;

            // The hash comes from the eFretehash property of the object returned by Select(1). It
            // is kept for the whole lifetime of the instance.
            this.efreteHash = new BLL.Aboutjetclass(pConexao).Select(1).eFretehash;
            this.Configuracao = pConfiguracao;
            // Resolved for the IntegracaoValePedagio operation. Login resolves its own URL for the
            // Login operation on every call, so the two endpoints are looked up independently.
            this.Configuracao.UrlWebService = BLLPEF.ContratoFrete.PegaUrlWebService(pConexao, EnumPEF.Adiministradora.EFrete, this.Configuracao.AmbienteEmissao, EnumPEF.Operacao.IntegracaoValePedagio);
        }

        /// <summary>
        /// Authenticates with user and password and keeps the returned token, or skips
        /// authentication when both are blank. The result carries the six keys, Sucesso or Falho,
        /// and the joined message descriptions. The voucher operations here discard that result and
        /// depend only on the token field it updates.
        /// </summary>
        public TypesIntegracaoValePedagio.RetornoValePedagio Login(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            TypesIntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new TypesIntegracaoValePedagio.RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };
            // Both values must be empty to skip the call. With only the user filled, for example,
            // the login request is still sent with an empty password.
            if (String.IsNullOrEmpty(this.Configuracao.Login.Senha) && String.IsNullOrEmpty(this.Configuracao.Login.Usuario))
            {
                // pular etapa de login, serao utilizados certificados diretamente
                retornoWSDrateVio.SituacaoEnvio = TypesIntegracaoValePedagioEnums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "Usuário e senha não definidos, autenticação será através do certificado digital.";
                // An empty string makes later service calls attach the certificate and leaves
                // Token out of every request.
                efretetoken = "";
                return retornoWSDrateVio;
            }

            LoginRequest LogonEnvio = this.GerarXmlLogin();
            
            using (LogonService logonsrv = new LogonService())
            {
                logonsrv.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                // Looked up on each call, so a change to the stored login URL takes effect without
                // rebuilding the instance.
                logonsrv.Url = BLLPEF.ContratoFrete.PegaUrlWebService(conexao, EnumPEF.Adiministradora.EFrete, Configuracao.AmbienteEmissao, EnumPEF.Operacao.Login);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // necessario casos de framework mais atual que 4.5
                // Login has no try block, so an exception from this call reaches the caller.
                // Inside the voucher operations, it lands in their catch blocks and becomes a
                // Falho result.
                LoginResponse retorno = logonsrv.Login(LogonEnvio);
                TypesPEF.RetornoWSAdministradora retornoWS = this.ProcessarRetornoLogin(LogonEnvio, retorno);

                // The file suffix joins the six keys with hyphens. For example, keys 1, 2, 3, 4, 5
                // and 6 give "1-2-3-4-5-6".
                SaveXml("Login", pGrupo + "-" + pEmpresa + "-" + pFilial + "-" + pUnidade + "-" + pDiferenciadorSequencia + "-" + pSequencia, (XmlDocument)retornoWS.ArquivoEnvio, (XmlDocument)retornoWS.ArquivoRetorno);

                // ProcessarRetornoLogin adds exactly one message, so the first message always
                // holds the login outcome.
                if (retornoWS.Mensagens.FirstOrDefault().Tipo == EnumPEF.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = TypesIntegracaoValePedagioEnums.SituacaoEnvio.Sucesso;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = TypesIntegracaoValePedagioEnums.SituacaoEnvio.Falho;
                }
                // Descriptions are appended with no separator. A null description, as on a success
                // without Excecao, appends nothing.
                retornoWS.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

                // Copied whether the login succeeded or not. Whatever the response carries decides
                // the authentication mode of the next call.
                this.efretetoken = retornoWS.EFreteToken;
            }

            return retornoWSDrateVio;
        }
        
        /// <summary>
        /// Builds the login request from the configured credentials and the integrator hash. Versao
        /// is fixed at 1, as it is in every request this class builds.
        /// </summary>
        private LoginRequest GerarXmlLogin()
        {
            LoginRequest logonEnvio = new LoginRequest();
            logonEnvio.Senha = this.Configuracao.Login.Senha;
            logonEnvio.Usuario = this.Configuracao.Login.Usuario;
            logonEnvio.Integrador = this.efreteHash;
            logonEnvio.Versao = 1;
            return logonEnvio;
        }
        
        /// <summary>
        /// Maps the login response to one message, Sucesso or Erro according to its Sucesso flag,
        /// and copies the token. It then attaches serialized copies of the request and response for
        /// storage.
        /// </summary>
        private TypesPEF.RetornoWSAdministradora ProcessarRetornoLogin(LoginRequest envio, LoginResponse retorno)
        {
            TypesPEF.RetornoWSAdministradora retornoWSAdm = new TypesPEF.RetornoWSAdministradora(EnumPEF.Adiministradora.EFrete);
            TypesPEF.MensagemRetorno mensagem = new TypesPEF.MensagemRetorno();
            // Null-conditional access leaves code and description null when the response carries
            // no Excecao, which is the usual case on success.
            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
            }
            retornoWSAdm.Mensagens.Add(mensagem);
            retornoWSAdm.EFreteToken = retorno.Token;

            // The certificate serial and the service URL are handed to Serialize together with
            // each object.
            string[] parametrosjson = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };

            // A copy is serialized instead of the sent request, so the stored envio shows a masked
            // password. User, integrator and version are kept exactly as they were sent.
            LoginRequest envioRegistro = new LoginRequest();
            envioRegistro.Senha = "********";
            envioRegistro.Usuario = envio.Usuario;
            envioRegistro.Integrador = envio.Integrador;
            envioRegistro.Versao = envio.Versao;

            retornoWSAdm.ArquivoEnvio = Virtual.Util.Helpers.Serializacao.Serialize(envioRegistro, parametrosjson);
            retornoWSAdm.ArquivoRetorno = Virtual.Util.Helpers.Serializacao.Serialize(retorno, parametrosjson);
            retornoWSAdm.TagRetorno = null;

            return retornoWSAdm;
        }
        
        /// <summary>
        /// Issues a toll voucher for the record. It refuses a record already transmitted, queries
        /// tolls to get route, value and stations, and sends the add request. It then records the
        /// exchange and writes the returned trip ID, protocol and value back through
        /// ValePedagioProcessarTransmitir. Any exception, including service errors raised by
        /// ProcessaMensagensAdministradora, yields Falho with the exception text and internal
        /// status code 1.
        /// </summary>
        public TypesIntegracaoValePedagio.RetornoValePedagio AdicionarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            TypesIntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new TypesIntegracaoValePedagio.RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };
            try
            {
                // buscar os dados do vale pedagio selecionado
                TypesIntegracaoValePedagio.ValePedagioSelectRetorno ValePedagioSelect = BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                // Lookup errors are raised as exceptions so that the catch block turns them into a
                // Falho result with their message.
                if (ValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", ValePedagioSelect.Mensagem));
                }
                // A non-empty trip ID from the administrator means the voucher was issued before,
                // so a second add request is refused before any login or service call.
                if (!String.IsNullOrEmpty(ValePedagioSelect.IdViagemAdministradora))
                {
                    throw new Exception("Processo Abortado! Vale pedágio já transmitido.");
                }
                // Refreshes the token field, which ConsultarPedagios and the add call below both
                // read.
                this.Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                // Passing true makes ConsultarPedagios place the serialized response XML in
                // NumeroProtocolo. That text is parsed below to obtain the toll stations.
                TypesIntegracaoValePedagio.RetornoValePedagio ConsultaPracaPedagio = this.ConsultarPedagios(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, true);
                // On a failed query, the method logs the route and messages and returns the
                // query's own result unchanged, status code included. No add request is sent in
                // that case.
                if (ConsultaPracaPedagio.SituacaoEnvio == TypesIntegracaoValePedagioEnums.SituacaoEnvio.Falho)
                {
                    conexao.WriteLineLog($"ConsultarPedagios: {ValePedagioSelect.Trajeto.ToString()}, Retorno: {ConsultaPracaPedagio.MensagemCompleta}", TipoMensagemLog.ssis_Server);
                    return ConsultaPracaPedagio;
                }
                // The route code from the query is sent as CodigoRota in the add request.
                ValePedagioSelect.CodigoExternoTrajeto = ConsultaPracaPedagio.RotaID;
                // PedagioValor was formatted with pt-BR culture, so it is read back with the same
                // culture, and for example "123,45" reads back as 123.45.
                ValePedagioSelect.ValorCartao = Convert.ToDecimal(ConsultaPracaPedagio.ValorPedagio, new System.Globalization.CultureInfo("pt-BR"));
                // Despite its source field name, this is the query response XML text, not a
                // protocol number.
                string RetXMLConsultarPedagios = ConsultaPracaPedagio.NumeroProtocolo;
                AdicionarValePedagioParceiroRequest valepedagioenvio = this.GerarXMLAdicionarValePedagio(ValePedagioSelect, RetXMLConsultarPedagios);
                AdicionarValePedagioParceiroResponse retorno = null;
                using (ValePedagioParceiroService ws = new ValePedagioParceiroService())
                {
                    // caso possua, adiciona certificado digital na chamada do webservice.
                    if (String.IsNullOrEmpty(efretetoken))
                    {
                        // The certificate is selected by the serial configured for this
                        // integration.
                        ws.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));
                    }
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    ws.Url = this.Configuracao.UrlWebService;
                    // 300000 milliseconds is five minutes. The toll query and voucher query calls
                    // set no timeout and keep the client default.
                    ws.Timeout = 300000;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // necessario casos de framework mais atual que 4.5
                    retorno = ws.AdicionarValePedagio(valepedagioenvio);
                }

                // Builds the trip ID, protocol, value, message and serialized files from the add
                // response.
                TypesPEF.RetornoWSAdministradora retornoWS = this.ProcessarRetornoAdicionarValePedagio(valepedagioenvio, retorno);
                // The status argument is 99 when any message is Erro, and 0 otherwise. The add
                // path passes null where the cancel and toll query paths pass the instance
                // sequence.
                BLLValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoWS.AdministradoraPEF, TypesIntegracaoValePedagio.Enums.TipoProcessamento.Adicionar, null, (retornoWS.Mensagens != null && retornoWS.Mensagens.Where(x => x.Tipo == EnumPEF.TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);

                // Saved before the error check, so a rejected request also leaves its files on
                // disk.
                SaveXml("AdicionarValePedagio", pSequencia.ToString(), (XmlDocument)retornoWS.ArquivoEnvio, (XmlDocument)retornoWS.ArquivoRetorno);

                // Throws on any Erro message, which skips the write-back below. The exchange has
                // already been recorded by this point.
                ProcessaMensagensAdministradora(retornoWS);
                // The situation ID is written together with the trip ID, the protocol and the
                // server date and time.
                Int32 IdSituacao = 4; // Id da tabela (ValePedagioSituacao) que é destinada ao sistema externo.
                // PedagioValor stays null when the service returns zero, and Convert.ToDecimal of
                // a null value gives 0, so zero is stored. A value of "123,45" is stored as
                // 123.45.
                TypesIntegracaoValePedagio.RetornoValePedagioProcessarTransmitir retornoProcessarTransmitir = BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                    TypesIntegracaoValePedagio.Enums.TipoProcessamento.Adicionar,
                    retornoWS.IdViagemAdministradora, BLL.Generico.DataHoraServidor(conexao), retornoWS.NumeroProtocolo, IdSituacao, null, Convert.ToDecimal(retornoWS.PedagioValor, new System.Globalization.CultureInfo("pt-BR")), null, null);

                // A failed write-back after a successful add is logged and raised, so the caller
                // gets Falho even though the service issued the voucher.
                if (retornoProcessarTransmitir.erro)
                {
                    String Mensagem = String.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoProcessarTransmitir.mensagem);
                    LogProvider.LogAtual.AddMensagem(Mensagem, TipoMensagemLog.ssis_Server);
                    throw new Exception(Mensagem);
                }

                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.IdViagemAdministradora = retornoWS.IdViagemAdministradora;
                retornoWSDrateVio.ValorPedagio = retornoWS.PedagioValor;
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falho;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }

            return retornoWSDrateVio;
        }
        
        /// <summary>
        /// Collects the descriptions of all Erro messages and throws one exception that contains
        /// them, or returns normally when there are none. Callers run it after recording, so
        /// failures reach their catch blocks only once the exchange is stored.
        /// </summary>
        private void ProcessaMensagensAdministradora(TypesPEF.RetornoWSAdministradora pRetornoWS)
        {
            StringBuilder erros = new StringBuilder();
            foreach (TypesPEF.MensagemRetorno mensagem in pRetornoWS.Mensagens)
            {
                if (mensagem.Tipo == EnumPEF.TipoMensagemRetorno.Erro)
                {
                    // Each description is followed by the literal "\r\n" and by the line break
                    // that AppendLine adds. Errors "A" and "B" therefore give "A", a blank line,
                    // "B" and a blank line.
                    erros.AppendLine(String.Format("{0}\r\n", mensagem.Descricao));
                }
            }
            // A null description still appends the line breaks, so an Erro message with no text
            // still makes the builder non-empty and still throws.
            if (erros.Length > 0)
            {
                throw new Exception(erros.ToString());
            }
        }

        /// <summary>
        /// Builds the add request from the record and from the toll stations parsed out of the
        /// query XML. Fields whose source value is null, such as municipality codes, axle count,
        /// value or departure, are left at the defaults of the request type.
        /// </summary>
        private AdicionarValePedagioParceiroRequest GerarXMLAdicionarValePedagio(TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect, String pRetXMLConsultarPedagios)
        {
            AdicionarValePedagioParceiroRequest AdicionarValePedagio = new AdicionarValePedagioParceiroRequest();

            // The token is set only in token mode. In certificate mode, Token stays unset.
            if (!String.IsNullOrEmpty(this.efretetoken))
            {
                AdicionarValePedagio.Token = this.efretetoken;
            }

            AdicionarValePedagio.Integrador = this.efreteHash;
            AdicionarValePedagio.Versao = 1;
            AdicionarValePedagio.ClienteCpfCnpj = pValePedagioSelect.CnpjFilialMatriz;
            AdicionarValePedagio.EmbarcadorCpfCnpj = pValePedagioSelect.CnpjCpfCodigoRemetente;
            // The contract code joins the six keys with hyphens. For example, 10, 1, 2, 1, 0 and
            // 345 give "10-1-2-1-0-345", and a null key leaves an empty segment between hyphens.
            AdicionarValePedagio.CodigoContrato = String.Format("{0}-{1}-{2}-{3}-{4}-{5}",
                pValePedagioSelect.Grupo, pValePedagioSelect.Empresa, pValePedagioSelect.Filial,
                pValePedagioSelect.Unidade, pValePedagioSelect.DiferenciadorSequencia, pValePedagioSelect.Sequencia);
            AdicionarValePedagio.Placa = pValePedagioSelect.Veiculo;
            // Only three payment forms map to a toll partner. Any other FormaPagamento value
            // leaves ParceiroPedagio at the default of the request type.
            if (pValePedagioSelect.FormaPagamento == (Int32)TypesValePedagioWSAdministradora.Enums.Administradora.SemParar)
            {
                AdicionarValePedagio.ParceiroPedagio = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumParceiroPedagio.SemParar;
            }
            else if (pValePedagioSelect.FormaPagamento == (Int32)TypesValePedagioWSAdministradora.Enums.Administradora.MoveMais)
            {
                AdicionarValePedagio.ParceiroPedagio = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumParceiroPedagio.MoveMais;
            }

            else if (pValePedagioSelect.FormaPagamento == (Int32)TypesValePedagioWSAdministradora.Enums.Administradora.Veloe)
            {
                AdicionarValePedagio.ParceiroPedagio = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumParceiroPedagio.Veloe;
            }


            // Each cast runs only after its null check, so missing codes leave the field unset
            // instead of throwing.
            if (pValePedagioSelect.CodigoIbgeOrigem != null)
            {
                AdicionarValePedagio.CodigoMunicipioOrigem = (Int32)pValePedagioSelect.CodigoIbgeOrigem;
            }

            if (pValePedagioSelect.CodigoIbgeDestino != null)
            {
                AdicionarValePedagio.CodigoMunicipioDestino = (Int32)pValePedagioSelect.CodigoIbgeDestino;
            }

            if (!String.IsNullOrEmpty(pValePedagioSelect.CodigoExternoTrajeto))
            {
                AdicionarValePedagio.CodigoRota = pValePedagioSelect.CodigoExternoTrajeto;
            }

            // The vehicle type is fixed to Caminhao for every request. Only the axle count and
            // wheel type vary with the record.
            AdicionarValePedagio.TipoVeiculo = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.TipoVeiculo.Caminhao;

            if (pValePedagioSelect.QtdTotalEixos != null)
            {
                AdicionarValePedagio.NumeroEixos = (Int32)pValePedagioSelect.QtdTotalEixos;
            }

            // The vehicle lookup decides between double and single wheels, using the same rule as
            // in the toll query request.
            if (DrateVio.Virtual.BLL.Veiculo.VeiculoRodadoDuplo(conexao, pValePedagioSelect.Veiculo))
            {
                AdicionarValePedagio.TipoRodagem = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumTipoRodagem.Dupla;
            }
            else
            {
                AdicionarValePedagio.TipoRodagem = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumTipoRodagem.Simples;
            }

            // AdicionarValePedagio assigned this value from the toll query just before building
            // the request, so the request carries the freshly queried toll value.
            if (pValePedagioSelect.ValorCartao != null)
            {
                AdicionarValePedagio.Valor = (decimal)pValePedagioSelect.ValorCartao;
            }

            // Null when no station was found, in which case PracasPedagio is left unset.
            var PracasPedagio = this.GerarXMLAdicionarValePedagioPracasPedagio(pValePedagioSelect, pRetXMLConsultarPedagios);
            if (PracasPedagio != null)
            {
                AdicionarValePedagio.PracasPedagio = PracasPedagio.ToArray();
            }

            if (pValePedagioSelect.DtPartida != null)
            {
                // AddDays keeps the time of day of the departure. A null departure leaves
                // DataValidade at its default.
                AdicionarValePedagio.DataValidade = ((DateTime)pValePedagioSelect.DtPartida).AddDays(20); // Validade da viagem a partir da data da partida
            }

            return AdicionarValePedagio;
        }

        /// <summary>
        /// Reads the toll stations from the query response XML and makes one entry per station,
        /// each with its code and a Normal tariff. It returns null rather than an empty list when
        /// the XML is empty, does not deserialize, or has no stations.
        /// </summary>
        private List<DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PracaPedagioCodigoTarifa> GerarXMLAdicionarValePedagioPracasPedagio(TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect, String pRetXMLConsultarPedagios)
        {
            List<DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PracaPedagioCodigoTarifa> lstconsultapracapedagio = null;
            if (!String.IsNullOrEmpty(pRetXMLConsultarPedagios))
            {
                // Reads the text back as a ConsultarPedagiosParceiroResponse, the same type that
                // ConsultarPedagios received from the service.
                ConsultarPedagiosParceiroResponse responsePracaPedagio = Util.Helpers.Serializacao.DeSerialize<ConsultarPedagiosParceiroResponse>(pRetXMLConsultarPedagios);
                if (responsePracaPedagio != null && responsePracaPedagio.PracasPedagio != null)
                {
                    foreach (DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PracaPedagio1 pp1 in responsePracaPedagio.PracasPedagio.ToList())
                    {
                        // The list is created lazily, so the result stays null until the first
                        // station is added.
                        if (lstconsultapracapedagio == null)
                            lstconsultapracapedagio = new List<PracaPedagioCodigoTarifa>();

                        DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PracaPedagioCodigoTarifa pcp = new DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PracaPedagioCodigoTarifa();
                        pcp.Codigo = pp1.Codigo;
                        // Every station gets the Normal tariff, whatever the query returned for
                        // it.
                        pcp.TipoTarifa = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.TipoTarifa.Normal;

                        lstconsultapracapedagio.Add(pcp);
                    }
                }
            }
            return lstconsultapracapedagio;
        }

        /// <summary>
        /// Maps the add response. On success, the voucher code becomes both the trip ID and the
        /// protocol number, and a non-zero value is formatted with pt-BR. On failure, it builds one
        /// Erro message from the exception detail or from generic text. Serialized request and
        /// response are attached in both cases.
        /// </summary>
        private TypesPEF.RetornoWSAdministradora ProcessarRetornoAdicionarValePedagio(AdicionarValePedagioParceiroRequest pEnvioWS, AdicionarValePedagioParceiroResponse pRetornoWS)
        {
            TypesPEF.RetornoWSAdministradora retornoWSAdm = new TypesPEF.RetornoWSAdministradora(EnumPEF.Adiministradora.EFrete);
            TypesPEF.MensagemRetorno mensagem = new TypesPEF.MensagemRetorno();
            if (pRetornoWS.Sucesso)
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Sucesso;
                mensagem.Descricao = "Sucesso!";
                retornoWSAdm.IdViagemAdministradora = pRetornoWS.CodigoValePedagio;
                retornoWSAdm.NumeroProtocolo = pRetornoWS.CodigoValePedagio;
                // A zero value leaves PedagioValor null. For example, 123.45 becomes "123,45",
                // which AdicionarValePedagio converts back with the same culture.
                if (pRetornoWS.Valor != decimal.Zero)
                {
                    retornoWSAdm.PedagioValor = pRetornoWS.Valor.ToString(new System.Globalization.CultureInfo("pt-BR"));
                }
            }
            else
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                mensagem.CodigoErroAdministradora = null;
                // When Excecao is present, its message and code replace the null code set just
                // above.
                if (pRetornoWS.Excecao != null)
                {
                    mensagem.Descricao = pRetornoWS.Excecao.Mensagem;
                    mensagem.CodigoErroAdministradora = pRetornoWS.Excecao.Codigo;
                }
                else
                {
                    mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                    // Used when the service reports failure without exception details.
                    mensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
            }

            retornoWSAdm.Mensagens.Add(mensagem);


            // Only the URL goes to Serialize here. The login and toll query mappings also pass the
            // certificate serial.
            String[] parametrosjson = new String[] { "URL Web Service: " + this.Configuracao.UrlWebService };

            retornoWSAdm.ArquivoEnvio = Virtual.Util.Helpers.Serializacao.Serialize(pEnvioWS, parametrosjson);
            retornoWSAdm.ArquivoRetorno = Virtual.Util.Helpers.Serializacao.Serialize(pRetornoWS, parametrosjson);
            retornoWSAdm.TagRetorno = null;

            return retornoWSAdm;
        }

        /// <summary>
        /// Cancels an issued voucher with the given reason. It loads the record, logs in, and sends
        /// the stored voucher code and the reason. After recording the exchange, it marks the
        /// record cancelled locally only when the service reports no error. Any failure yields
        /// Falho with the exception text; internal status code 1 is not set on this path.
        /// </summary>
        public TypesIntegracaoValePedagio.RetornoValePedagio CancelarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, String pMotivoCancelamento)
        {
            TypesIntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new TypesIntegracaoValePedagio.RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };
            try
            {
                // buscar os dados do vale pedagio selecionado
                TypesIntegracaoValePedagio.ValePedagioSelectRetorno ValePedagioSelect = BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (ValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", ValePedagioSelect.Mensagem));
                }
                this.Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                // The voucher code sent is the IdViagemAdministradora stored when the voucher was
                // added.
                DrateVio.Virtual.Services.WS.ValePedagio.EFrete.CancelarValePedagioParceiroRequest ValePedagioEnvio = this.GerarXMLCancelarValePedagio(ValePedagioSelect, pMotivoCancelamento);
                DrateVio.Virtual.Services.WS.ValePedagio.EFrete.CancelarValePedagioParceiroResponse retorno = null;
                using (ValePedagioParceiroService ws = new ValePedagioParceiroService())
                {
                    // caso possua, adiciona certificado digital na chamada do webservice.
                    if (String.IsNullOrEmpty(efretetoken))
                    {
                        ws.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));
                    }
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    ws.Url = this.Configuracao.UrlWebService;
                    ws.Timeout = 300000;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // necessario casos de framework mais atual que 4.5
                    retorno = ws.CancelarValePedagio(ValePedagioEnvio);
                }

                TypesPEF.RetornoWSAdministradora retornoWS = this.ProcessarRetornoCancelarValePedagio(ValePedagioEnvio, retorno);
                // The keys come from the loaded record through .Value. A null key throws
                // InvalidOperationException, which is caught like any other failure.
                BLLValePedagio_Arquivo.Gravar(conexao, ValePedagioSelect.Grupo.Value, ValePedagioSelect.Empresa.Value, ValePedagioSelect.Filial.Value, ValePedagioSelect.Unidade.Value, ValePedagioSelect.DiferenciadorSequencia.Value, ValePedagioSelect.Sequencia.Value, retornoWS.AdministradoraPEF, TypesIntegracaoValePedagioEnums.TipoProcessamento.Cancelar, this.Sequencia.ToString(), (retornoWS.Mensagens != null && retornoWS.Mensagens.Where(x => x.Tipo == EnumPEF.TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                SaveXml("CancelarValePedagio", ValePedagioSelect.Sequencia.Value.ToString(), (XmlDocument)retornoWS.ArquivoEnvio, (XmlDocument)retornoWS.ArquivoRetorno);
                // Throws before the update, so a rejected cancellation leaves the local record
                // untouched.
                ProcessaMensagensAdministradora(retornoWS);

                // The update sets internal status 6, takes the cancellation time from the local
                // clock through DateTime.Now, and clears the administrator status. The add path
                // uses server time instead.
                DrateVio.Virtual.Types.ValePedagio vp = new DrateVio.Virtual.Types.ValePedagio()
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    Filial = pFilial,
                    Unidade = pUnidade,
                    DiferenciadorSequencia = pDiferenciadorSequencia,
                    Sequencia = pSequencia,
                    SituacaoInterno = 6,
                    DtCancelamento = DateTime.Now,
                    SituacaoAdministradora = null
                };
                BLL.ValePedagio.Update(conexao, vp);

                retornoWSDrateVio.SituacaoEnvio = TypesIntegracaoValePedagioEnums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "Cancelado com sucesso";
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falho;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the cancel request: the token when present, the integrator hash, the client
        /// document from CnpjFilialMatriz, the stored voucher code and the reason exactly as given.
        /// </summary>
        private DrateVio.Virtual.Services.WS.ValePedagio.EFrete.CancelarValePedagioParceiroRequest GerarXMLCancelarValePedagio(TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio, String pMotivoCancelamento)
        {
            DrateVio.Virtual.Services.WS.ValePedagio.EFrete.CancelarValePedagioParceiroRequest CancelarValePedagio = new DrateVio.Virtual.Services.WS.ValePedagio.EFrete.CancelarValePedagioParceiroRequest();

            if (!String.IsNullOrEmpty(this.efretetoken))
            {
                CancelarValePedagio.Token = this.efretetoken;
            }

            CancelarValePedagio.Integrador = this.efreteHash;
            CancelarValePedagio.ClienteCpfCnpj = pValePedagio.CnpjFilialMatriz;
            CancelarValePedagio.CodigoValePedagio = pValePedagio.IdViagemAdministradora;
            CancelarValePedagio.Motivo = pMotivoCancelamento;
            CancelarValePedagio.Versao = 1;

            return CancelarValePedagio;
        }

        /// <summary>
        /// Maps the cancel response to Sucesso with fixed text, or to Erro with the exception
        /// message and code, or with generic text when no exception is present. Nothing else from
        /// the response is copied back.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoCancelarValePedagio(DrateVio.Virtual.Services.WS.ValePedagio.EFrete.CancelarValePedagioParceiroRequest pEnvioWS, DrateVio.Virtual.Services.WS.ValePedagio.EFrete.CancelarValePedagioParceiroResponse pRetornoWS)
        {
            DrateVio.Virtual.Types.PEF.RetornoWSAdministradora retornoWSAdm = new DrateVio.Virtual.Types.PEF.RetornoWSAdministradora(EnumPEF.Adiministradora.EFrete);
            DrateVio.Virtual.Types.PEF.MensagemRetorno mensagem = new DrateVio.Virtual.Types.PEF.MensagemRetorno();
            if (pRetornoWS.Sucesso)
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Sucesso;
                mensagem.Descricao = "Sucesso!";
            }
            else
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                if (pRetornoWS.Excecao != null)
                {
                    mensagem.Descricao = pRetornoWS.Excecao.Mensagem;
                    mensagem.CodigoErroAdministradora = pRetornoWS.Excecao.Codigo;
                }
                else
                {
                    mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                    mensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
            }

            retornoWSAdm.Mensagens.Add(mensagem);


            String[] parametrosjson = new String[] { "URL Web Service: " + this.Configuracao.UrlWebService };

            retornoWSAdm.ArquivoEnvio = Virtual.Util.Helpers.Serializacao.Serialize(pEnvioWS, parametrosjson);
            retornoWSAdm.ArquivoRetorno = Virtual.Util.Helpers.Serializacao.Serialize(pRetornoWS, parametrosjson);
            retornoWSAdm.TagRetorno = null;

            return retornoWSAdm;
        }

        /// <summary>
        /// Queries the tolls on the record's route. It builds origin, destination and stopover
        /// points, sends the query and records the exchange. On success, it stores the value
        /// through ValePedagioProcessarTransmitir. The result carries the value, the route code
        /// and, when pRetornarPracaPedagio is true, the serialized response XML in NumeroProtocolo.
        /// Unlike the add, cancel, voucher query and receipt operations, it reads the outcome from
        /// the first message instead of calling ProcessaMensagensAdministradora, and it logs
        /// exceptions with their stack trace.
        /// </summary>
        public TypesIntegracaoValePedagio.RetornoValePedagio ConsultarPedagios(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, Boolean pRetornarPracaPedagio = false)
        {
            TypesIntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new TypesIntegracaoValePedagio.RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };

            try
            {
                // buscar os dados do vale pedagio selecionado
                TypesIntegracaoValePedagio.ValePedagioSelectRetorno ValePedagioSelect = BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (ValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", ValePedagioSelect.Mensagem));
                }
                this.Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                // .Value on the nullable keys throws when a key is null, and the exception lands
                // in the catch block.
                DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarPedagiosParceiroRequest ConsultarPedagioEnvio = this.GerarXMLConsultarPedagios(ValePedagioSelect.Grupo.Value, ValePedagioSelect.Empresa.Value, ValePedagioSelect.Trajeto, ValePedagioSelect);
                DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarPedagiosParceiroResponse retorno = null;
                using (ValePedagioParceiroService ws = new ValePedagioParceiroService())
                {
                    // caso possua, adiciona certificado digital na chamada do webservice.
                    if (String.IsNullOrEmpty(efretetoken))
                    {
                        ws.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));
                    }
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    ws.Url = this.Configuracao.UrlWebService;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // necessario casos de framework mais atual que 4.5
                    retorno = ws.ConsultarPedagios(ConsultarPedagioEnvio);
                }


                // The (int) cast of the nullable Trajeto throws when the record has no route.
                TypesPEF.RetornoWSAdministradora retornoWS = this.ProcessarRetornoConsultarPedagios((int)ValePedagioSelect.Trajeto, ConsultarPedagioEnvio, retorno);
                BLLValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoWS.AdministradoraPEF, TypesIntegracaoValePedagio.Enums.TipoProcessamento.ConsultarPedagios, this.Sequencia.ToString(), (retornoWS.Mensagens != null && retornoWS.Mensagens.Where(x => x.Tipo == EnumPEF.TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                SaveXml("ConsultarPedagios", pSequencia.ToString(), (XmlDocument)retornoWS.ArquivoEnvio, (XmlDocument)retornoWS.ArquivoRetorno);
                // ProcessarRetornoConsultarPedagios adds exactly one message, so the first message
                // holds the query outcome.
                if (retornoWS.Mensagens.FirstOrDefault().Tipo == EnumPEF.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                    // Salva a roteirizacao consultada.
                    TypesIntegracaoValePedagio.RetornoValePedagioProcessarTransmitir retornoProcessarTransmitir = BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                        TypesIntegracaoValePedagio.Enums.TipoProcessamento.ConsultarPedagios, null, BLL.Generico.DataHoraServidor(conexao), null, null, null, Convert.ToDecimal(retornoWS.PedagioValor, new System.Globalization.CultureInfo("pt-BR")), null, retornoWS.IdRoteirizacaoAdministradora);

                    // A failed update raises an exception, which turns the whole query into Falho
                    // even though the service answered successfully.
                    if (retornoProcessarTransmitir.erro)
                    {
                        String Mensagem = String.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoProcessarTransmitir.mensagem);
                        LogProvider.LogAtual.AddMensagem(Mensagem, TipoMensagemLog.ssis_Server);
                        throw new Exception(Mensagem);
                    }
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falho;
                }
                // On success this appends "Sucesso!". On failure it appends the service or generic
                // error text.
                retornoWS.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

                retornoWSDrateVio.IdViagemAdministradora = retornoWS.IdViagemAdministradora;
                retornoWSDrateVio.ValorPedagio = retornoWS.PedagioValor;
                retornoWSDrateVio.RotaID = retornoWS.RotaID;
                if (pRetornarPracaPedagio)
                {
                    // OuterXml of the serialized response. AdicionarValePedagio deserializes this
                    // text to read the station list.
                    retornoWSDrateVio.NumeroProtocolo = ((XmlNode)retornoWS.ArquivoRetorno).OuterXml;
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falho;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                // Message and stack trace go to the server log, and the result carries only the
                // message.
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.ssis_Server);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.ssis_Server);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the toll query request: token when present, integrator hash, client document,
        /// toll partner from the payment form, route points, route code and vehicle details.
        /// Everything it sends is read from pValePedagioSelect and from the vehicle lookup.
        /// </summary>
        private DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarPedagiosParceiroRequest GerarXMLConsultarPedagios(Int32 pGrupo, Int32 pEmpresa, Int32? pTrajeto, TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect)
        {
            DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarPedagiosParceiroRequest ConsultarPedagios = new DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarPedagiosParceiroRequest();

            if (!String.IsNullOrEmpty(this.efretetoken))
            {
                ConsultarPedagios.Token = this.efretetoken;
            }

            ConsultarPedagios.Integrador = this.efreteHash;
            ConsultarPedagios.ClienteCpfCnpj = pValePedagioSelect.CnpjFilialMatriz;
            ConsultarPedagios.Versao = 1;

            // Uses the same three-way payment form mapping as the add request. Other values leave
            // ParceiroPedagio unset.
            if (pValePedagioSelect.FormaPagamento == (Int32)TypesValePedagioWSAdministradora.Enums.Administradora.SemParar)
            {
                ConsultarPedagios.ParceiroPedagio = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumParceiroPedagio.SemParar;
            }
            else if (pValePedagioSelect.FormaPagamento == (Int32)TypesValePedagioWSAdministradora.Enums.Administradora.MoveMais)
            {
                ConsultarPedagios.ParceiroPedagio = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumParceiroPedagio.MoveMais;
            }
            else if (pValePedagioSelect.FormaPagamento == (Int32)TypesValePedagioWSAdministradora.Enums.Administradora.Veloe)
            {
                ConsultarPedagios.ParceiroPedagio = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumParceiroPedagio.Veloe;
            }

            ConsultarPedagios.Origem = this.GerarXMLConsultarPedagiosOrigem(pValePedagioSelect);
            ConsultarPedagios.Destino = this.GerarXMLConsultarPedagiosDestino(pValePedagioSelect);
            // Null when no stopover qualifies, which leaves PontosInteresse unset.
            var PontosInteresse = this.GerarXMLConsultarPedagiosPontosInteresse(pValePedagioSelect);

            if (PontosInteresse != null)
            {
                ConsultarPedagios.PontosInteresse = PontosInteresse.ToArray();
            }

            // The route code is sent only when the record already has one. Otherwise the service
            // works out the route from the points.
            if (!String.IsNullOrEmpty(pValePedagioSelect.CodigoExternoTrajeto))
            {
                ConsultarPedagios.CodigoRota = pValePedagioSelect.CodigoExternoTrajeto;
            }

            ConsultarPedagios.TipoVeiculo = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.TipoVeiculo.Caminhao;

            if (pValePedagioSelect.QtdTotalEixos != null)
            {
                ConsultarPedagios.NumeroEixos = (Int32)pValePedagioSelect.QtdTotalEixos;
            }

            if (DrateVio.Virtual.BLL.Veiculo.VeiculoRodadoDuplo(conexao, pValePedagioSelect.Veiculo))
            {
                ConsultarPedagios.TipoRodagem = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumTipoRodagem.Dupla;
            }
            else
            {
                ConsultarPedagios.TipoRodagem = DrateVio.Virtual.Services.WS.ValePedagio.EFrete.EnumTipoRodagem.Simples;
            }

            ConsultarPedagios.Placa = pValePedagioSelect.Veiculo;

            return ConsultarPedagios;
        }

        /// <summary>
        /// Builds the origin point with the municipality code when present. Coordinates are added
        /// only when latitude and longitude are both non-null and non-zero. For example, latitude
        /// -23.5 with longitude 0 sends only the code.
        /// </summary>
        private PontoRotaParceiro GerarXMLConsultarPedagiosOrigem(TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect)
        {
            DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PontoRotaParceiro origem = new DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PontoRotaParceiro();
            if (pValePedagioSelect.CodigoIbgeOrigem != null)
            {
                origem.CodigoMunicipio = (Int32)pValePedagioSelect.CodigoIbgeOrigem;
            }

            if (pValePedagioSelect.LatitudeOrigem != null)
            {
                if (pValePedagioSelect.LatitudeOrigem != 0)
                {
                    if (pValePedagioSelect.LongitudeOrigem != null)
                    {
                        if (pValePedagioSelect.LongitudeOrigem != 0)
                        {
                            origem.Latitude = (Decimal)pValePedagioSelect.LatitudeOrigem;
                            origem.Longitude = (Decimal)pValePedagioSelect.LongitudeOrigem;
                        }
                    }
                }
            }
            return origem;
        }

        /// <summary>
        /// Builds the destination point using the same rule as the origin: code when present, and
        /// coordinates only when both are non-null and non-zero.
        /// </summary>
        private PontoRotaParceiro GerarXMLConsultarPedagiosDestino(TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect)
        {
            DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PontoRotaParceiro destino = new DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PontoRotaParceiro();
            if (pValePedagioSelect.CodigoIbgeDestino != null)
            {
                destino.CodigoMunicipio = (Int32)pValePedagioSelect.CodigoIbgeDestino;
            }

            if (pValePedagioSelect.LatitudeDestino != null)
            {
                if (pValePedagioSelect.LatitudeDestino != 0)
                {
                    if (pValePedagioSelect.LongitudeDestino != null)
                    {
                        if (pValePedagioSelect.LongitudeDestino != 0)
                        {
                            destino.Latitude = (Decimal)pValePedagioSelect.LatitudeDestino;
                            destino.Longitude = (Decimal)pValePedagioSelect.LongitudeDestino;
                        }
                    }
                }
            }
            return destino;
        }

        /// <summary>
        /// Loads the route stopovers of the record and turns each usable one into a point, in the
        /// order returned by SelectTrajetoValePedagio. It throws on the first stopover flagged Erro
        /// and returns null when no stopover qualifies.
        /// </summary>
        private List<PontoRotaParceiro> GerarXMLConsultarPedagiosPontosInteresse(TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagioSelect)
        {
            List<DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PontoRotaParceiro> lstpontointeresse = null;
            TypesIntegracaoValePedagio.ValePedagioSelectTrajetoRetorno[] arrTrajeto = DrateVio.Virtual.BLL.ValePedagio.SelectTrajetoValePedagio(conexao, (Int32)pValePedagioSelect.Grupo, (Int32)pValePedagioSelect.Empresa, (Int32)pValePedagioSelect.Filial, (Int32)pValePedagioSelect.Unidade, (Int32)pValePedagioSelect.DiferenciadorSequencia, (Int32)pValePedagioSelect.Sequencia).ToArray();
            foreach (TypesIntegracaoValePedagio.ValePedagioSelectTrajetoRetorno Trajeto in arrTrajeto)
            {
                if (Trajeto.Erro)
                {
                    throw new Exception(String.Format("{0}", Trajeto.Mensagem));
                }
                // A stopover is skipped only when both its code and its latitude are missing or
                // zero. For example, code 0 with latitude -23.5 and longitude -46.6 yields a point
                // with coordinates only.
                if ((Trajeto.CodigoIbge == null || Trajeto.CodigoIbge == 0) && (Trajeto.Latitude == null || Trajeto.Latitude == 0))
                    continue;
                if (lstpontointeresse == null)
                    lstpontointeresse = new List<PontoRotaParceiro>();

                DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PontoRotaParceiro pontointeresse = new DrateVio.Virtual.Services.WS.ValePedagio.EFrete.PontoRotaParceiro();
                if (Trajeto.CodigoIbge != null && Trajeto.CodigoIbge != 0)
                {
                    pontointeresse.CodigoMunicipio = (Int32)Trajeto.CodigoIbge;
                }

                if (Trajeto.Latitude != null)
                {
                    if (Trajeto.Latitude != 0)
                    {
                        if (Trajeto.Longitude != null)
                        {
                            if (Trajeto.Longitude != 0)
                            {
                                pontointeresse.Latitude = (Decimal)Trajeto.Latitude;
                                pontointeresse.Longitude = (Decimal)Trajeto.Longitude;
                            }
                        }
                    }
                }

                // Each kept stopover adds one point, so the list keeps the stopover order of the
                // lookup.
                lstpontointeresse.Add(pontointeresse);
            }

            return lstpontointeresse;

        }

        /// <summary>
        /// Maps the toll query response. On success, it formats the value with pt-BR, even when it
        /// is zero, and copies the route code. On failure, it builds an Erro message from the
        /// exception detail or from generic text.
        /// </summary>
        private TypesPEF.RetornoWSAdministradora ProcessarRetornoConsultarPedagios(int pTrajeto, DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarPedagiosParceiroRequest pEnvio, DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarPedagiosParceiroResponse pRetorno)
        {
            TypesPEF.RetornoWSAdministradora retornoWSAdm = new TypesPEF.RetornoWSAdministradora(EnumPEF.Adiministradora.EFrete);
            TypesPEF.MensagemRetorno mensagem = new TypesPEF.MensagemRetorno();
            if (pRetorno.Sucesso)
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Sucesso;
                mensagem.Descricao = "Sucesso!";
                // Zero gives "0" and 123.45 gives "123,45". The Add and voucher query mappings
                // leave a zero value null instead.
                retornoWSAdm.PedagioValor = pRetorno.Valor.ToString(new System.Globalization.CultureInfo("pt-BR"));
                retornoWSAdm.RotaID = pRetorno.CodigoRota;
            }
            else
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                if (pRetorno.Excecao != null)
                {
                    mensagem.Descricao = pRetorno.Excecao.Mensagem;
                    mensagem.CodigoErroAdministradora = pRetorno.Excecao.Codigo;
                }
                else
                {
                    mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                    mensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
            }

            retornoWSAdm.Mensagens.Add(mensagem);

            // The certificate serial and the URL are passed to Serialize, as in the login mapping.
            String[] parametrosjson = new String[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };

            retornoWSAdm.ArquivoEnvio = Virtual.Util.Helpers.Serializacao.Serialize(pEnvio, parametrosjson);
            retornoWSAdm.ArquivoRetorno = Virtual.Util.Helpers.Serializacao.Serialize(pRetorno, parametrosjson);
            retornoWSAdm.TagRetorno = null;

            return retornoWSAdm;
        }

        /// <summary>
        /// Queries an issued voucher by its stored code and records the exchange. Any error message
        /// from the service is raised as an exception. On success it returns the trip ID,
        /// administrator status and value. Failures yield Falho with internal status code 1, and
        /// the message and stack trace are written to the log.
        /// </summary>
        public TypesIntegracaoValePedagio.RetornoValePedagio ConsultarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            TypesIntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new TypesIntegracaoValePedagio.RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };
            try
            {
                // buscar os dados do vale pedagio selecionado
                TypesIntegracaoValePedagio.ValePedagioSelectRetorno ValePedagioSelect = BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (ValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", ValePedagioSelect.Mensagem));
                }
                this.Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarValePedagioParceiroRequest ConsultarValePedagioEnvio = this.GerarXMLConsultarValePedagio(ValePedagioSelect);
                ConsultarValePedagioParceiroResponse retorno = null;
                using (ValePedagioParceiroService ws = new ValePedagioParceiroService())
                {
                    // caso possua, adiciona certificado digital na chamada do webservice.
                    if (String.IsNullOrEmpty(efretetoken))
                    {
                        ws.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));
                    }
                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    ws.Url = this.Configuracao.UrlWebService;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // necessario casos de framework mais atual que 4.5
                    retorno = ws.ConsultarValePedagio(ConsultarValePedagioEnvio);
                }

                TypesPEF.RetornoWSAdministradora retornoWS = this.ProcessarRetornoConsultarValePedagio(ConsultarValePedagioEnvio, retorno);
                BLLValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retornoWS.AdministradoraPEF, TypesIntegracaoValePedagioEnums.TipoProcessamento.Consultar, null, (retornoWS.Mensagens != null && retornoWS.Mensagens.Where(x => x.Tipo == EnumPEF.TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);
                SaveXml("ConsultarValePedagio", pSequencia.ToString(), (XmlDocument)retornoWS.ArquivoEnvio, (XmlDocument)retornoWS.ArquivoRetorno);

                // Raises service errors, so the lines below run only for a successful answer.
                ProcessaMensagensAdministradora(retornoWS);


                // Appends "Sucesso!", because only the success message reaches this point.
                retornoWS.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.IdViagemAdministradora = retornoWS.IdViagemAdministradora;
                retornoWSDrateVio.CodigoSituacaoAdministradora = retornoWS.StatusViagemConsultada;
                retornoWSDrateVio.ValorPedagio = retornoWS.PedagioValor;
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falho;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.ssis_Server);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.ssis_Server);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the voucher query request: the token when present, the integrator hash, the
        /// client document and the voucher code stored when the voucher was added.
        /// </summary>
        private DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarValePedagioParceiroRequest GerarXMLConsultarValePedagio(TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio)
        {
            DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarValePedagioParceiroRequest consultar = new DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarValePedagioParceiroRequest();

            if (!String.IsNullOrEmpty(this.efretetoken))
            {
                consultar.Token = this.efretetoken;
            }

            consultar.Integrador = this.efreteHash;
            consultar.ClienteCpfCnpj = pValePedagio.CnpjFilialMatriz;
            consultar.CodigoValePedagio = pValePedagio.IdViagemAdministradora;
            consultar.Versao = 1;

            return consultar;
        }

        /// <summary>
        /// Maps the voucher query response. On success, it copies the voucher code as the trip ID,
        /// ProtocoloServico as text when present, and a non-zero value formatted with pt-BR. On
        /// failure, it builds an Erro message from the exception detail or from generic text.
        /// </summary>
        private TypesPEF.RetornoWSAdministradora ProcessarRetornoConsultarValePedagio(DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarValePedagioParceiroRequest pEnvioWS, DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ConsultarValePedagioParceiroResponse pRetornoWS)
        {
            TypesPEF.RetornoWSAdministradora retornoWSAdm = new TypesPEF.RetornoWSAdministradora(EnumPEF.Adiministradora.EFrete);
            TypesPEF.MensagemRetorno mensagem = new TypesPEF.MensagemRetorno();
            if (pRetornoWS.Sucesso)
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Sucesso;
                mensagem.Descricao = "Sucesso!";
                retornoWSAdm.IdViagemAdministradora = pRetornoWS.CodigoValePedagio;

                if (pRetornoWS.ProtocoloServico != null)
                {
                    retornoWSAdm.NumeroProtocolo = pRetornoWS.ProtocoloServico.ToString();
                }

                if (pRetornoWS.Valor != decimal.Zero)
                {
                    retornoWSAdm.PedagioValor = pRetornoWS.Valor.ToString(new System.Globalization.CultureInfo("pt-BR"));
                }

            }
            else
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                if (pRetornoWS.Excecao != null)
                {
                    mensagem.Descricao = pRetornoWS.Excecao.Mensagem;
                    mensagem.CodigoErroAdministradora = pRetornoWS.Excecao.Codigo;
                }
                else
                {
                    mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                    mensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
                // Runs after the branch above, so for this operation the error code is always
                // cleared and only the description remains.
                mensagem.CodigoErroAdministradora = null;
            }

            retornoWSAdm.Mensagens.Add(mensagem);


            String[] parametrosjson = new String[] { "URL Web Service: " + this.Configuracao.UrlWebService };

            retornoWSAdm.ArquivoEnvio = Virtual.Util.Helpers.Serializacao.Serialize(pEnvioWS, parametrosjson);
            retornoWSAdm.ArquivoRetorno = Virtual.Util.Helpers.Serializacao.Serialize(pRetornoWS, parametrosjson);
            retornoWSAdm.TagRetorno = null;

            return retornoWSAdm;
        }

        /// <summary>
        /// Fetches the PDF receipt of an issued voucher using its stored code. It records the
        /// exchange under TipoProcessamento.CS and raises any service error. On success, the
        /// protocol becomes the file name and the PDF the file content. Failures yield Falho with
        /// the exception text only.
        /// </summary>
        public TypesIntegracaoValePedagio.RetornoValePedagioRecibo ObterReciboPdf(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            TypesIntegracaoValePedagio.RetornoValePedagioRecibo retornoWSDrateVio = new TypesIntegracaoValePedagio.RetornoValePedagioRecibo(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };
            try
            {
                // buscar os dados do vale pedagio selecionado
                TypesIntegracaoValePedagio.ValePedagioSelectRetorno ValePedagioSelect = BLL.ValePedagio.SelectValePedagio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (ValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", ValePedagioSelect.Mensagem));
                }
                this.Login(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ObterReciboPdfParceiroRequest ObterReciboPdf = this.GerarXMLObterReciboPdf(ValePedagioSelect);
                DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ObterReciboPdfParceiroResponse retorno = null;
                using (ValePedagioParceiroService ws = new ValePedagioParceiroService())
                {
                    // caso possua, adiciona certificado digital na chamada do webservice.
                    if (String.IsNullOrEmpty(efretetoken))
                    {
                        ws.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));
                    }
                    ws.Proxy = Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    ws.Url = this.Configuracao.UrlWebService;
                    ws.Timeout = 300000;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // necessario casos de framework mais atual que 4.5
                    retorno = ws.ObterReciboPdf(ObterReciboPdf);
                }

                TypesPEF.RetornoWSAdministradora retornoWS = this.ProcessarRetornoObterReciboPdf(ObterReciboPdf, retorno);
                // The keys come from the loaded record through casts. A null key throws
                // InvalidOperationException, which is caught like any other failure.
                BLLValePedagio_Arquivo.Gravar(conexao, (int)ValePedagioSelect.Grupo, (int)ValePedagioSelect.Empresa, (int)ValePedagioSelect.Filial, (int)ValePedagioSelect.Unidade, (int)ValePedagioSelect.DiferenciadorSequencia, (int)ValePedagioSelect.Sequencia, retornoWS.AdministradoraPEF, TypesIntegracaoValePedagio.Enums.TipoProcessamento.CS, this.Sequencia.ToString(), (retornoWS.Mensagens != null && retornoWS.Mensagens.Where(x => x.Tipo == EnumPEF.TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0, retornoWS.MensagemCompleta, retornoWS.ArquivoEnvio, retornoWS.ArquivoRetorno, true);                
                SaveXml("ObterReciboPedagio", ValePedagioSelect.Sequencia.Value.ToString(), (XmlDocument)retornoWS.ArquivoEnvio, (XmlDocument)retornoWS.ArquivoRetorno);

                ProcessaMensagensAdministradora(retornoWS);

                retornoWSDrateVio.SituacaoEnvio = TypesIntegracaoValePedagioEnums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "sucesso";
                // The file name is the protocol text, which stays null when the service sent no
                // ProtocoloServico.
                retornoWSDrateVio.nomearquivo = retornoWS.NumeroProtocolo;
                retornoWSDrateVio.conteudoarquivo = retornoWS.EFretePdf;
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = TypesIntegracaoValePedagioEnums.SituacaoEnvio.Falho;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the receipt request: the token when present, the integrator hash, the client
        /// document and the stored voucher code.
        /// </summary>
        private DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ObterReciboPdfParceiroRequest GerarXMLObterReciboPdf(TypesIntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio)
        {
            ObterReciboPdfParceiroRequest request = new ObterReciboPdfParceiroRequest();

            if (!String.IsNullOrEmpty(this.efretetoken))
            {
                request.Token = this.efretetoken;
            }

            request.Integrador = this.efreteHash;
            request.ClienteCpfCnpj = pValePedagio.CnpjFilialMatriz;
            request.CodigoValePedagio = pValePedagio.IdViagemAdministradora;
            request.Versao = 1;
            return request;
        }

        /// <summary>
        /// Maps the receipt response. On success, it copies the protocol as text and the PDF
        /// content when each is present. On failure, it builds an Erro message from the exception
        /// detail or from generic text.
        /// </summary>
        private TypesPEF.RetornoWSAdministradora ProcessarRetornoObterReciboPdf(DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ObterReciboPdfParceiroRequest pEnvioWS, DrateVio.Virtual.Services.WS.ValePedagio.EFrete.ObterReciboPdfParceiroResponse pRetornoWS)
        {
            TypesPEF.RetornoWSAdministradora retornoWSAdm = new TypesPEF.RetornoWSAdministradora(EnumPEF.Adiministradora.EFrete);
            TypesPEF.MensagemRetorno mensagem = new TypesPEF.MensagemRetorno();
            if (pRetornoWS.Sucesso)
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Sucesso;
                mensagem.Descricao = "Sucesso!";

                if (pRetornoWS.ProtocoloServico != null)
                {
                    retornoWSAdm.NumeroProtocolo = pRetornoWS.ProtocoloServico.ToString();
                }

                if (pRetornoWS.Pdf != null)
                {
                    retornoWSAdm.EFretePdf = pRetornoWS.Pdf;
                }

            }
            else
            {
                mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                if (pRetornoWS.Excecao != null)
                {
                    mensagem.Descricao = pRetornoWS.Excecao.Mensagem;
                    mensagem.CodigoErroAdministradora = pRetornoWS.Excecao.Codigo;
                }
                else
                {
                    mensagem.Tipo = EnumPEF.TipoMensagemRetorno.Erro;
                    mensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
                }
                // As in the voucher query mapping, the error code is cleared after the branch, so
                // only the description is kept.
                mensagem.CodigoErroAdministradora = null;
            }

            retornoWSAdm.Mensagens.Add(mensagem);


            String[] parametrosjson = new String[] { "URL Web Service: " + this.Configuracao.UrlWebService };

            retornoWSAdm.ArquivoEnvio = Virtual.Util.Helpers.Serializacao.Serialize(pEnvioWS, parametrosjson);
            retornoWSAdm.ArquivoRetorno = Virtual.Util.Helpers.Serializacao.Serialize(pRetornoWS, parametrosjson);
            retornoWSAdm.TagRetorno = null;

            return retornoWSAdm;
        }
    }

}
