/*
 * Connects freight contracts (PEF) to the SemParar Empresas SOAP service through the Rodocred
 * client, to authenticate, cancel a trip or an aggregate contract, list trips and detail a trip.
 * Each trip operation loads the PEF record when it is not given, then calls AutenticarCliente,
 * which keeps the token and transaction number in instance fields and skips the service once a
 * token exists. Each operation then builds a typed request, calls the service with the configured
 * proxy and URL under TLS 1.2, and turns the response into a RetornoWSAdministradora holding one
 * message. The request and response XML are saved to disk, and the result goes to the BLL layer to
 * be persisted or validated. Exceptions inside the trip operations become a NaoEnviado/Erro result
 * and are logged.
 */
using System;
using System.Linq;
using System.Xml;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.BLL.PEF;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using WS = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2;
    using Enums = DrateVio.Virtual.Types.PEF.Enums;
    using PEF = DrateVio.Virtual.Types.PEF.PEF;

    public partial class SemPararEmpresasVersao2 : BaseObject
    {
        #region Atributos
        /// <summary>
        /// Connection used to load PEF data through the BLL layer and to write error log lines in
        /// the catch blocks.
        /// </summary>
        private PelvivioConnection pelvivioConnection = null;
        /// <summary>
        /// Group and company codes passed to CarregarDadosGenericos when a PEF must be loaded.
        /// AutenticarCliente also stamps them into its result, so an early return from
        /// authentication carries these values instead of the PEF's own.
        /// </summary>
        private int grupo = 0;
        private int empresa = 0;
        /// <summary>
        /// Cached service token. Once it is non-empty, AutenticarCliente returns Enviado without
        /// calling the service again. It is reset to "" only when credentials are missing.
        /// </summary>
        private string tokenAutenticacao = null;
        /// <summary>
        /// Transaction number from the last authentication response; it is overwritten on each real
        /// authentication call.
        /// </summary>
        private string numeroTransacao = null;
        /// <summary>
        /// Proxy settings converted by Network.CreateWebProxy before every service call.
        /// </summary>
        private ProxySettings proxy = null;
        /// <summary>
        /// Holds the login (ID, Usuario, Senha) and the web service URL that every call and message
        /// uses.
        /// </summary>
        private ConfiguracaoIntegracaoAdministradora Configuracao = null;
        #endregion
        #region Funções DrateVio
        /// <summary>
        /// Writes a request/response XML pair into a year/month/day folder layout under PEF and
        /// SemPararEmpresas, with pContext as the service subfolder. Callers pass the operation
        /// name as the context and the PEF sequence as the name suffix, so each operation's files
        /// are grouped per contract.
        /// </summary>
        private void SaveXml(
            string pContext,
            string pComplementoNome,
            XmlDocument pXmlEnvio,
            XmlDocument pXmlRetorno)
        {
            //Recuperar o retorno e a solicitação
            using (FileSystemHelper vFile = new FileSystemHelper())
            {
                vFile.DirectoryStyle = DirectoryStyle.YearMonthDay;
                vFile.ServiceName = "PEF";
                vFile.PartnerName = "SemPararEmpresas";
                vFile.PartnerServiceName = pContext.ToString();
                vFile.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }
        #endregion
        #region Autenticar Cliente
        /// <summary>
        /// Makes sure a token exists before any trip call. It returns NaoEnviado when credentials
        /// are incomplete or the service answers with an error, and callers stop on that status.
        /// This method has no try block, so a service or conversion exception propagates to the
        /// caller, whose catch then handles it.
        /// </summary>
        public RetornoWSDrateVio AutenticarCliente(long pSequenciaPef, int pAdministradoraPef)
        {

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = grupo;
            retorno.EmpresaPEF = empresa;
            retorno.SequenciaPEF = pSequenciaPef;

            // All three credentials are required. Any empty one fails immediately and clears the
            // cached token, so the next call also re-checks the credentials.
            if (String.IsNullOrEmpty(Configuracao.Login.ID) ||
                String.IsNullOrEmpty(Configuracao.Login.Senha) ||
                String.IsNullOrEmpty(Configuracao.Login.Usuario))
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.NaoEnviado;
                retorno.MensagemCompleta = "ID do Cliente, Usuário e senha não definidos.";
                tokenAutenticacao = "";
                return retorno;
            }
            else if (!String.IsNullOrEmpty(tokenAutenticacao))
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Enviado;
                retorno.MensagemCompleta = "Token já está foi gerado.";
                return retorno;
            }

            WS.AutenticarClienteRequest wEnvio = GerarXMLAutenticarCliente();
            WS.AutenticarClienteResponse wRetorno = null;

            #region Webservice
            using (WS.Rodocred webService = new WS.Rodocred())
            {
                webService.Proxy = Network.CreateWebProxy(proxy);
                webService.Url = Configuracao.UrlWebService;
                // ServicePointManager is process-wide, so this assignment forces TLS 1.2 for every
                // later connection in the process, not only this client.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                wRetorno = webService.AutenticarCliente(wEnvio);
            }
            #endregion

            RetornoWSAdministradora retornoADM = ProcessarRetornoAutenticarCliente(wEnvio, wRetorno);
            SaveXml("AutenticarCliente", pSequenciaPef.ToString(),
                    (XmlDocument)retornoADM.ArquivoEnvio, (XmlDocument)retornoADM.ArquivoRetorno);

            // ProcessarRetornoAutenticarCliente adds exactly one message, so the first message
            // decides the outcome.
            if (retornoADM.Mensagens.FirstOrDefault().Tipo == Enums.TipoMensagemRetorno.Sucesso)
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Enviado;
            }
            else
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.NaoEnviado;
            }

            // Descriptions are appended with no separator onto whatever MensagemCompleta already
            // holds.
            retornoADM.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
            // The token and transaction number are stored whatever the outcome. If the response
            // carried no IdentificacaoIntegracao, they take the result's default values, and a
            // later call re-authenticates only if the token is null or empty.
            tokenAutenticacao = retornoADM.TokenAutenticacao;
            numeroTransacao = retornoADM.NumeroTransacao;

            return retorno;
        }

        /// <summary>
        /// Builds the authentication request from the configured login. Convert.ToInt32 throws
        /// FormatException when the ID is not numeric; it throws OverflowException when the ID is
        /// out of Int32 range.
        /// </summary>
        private WS.AutenticarClienteRequest GerarXMLAutenticarCliente()
        {
            WS.AutenticarClienteRequest xmlRequest = new WS.AutenticarClienteRequest()
            {
                IdClienteRodocred = Convert.ToInt32(Configuracao.Login.ID),
                LoginIntegracao = Configuracao.Login.Usuario,
                ChaveAutenticacao = Configuracao.Login.Senha
            };

            return xmlRequest;
        }

        /// <summary>
        /// Turns the authentication response into one MensagemRetorno plus the integration
        /// identifiers. The exception code and text are copied only when Excecao is present, so a
        /// non-OK status without an exception gives an Erro message with no description.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAutenticarCliente(WS.AutenticarClienteRequest pEnvio, WS.AutenticarClienteResponse pRetorno)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Enums.Adiministradora.SemPararEmpresa);
            MensagemRetorno address = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                address.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                address.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            // Any status other than OK, not just an explicit failure, is classed as Erro.
            if (pRetorno.RetornoMensagem.StatusRetorno == WS.RetornoMensagemStatusRetorno.OK)
            {
                address.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                address.Tipo = Enums.TipoMensagemRetorno.Erro;
            }

            retorno.Mensagens.Add(address);

            // The service URL is passed to Serialize together with the request and the response.
            string[] complemento = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            // The identification block may be absent, for example on an error response. In that
            // case the token fields of the result are left unset.
            if (pRetorno.RetornoMensagem.IdentificacaoIntegracao != null)
            {
                retorno.TokenAutenticacao = pRetorno.RetornoMensagem.IdentificacaoIntegracao.TokenAutenticacao;
                retorno.NumeroTransacao = pRetorno.RetornoMensagem.IdentificacaoIntegracao.NumeroTransacao;
                retorno.VersaoServico = pRetorno.RetornoMensagem.IdentificacaoIntegracao.VersaoServico;
            }

            // Callers cast ArquivoEnvio and ArquivoRetorno to XmlDocument before saving.
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, complemento);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, complemento);
            retorno.TagRetorno = null;

            return retorno;
        }
        #endregion
        #region Cancelar Viagem
        /// <summary>
        /// Cancels a trip at the administrator and records the outcome through
        /// ProcessarRetornoAdministradora. Aggregate contracts are cancelled through
        /// ManterContratoAgregado with operation CAN, and other contracts through CancelarViagem.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(long pSequenciaPEF, string pMotivoCancelamento)
        {
            // Loaded outside the try, so a failure here propagates to the caller instead of
            // becoming an Erro result.
            PEF vPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = vPef.Grupo;
            retorno.EmpresaPEF = vPef.Empresa;
            retorno.SequenciaPEF = vPef.SequenciaPEF;

            try
            {
                // A failed authentication result is returned unchanged, so its group and company
                // come from the instance fields, not from vPef.
                RetornoWSDrateVio autenticar = AutenticarCliente(pSequenciaPEF, (int)vPef.Administradora);
                if (autenticar.SituacaoEnvio == Enums.SituacaoEnvio.NaoEnviado)
                {
                    return autenticar;
                }

                WS.ManterContratoAgregadoRequest wEnvioContrato = null;
                WS.CancelarViagemRequest wEnvioViagem = null;
                // Only one of the two requests is built, and the same Agregado test inside the
                // using block picks the matching service call.
                if (vPef.Agregado)
                {
                    wEnvioContrato = GerarXMLManterContratoAgregado(vPef, WS.TipoOperacaoType.CAN, pMotivoCancelamento);
                }
                else
                {
                    wEnvioViagem = GerarXMLCancelarViagem(vPef, pMotivoCancelamento);
                }
                
                RetornoWSAdministradora retornoADM = null;

                #region Webservice
                using (WS.Rodocred webService = new WS.Rodocred())
                {
                    webService.Proxy = Network.CreateWebProxy(proxy);
                    webService.Url = Configuracao.UrlWebService;
                    // 300000 ms, so the service call waits up to five minutes before timing out.
                    webService.Timeout = 300000;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    if (vPef.Agregado)
                    {
                        WS.ManterContratoAgregadoResponse wRetorno = webService.ManterContratoAgregado(wEnvioContrato);
                        retornoADM = ProcessarRetornoCancelarContratoAgregado(wEnvioContrato, wRetorno);
                    }
                    else
                    {
                        WS.CancelarViagemResponse wRetorno = webService.CancelarViagem(wEnvioViagem);
                        retornoADM = ProcessarRetornoCancelarViagem(wEnvioViagem, wRetorno);
                    }
                }
                #endregion

                // Saving happens before BLL processing, so the XML pair is on disk even if
                // ProcessarRetornoAdministradora throws.
                SaveXml("CancelarViagem", vPef.SequenciaPEF.ToString(), (XmlDocument)retornoADM.ArquivoEnvio, (XmlDocument)retornoADM.ArquivoRetorno);
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.pelvivioConnection,
                    new ArgumentContainter(grupo, empresa, vPef.SequenciaPEF, pMotivoCancelamento), Enums.TipoProcessamento.CancelarViagem,
                    retornoADM, true);

                retornoADM.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                // Enviado and Cancelada are set whenever the call and processing complete without
                // an exception, whatever the message type is. The message itself reaches the BLL
                // through retornoADM.
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Enviado;
                retorno.CodigoSituacaoDrateVio = (int)Enums.TipoSituacaoPEF.Cancelada;
            }
            catch (Exception ex)
            {
                // Any exception in authentication, request building, the service call or
                // persistence ends here. The message goes to the result and the console, and the
                // message and stack trace are written to the connection log.
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.NaoEnviado;
                retorno.CodigoSituacaoDrateVio = (int)Enums.TipoSituacaoPEF.Erro;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }
        /// <summary>
        /// Maps the aggregate-contract response into one message by the same exception and status
        /// rules as the other response handlers. No identifiers or trip status are extracted.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarContratoAgregado(WS.ManterContratoAgregadoRequest pEnvio, WS.ManterContratoAgregadoResponse pRetorno)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Enums.Adiministradora.SemPararEmpresa);
            MensagemRetorno address = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                address.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                address.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == WS.RetornoMensagemStatusRetorno.OK)
            {
                address.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                address.Tipo = Enums.TipoMensagemRetorno.Erro;
            }

            retorno.Mensagens.Add(address);

            string[] complemento = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, complemento);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, complemento);
            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Builds the cancellation request with service version "1.00".
        /// IdClienteResponsavelSpecified set to false makes XmlSerializer leave that optional field
        /// out. NumeroViagem is the administrator's trip id stored on the PEF.
        /// </summary>
        private WS.CancelarViagemRequest GerarXMLCancelarViagem(PEF pPef, string pMotivoCancelamento = null)
        {
            WS.CancelarViagemRequest xmlRequest = new WS.CancelarViagemRequest()
            {
                IdentificacaoIntegracao = IdentificacaoIntegracao("1.00"),
                IdClienteResponsavelSpecified = false,
                NumeroViagem = pPef.IDViagemAdministradora,
                MotivoCancelamento = pMotivoCancelamento
            };

            return xmlRequest;
        }

        /// <summary>
        /// Works like the other response handlers, with one extra rule that turns an
        /// already-cancelled answer into success.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarViagem(WS.CancelarViagemRequest pEnvio, WS.CancelarViagemResponse pRetorno)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Enums.Adiministradora.SemPararEmpresa);
            MensagemRetorno address = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                address.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                address.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == WS.RetornoMensagemStatusRetorno.OK)
            {
                address.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            }
            else if (address.Descricao?.ToUpper() == "VIAGEM JÁ CANCELADA")
            {
                address.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                address.Tipo = Enums.TipoMensagemRetorno.Erro;
            }
            
            retorno.Mensagens.Add(address);

            string[] complemento = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, complemento);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, complemento);
            retorno.TagRetorno = null;

            return retorno;
        }
        #endregion
        #region Consultar Viagens
        /// <summary>
        /// Queries the administrator for the trip and returns its situation in
        /// CodigoSituacaoAdministradora. pPef is optional: when it is null, the PEF is loaded from
        /// pSequenciaPEF. Authentication always uses pSequenciaPEF, even when a PEF is given.
        /// </summary>
        public RetornoWSDrateVio ConsultarViagens(long pSequenciaPEF, PEF pPef)
        {
            if (object.ReferenceEquals(pPef, null))
            {
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            }

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = pPef.Grupo;
            retorno.EmpresaPEF = pPef.Empresa;
            retorno.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                RetornoWSDrateVio autenticar = AutenticarCliente(pSequenciaPEF, (int)pPef.Administradora);
                if (autenticar.SituacaoEnvio == Enums.SituacaoEnvio.NaoEnviado)
                {
                    return autenticar;
                }

                WS.ConsultarViagensRequest wEnvio = GerarXMLConsultarViagens(pPef);
                RetornoWSAdministradora retornoADM = null;

                #region Webservice
                using (WS.Rodocred webService = new WS.Rodocred())
                {
                    webService.Proxy = Network.CreateWebProxy(proxy);
                    webService.Url = Configuracao.UrlWebService;
                    webService.Timeout = 300000;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    WS.ConsultarViagensResponse wRetorno = webService.ConsultarViagens(wEnvio);
                    retornoADM = ProcessarRetornoConsultarViagens(wEnvio, wRetorno);
                }
                #endregion

                SaveXml("ConsultarViagens", pPef.SequenciaPEF.ToString(), (XmlDocument)retornoADM.ArquivoEnvio, (XmlDocument)retornoADM.ArquivoRetorno);
                // Validation runs with processing type BaixarViagem on the processed response,
                // after the XML pair is saved.
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retornoADM, this.pelvivioConnection,
                    Enums.TipoProcessamento.BaixarViagem, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF);

                retornoADM.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Enviado;
                retorno.CodigoSituacaoDrateVio = (int)Enums.TipoSituacaoPEF.ConsultarStatus;
                // This is null-like when the service returned no trips or a non-OK status, because
                // StatusViagemConsultada is only filled in the OK branch.
                retorno.CodigoSituacaoAdministradora = retornoADM.StatusViagemConsultada;
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.NaoEnviado;
                retorno.CodigoSituacaoDrateVio = (int)Enums.TipoSituacaoPEF.Erro;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Builds the trip query with service version "1.01", which differs from the "1.00" used by
        /// cancel and detail. It filters by trip number and by a shipping window around the
        /// expected departure.
        /// </summary>
        private WS.ConsultarViagensRequest GerarXMLConsultarViagens(PEF pPef)
        {
            WS.ConsultarViagensRequest xmlRequest = new WS.ConsultarViagensRequest()
            {
                IdentificacaoIntegracao = IdentificacaoIntegracao("1.01"),
                NumeroViagem = pPef.IDViagemAdministradora,
                PeriodoEmbarque = ConsultarViagensRequestPeriodoEmbarque(pPef)
            };

            return xmlRequest;
        }

        /// <summary>
        /// The window is four days on each side of DtPrevisaoSaida. For example, an expected
        /// departure on the 10th gives a window from the 6th to the 14th. Without an expected
        /// departure, both dates are left unset.
        /// </summary>
        private WS.ConsultarViagensRequestPeriodoEmbarque ConsultarViagensRequestPeriodoEmbarque(
            PEF pPef)
        {
            WS.ConsultarViagensRequestPeriodoEmbarque DPERIODOEMBARQUE =
                new WS.ConsultarViagensRequestPeriodoEmbarque();

            if (pPef.DtPrevisaoSaida != null)
            {
                DPERIODOEMBARQUE.DataInicialEmbarque = pPef.DtPrevisaoSaida.Value.AddDays(- 4);
                DPERIODOEMBARQUE.DataFinalEmbarque = pPef.DtPrevisaoSaida.Value.AddDays(4);
            }

            return DPERIODOEMBARQUE;
        }

        /// <summary>
        /// On an OK status, takes the situation of the first listed trip only, as text. Further
        /// trips in the list are ignored. On any other status, the message is Erro and no trip
        /// status is set.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarViagens(
            WS.ConsultarViagensRequest pEnvio, WS.ConsultarViagensResponse pRetorno)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Enums.Adiministradora.SemPararEmpresa);
            MensagemRetorno address = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                address.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                address.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == WS.RetornoMensagemStatusRetorno.OK)
            {
                address.Tipo = Enums.TipoMensagemRetorno.Sucesso;

                // The null check comes first, so a missing list does not throw on Count().
                if (pRetorno.ListaViagens != null && pRetorno.ListaViagens.Count() > 0)
                {
                    WS.ArrayOfListaViagensViagemViagem vViagem = pRetorno.ListaViagens.FirstOrDefault();
                    retorno.StatusViagemConsultada = vViagem.SituacaoViagem.ToString();
                }
            }
            else
            {
                address.Tipo = Enums.TipoMensagemRetorno.Erro;
            }

            retorno.Mensagens.Add(address);

            string[] complemento = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, complemento);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, complemento);
            retorno.TagRetorno = null;

            return retorno;
        }
        #endregion

        #region Detalhar Viagem
        /// <summary>
        /// Fetches trip details, and ProcessarRetornoDetalharViagem uses pIDParcelaAdministradora
        /// to pick the installment whose status is reported in StatusParcelaConsultada. Loading,
        /// authentication, error handling and logging follow ConsultarViagens, but validation uses
        /// the ConsultarViagem processing type.
        /// </summary>
        public RetornoWSDrateVio DetalharViagem(long pSequenciaPEF, PEF pPef, string pIDParcelaAdministradora)
        {
            if (object.ReferenceEquals(pPef, null))
            {
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            }

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = pPef.Grupo;
            retorno.EmpresaPEF = pPef.Empresa;
            retorno.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                RetornoWSDrateVio autenticar = AutenticarCliente(pSequenciaPEF, (int)pPef.Administradora);
                if (autenticar.SituacaoEnvio == Enums.SituacaoEnvio.NaoEnviado)
                {
                    return autenticar;
                }

                WS.DetalharViagemRequest wEnvio = GerarXMLDetalharViagem(pPef);
                RetornoWSAdministradora retornoADM = null;

                #region Webservice
                using (WS.Rodocred webService = new WS.Rodocred())
                {
                    webService.Proxy = Network.CreateWebProxy(proxy);
                    webService.Url = Configuracao.UrlWebService;
                    webService.Timeout = 300000;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    WS.DetalharViagemResponse wRetorno = webService.DetalharViagem(wEnvio);
                    retornoADM = ProcessarRetornoDetalharViagem(wEnvio, wRetorno, pIDParcelaAdministradora);
                }
                #endregion

                SaveXml("DetalharViagem", pPef.SequenciaPEF.ToString(), (XmlDocument)retornoADM.ArquivoEnvio, (XmlDocument)retornoADM.ArquivoRetorno);
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retornoADM, this.pelvivioConnection,
                    Enums.TipoProcessamento.ConsultarViagem, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF);

                retornoADM.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Enviado;
                retorno.CodigoSituacaoDrateVio = (int)Enums.TipoSituacaoPEF.ConsultarStatus;
                // This holds the installment status, not the trip status that ConsultarViagens
                // returns in the same field.
                retorno.CodigoSituacaoAdministradora = retornoADM.StatusParcelaConsultada;
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.NaoEnviado;
                retorno.CodigoSituacaoDrateVio = (int)Enums.TipoSituacaoPEF.Erro;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// The detail request carries only the integration identification, with service version
        /// "1.00", and the administrator's trip number. No date window is sent.
        /// </summary>
        private WS.DetalharViagemRequest GerarXMLDetalharViagem(PEF pPef)
        {
            WS.DetalharViagemRequest xmlRequest = new WS.DetalharViagemRequest()
            {
                IdentificacaoIntegracao = IdentificacaoIntegracao("1.00"),
                NumeroViagem = pPef.IDViagemAdministradora
            };

            return xmlRequest;
        }
        #endregion
    }
}
