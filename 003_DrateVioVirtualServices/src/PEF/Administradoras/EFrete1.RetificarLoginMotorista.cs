/*
 * Builds and sends eFrete web-service requests to log in, to correct a registered transport
 * operation identified by its CIOT, and to register a driver, and turns each SOAP response into
 * RetornoWSAdministradora and RetornoWSDrateVio results. The instance field efretetoken is shared
 * state: Login sets it, and the request builders and service calls read it. When it is empty, no
 * token is sent and the client certificate named by Configuracao.SerialCertificadoDigital is
 * attached instead. Each public call builds a request, sets the proxy and URL, forces TLS 1.2,
 * calls the service, converts the response and saves the XML before filling the caller's result.
 * RetificarOperacaoTransporte and GravarMotorista catch exceptions and turn them into error
 * results, while Login lets them propagate.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using efrete_Proxy = DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using Enums = DrateVio.Virtual.Types.PEF.Enums;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Services;
using System.Linq;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete1 : DrateVio.Virtual.OpenAccess.BaseObject
    {
        /// <summary>
        /// Wraps a vinculo response in a result holding exactly one message. The message's
        /// Descricao is null when the response carries no Excecao, and its Tipo follows
        /// retorno.Sucesso. Both the request and the response are serialized with the certificate
        /// serial and the current Configuracao.UrlWebService as header lines, so that URL must
        /// already point at the endpoint that was called.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterVinculoParaTransporte(
            efrete_Proxy.ObterVinculoParaTransporteRequest envio,
            efrete_Proxy.ObterVinculoParaTransporteResponse retorno
        )
        {

            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Enums.Adiministradora.eFrete1);

            MensagemRetorno msgRetE = new MensagemRetorno();
            msgRetE.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                msgRetE.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            else
                msgRetE.Tipo = Enums.TipoMensagemRetorno.Erro;

            retornoWS.Mensagens.Add(msgRetE);

            retornoWS.ArquivoEnvio = Serializacao.Serialize(envio, "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(retorno, "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService);

            retornoWS.TagRetorno = null;


            return retornoWS;
        }


        /// <summary>
        /// Retifica um Pef a partir do CIOT
        /// </summary>
        public RetornoWSDrateVio RetificarOperacaoTransporte(Types.PEF.PEF pPef)
        {

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF
            };

            try
            {
                // Login runs on every correction, even when a token already exists. Its return
                // value is ignored, and only its side effect on efretetoken matters here. An
                // exception from Login lands in the catch below.
                this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                efrete_Proxy.RetificarOperacaoTransporteRequest retRequest = this.GerarXmlRetificarOperacaoTransporte(pPef);

                using (var efreteProxy = new efrete_Proxy.PefService())
                {
                    // An empty token means certificate authentication, so the certificate is
                    // attached only in that case. A request built with a token carries it in its
                    // Token field instead.
                    if (string.IsNullOrEmpty(this.efretetoken))
                    {
                        efreteProxy.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital) as X509Certificate);
                    }

                    efreteProxy.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    efreteProxy.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Enums.Adiministradora.eFrete1, this.Configuracao.AmbienteEmissao, Enums.Operacao.RetificarOperacao);
                    // This is stored before the response is processed because
                    // ProcessarRetornoRetificarOperacaoTransporte writes
                    // Configuracao.UrlWebService into the serialized files.
                    this.Configuracao.UrlWebService = efreteProxy.Url;

                    // This sets the process-wide ServicePointManager protocol, so it affects every
                    // later outbound connection in the process, not only this proxy.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    efrete_Proxy.RetificarOperacaoTransporteResponse retorno = efreteProxy.RetificarOperacaoTransporte(retRequest);

                    RetornoWSAdministradora retornoProcessamento = ProcessarRetornoRetificarOperacaoTransporte(retRequest, retorno);

                    // The casts assume Serializacao.Serialize produced XmlDocument instances. Any
                    // other type throws InvalidCastException, which the catch below reports.
                    SaveXml("RetificarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)retornoProcessamento.ArquivoEnvio, (XmlDocument)retornoProcessamento.ArquivoRetorno);

                    // The administradora's own success or failure is recorded here as a
                    // RetificarOperacao outcome. SituacaoEnvio below reflects only that the call
                    // completed.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.pelvivioConnection, new ArgumentContainter(this.grupo, this.empresa, pPef.SequenciaPEF), Enums.TipoProcessamento.RetificarOperacao, retornoProcessamento, true);

                    // Concatenating a null Descricao adds nothing, so a successful response with
                    // no Excecao leaves MensagemCompleta unchanged by this step.
                    retornoProcessamento.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    // This is set to Sucesso whenever the call returns without an exception, even
                    // when the response reports Sucesso false. That outcome reaches the caller
                    // only through the concatenated messages.
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                // CodigoSituacaoDrateVio 1 marks a failure raised on this side. The exception
                // message replaces any text gathered so far.
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                this.pelvivioConnection.WriteLineLog(ex.Message, OpenAccess.TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, OpenAccess.TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// For an Agregado PEF, only the token, integrador, version, CIOT and vehicles are sent.
        /// Otherwise the trip data is added too: municipalities, dates, cargo NCM, weight and fee
        /// totals. Nullable source values that have no value leave the matching request field at
        /// its default.
        /// </summary>
        private efrete_Proxy.RetificarOperacaoTransporteRequest GerarXmlRetificarOperacaoTransporte(Types.PEF.PEF pef)
        {
            var retig = new efrete_Proxy.RetificarOperacaoTransporteRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                retig.Token = this.efretetoken;
            }

            retig.Integrador = this.efreteHash;
            retig.Versao = 1;
            retig.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

            if (pef.Agregado)
            {
                // Veiculos1 returns null when PlacaVeiculo is empty. Calling ToArray on that null
                // throws ArgumentNullException, which RetificarOperacaoTransporte catches.
                retig.Veiculos = this.Veiculos1(pef).ToArray();
            }
            else
            {
                retig.Veiculos = this.Veiculos1(pef).ToArray();

                if (pef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
                    retig.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;

                if (pef.EnderecoDestino.CodigoIbgeCidade.HasValue)
                    retig.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;

                if (pef.DtPrevisaoSaida.HasValue)
                    retig.DataInicioViagem = pef.DtPrevisaoSaida.Value;

                if (pef.DtPrevisaoChegada.HasValue)
                    retig.DataFimViagem = pef.DtPrevisaoChegada.Value;

                // Anonymous types compare by value, so documents that share a NaturezaMercadoria
                // collapse into one entry. For example, the natures "1234", "1234" give one entry,
                // while "1234", "5678" give two.
                var distinctNaturezaMercadoria = pef.Documentos.Select(doc => new { NaturezaMercadoria = doc.NaturezaMercadoria }).Distinct();
                string codigoNcm = distinctNaturezaMercadoria == null || !distinctNaturezaMercadoria.Any() || distinctNaturezaMercadoria.Count() > 1 ? "0001" : distinctNaturezaMercadoria.FirstOrDefault().NaturezaMercadoria;

                // A single distinct nature that is null or empty leaves CodigoNCMNaturezaCarga
                // unset. A non-numeric value makes Convert.ToInt32 throw FormatException.
                if (!string.IsNullOrEmpty(codigoNcm))
                {
                    retig.CodigoNCMNaturezaCarga = Convert.ToInt32(codigoNcm);
                }

                retig.PesoCarga = pef.PesoTotalCarga;

                // A quantity and value pair is sent only when its total is positive. A zero or
                // negative total omits both fields.
                if (pef.ValorTotalTarifaSaque > 0)
                {
                    retig.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
                    retig.ValorSaques = pef.ValorTotalTarifaSaque;
                }

                if (pef.ValorTotalTarifaTransferencia > 0)
                {
                    retig.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;
                    retig.ValorTransferencias = pef.ValorTotalTarifaTransferencia;
                }
            }

            return retig;
        }

        /// <summary>
        /// This has the same shape as ProcessarRetornoObterVinculoParaTransporte. It yields one
        /// message whose Tipo mirrors retorno.Sucesso, plus the serialized request and response.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoRetificarOperacaoTransporte(efrete_Proxy.RetificarOperacaoTransporteRequest envio, efrete_Proxy.RetificarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Enums.Adiministradora.eFrete1);

            MensagemRetorno msgRetE = new MensagemRetorno();
            msgRetE.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                msgRetE.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            else
                msgRetE.Tipo = Enums.TipoMensagemRetorno.Erro;

            retornoWS.Mensagens.Add(msgRetE);

            retornoWS.ArquivoEnvio = Serializacao.Serialize(envio, "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(retorno, "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService);

            retornoWS.TagRetorno = null;


            return retornoWS;
        }
        /// <summary>
        /// Returns null when PlacaVeiculo is empty. In that case the trailer plates are never
        /// looked at, even if they are filled in. Otherwise the list starts with the main plate,
        /// followed by PlacaCarreta1 to 3 in order, skipping the empty ones. For example, the
        /// plates "ABC", "", "XYZ", "" yield [ABC, XYZ].
        /// </summary>
        private List<efrete_Proxy.Veiculo1> Veiculos1(Types.PEF.PEF pef)
        {
            List<efrete_Proxy.Veiculo1> veiculoEnvio = null;
            if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
            {
                veiculoEnvio = new List<efrete_Proxy.Veiculo1>();

                var veiculo = new efrete_Proxy.Veiculo1()
                {
                    Placa = pef.PlacaVeiculo
                };

                veiculoEnvio.Add(veiculo);

                if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                {
                    veiculo = new efrete_Proxy.Veiculo1()
                    {
                        Placa = pef.PlacaCarreta1
                    };

                    veiculoEnvio.Add(veiculo);
                }

                if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                {
                    veiculo = new efrete_Proxy.Veiculo1()
                    {
                        Placa = pef.PlacaCarreta2
                    };

                    veiculoEnvio.Add(veiculo);
                }

                if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                {
                    veiculo = new efrete_Proxy.Veiculo1()
                    {
                        Placa = pef.PlacaCarreta3
                    };

                    veiculoEnvio.Add(veiculo);
                }
            }

            return veiculoEnvio;
        }

        /// <summary>
        /// Gets an eFrete token and stores it in efretetoken for the calls that follow. It has no
        /// try/catch, so a failure in the web call or in serialization reaches the caller.
        /// </summary>
        public RetornoWSDrateVio Login(long pSequenciaPef, int pAdministradoraPef)
        {

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = this.grupo,
                EmpresaPEF = this.empresa,
                SequenciaPEF = pSequenciaPef
            };

            // The web call is skipped only when both user and password are empty. If just one of
            // them is set, a login is still attempted.
            if (string.IsNullOrEmpty(this.Configuracao.Login.Senha) && string.IsNullOrEmpty(this.Configuracao.Login.Usuario))
            {
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "Usuário e senha não definidos, autenticação será através do certificado digital.";
                // Clearing the token makes later requests omit Token and attach the client
                // certificate instead.
                this.efretetoken = "";
                return retornoWSDrateVio;
            }

            efrete_Proxy.logonservice.LoginRequest loginEnvio = this.GerarXmlLogin();

            using (var logonService = new efrete_Proxy.logonservice.LogonService())
            {
                logonService.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                logonService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Enums.Adiministradora.eFrete1, this.Configuracao.AmbienteEmissao, Enums.Operacao.Login);
                this.Configuracao.UrlWebService = logonService.Url;

                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                efrete_Proxy.logonservice.LoginResponse loginRetorno = logonService.Login(loginEnvio);

                RetornoWSAdministradora retornoProcessamento = this.ProcessarRetornoLogin(loginEnvio, loginRetorno);

                SaveXml("Login", pSequenciaPef.ToString(), (XmlDocument)retornoProcessamento.ArquivoEnvio, (XmlDocument)retornoProcessamento.ArquivoRetorno);

                // FirstOrDefault cannot be null here, because ProcessarRetornoLogin always adds
                // exactly one message.
                if (retornoProcessamento.Mensagens.FirstOrDefault().Tipo == Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.ERRO;
                }

                retornoProcessamento.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                // The token is overwritten even when the login fails. A null or empty token then
                // sends later calls down the certificate path.
                this.efretetoken = retornoProcessamento.EFreteToken;
            }

            return retornoWSDrateVio;
        }


        /// <summary>
        /// Sends the configured credentials, with efreteHash as Integrador and version 1.
        /// </summary>
        private efrete_Proxy.logonservice.LoginRequest GerarXmlLogin()
        {
            efrete_Proxy.logonservice.LoginRequest login = new efrete_Proxy.logonservice.LoginRequest();
            login.Senha = Configuracao.Login.Senha;
            login.Usuario = Configuracao.Login.Usuario;
            login.Integrador = this.efreteHash;
            login.Versao = 1;

            return login;
        }

        /// <summary>
        /// This has the same shape as the other response converters, and also copies the returned
        /// Token. RetornoWSAdministradora.EFreteToken is how Login reads it back.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoLogin(efrete_Proxy.logonservice.LoginRequest envio, efrete_Proxy.logonservice.LoginResponse retorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Enums.Adiministradora.eFrete1);

            MensagemRetorno msgRetE = new MensagemRetorno();
            msgRetE.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                msgRetE.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            else
                msgRetE.Tipo = Enums.TipoMensagemRetorno.Erro;

            retornoWS.Mensagens.Add(msgRetE);
            retornoWS.EFreteToken = retorno.Token;

            retornoWS.ArquivoEnvio = Serializacao.Serialize(envio, "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(retorno, "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService);

            retornoWS.TagRetorno = null;


            return retornoWS;
        }


        private efrete_Proxy.logonservice.LogoutRequest GerarXmlLogout()
        {
            return null;
        }

        private RetornoWSAdministradora ProcessarRetornoLogout(efrete_Proxy.AdicionarOperacaoTransporteRequest envio, efrete_Proxy.AdicionarOperacaoTransporteResponse retorno)
        {
            return null;
        }

        /// <summary>
        /// Grava motorista no eFrete
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF, obrigatório caso o parâmetro Types.PEF.PEF não seja informado</param>
        /// <param name="pef">Opcional, caso dísponivel seja informado, não será necessário enviar a sequencia do pef, quando isso é possível pode se melhorar performance</param>
        public RetornoWSDrateVio GravarMotorista(long pSequenciaPEF, Types.PEF.PEF pef = null)
        {

            // A PEF loaded from the database here is used for all request data. SaveXml and the
            // error record in the catch still use pSequenciaPEF as passed in.
            if (pef == null)
            {
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, 1);
            }

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };

            try
            {
                // Unlike RetificarOperacaoTransporte, this logs in only when no token is held. A
                // token from an earlier call on this instance is reused as is.
                if (string.IsNullOrEmpty(this.efretetoken))
                {
                    this.Login(pef.SequenciaPEF, (int)pef.Administradora);
                }
                // This runs inside the try, so the exceptions raised by the address and phone
                // builders reach the caller only as MensagemCompleta text.
                efrete_Proxy.motoristasservice.GravarRequest termo = this.GerarXmlGravarMotorista(pef);

                using (var efreteProxy = new efrete_Proxy.motoristasservice.MotoristasService())
                {
                    if (string.IsNullOrEmpty(this.efretetoken))
                    {
                        X509Certificate certificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital) as X509Certificate;
                        efreteProxy.ClientCertificates.Add(certificado);
                    }

                    efreteProxy.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    efreteProxy.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Enums.Adiministradora.eFrete1, this.Configuracao.AmbienteEmissao, Enums.Operacao.Motorista_Gravar);
                    this.Configuracao.UrlWebService = efreteProxy.Url;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    efrete_Proxy.motoristasservice.GravarResponse retorno = efreteProxy.Gravar(termo);

                    RetornoWSAdministradora retornoProcessamento = ProcessarRetornoGravarMotorista(termo, retorno);

                    try
                    {
                        // Any exception while storing the files is swallowed. SaveXml and the
                        // status mapping still run afterwards.
                        if (retornoProcessamento.ArquivoRetorno != null)
                        {
                            BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retornoProcessamento.AdministradoraPEF, TipoProcessamento.GravarMotoristaEFrete, null, retornoProcessamento.ArquivoEnvio, retornoProcessamento.ArquivoRetorno, true);
                        }
                    }
                    catch { }

                    SaveXml("GravarMotorista", pSequenciaPEF.ToString(), (XmlDocument)retornoProcessamento.ArquivoEnvio, (XmlDocument)retornoProcessamento.ArquivoRetorno);

                    // Here, unlike RetificarOperacaoTransporte, SituacaoEnvio follows the
                    // response's Sucesso flag through the single processed message.
                    if (retornoProcessamento.Mensagens.FirstOrDefault().Tipo == Enums.TipoMensagemRetorno.Sucesso)
                    {
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    }
                    else
                    {
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.ERRO;
                    }

                    retornoProcessamento.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                // The error text is stored with a "DRATEVIO: " prefix. If that storage fails, the
                // failure is ignored so that the log lines below are still written.
                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, TipoProcessamento.GravarMotoristaEFrete, string.Format("DRATEVIO: {0}", retornoWSDrateVio.MensagemCompleta));
                }
                catch { }

                this.pelvivioConnection.WriteLineLog(ex.Message, OpenAccess.TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, OpenAccess.TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// This request uses version 2, while the login and correction requests use version 1. The
        /// CPF comes from Motorista.Codigo through Convert.ToInt64, which throws FormatException
        /// for non-digit text.
        /// </summary>
        private efrete_Proxy.motoristasservice.GravarRequest GerarXmlGravarMotorista(Types.PEF.PEF pef)
        {
            efrete_Proxy.motoristasservice.GravarRequest gc = new efrete_Proxy.motoristasservice.GravarRequest();

            // The extra driver record is loaded only to supply the CNH number.
            var cadastroContinua = new BLL.Cadastro_Continua(this.pelvivioConnection).Select(pef.Motorista.Codigo);

            if (!string.IsNullOrEmpty(this.efretetoken))
            {
                gc.Token = this.efretetoken;
            }

            gc.Integrador = this.efreteHash;
            gc.Versao = 2;
            gc.CPF = Convert.ToInt64(pef.Motorista.Codigo);
            gc.Nome = pef.Motorista.RazaoSocial;

            // The CNH is omitted when it is empty. When present, it must be all digits to convert.
            if (!string.IsNullOrEmpty(cadastroContinua.NumeroRegistroCarteiraHabilitacao))
                gc.CNH = Convert.ToInt64(cadastroContinua.NumeroRegistroCarteiraHabilitacao);

            if (pef.Motorista.DtNascimento.HasValue)
                gc.DataNascimento = pef.Motorista.DtNascimento;

            // The address is built before the phones, so a missing CEP or IBGE code is reported
            // before any phone error.
            gc.Endereco = this.EnderecoMotorista(pef);
            gc.Telefones = this.TelefonesMotorista(pef);

            return gc;
        }

        private efrete_Proxy.motoristasservice.Endereco EnderecoMotorista(Types.PEF.PEF pef)
        {
            efrete_Proxy.motoristasservice.Endereco end = new efrete_Proxy.motoristasservice.Endereco();

            end.Bairro = pef.Motorista.Bairro;
            end.Rua = pef.Motorista.Endereco;

            // A driver with no number is sent as "S/N". Otherwise the numeric value is sent as
            // text.
            if (!pef.Motorista.Numero.HasValue)
                end.Numero = "S/N";
            else
                end.Numero = pef.Motorista.Numero.ToString();

            // CEP is mandatory. A missing CEP stops the whole registration before the city lookup
            // runs.
            if (!pef.Motorista.Cep.HasValue)
                throw new Exception("Não foi possível determinar o CEP do motorista.");

            // The numeric CEP is turned into text and passed through LPad(8, '0') before
            // formatting.
            end.CEP = String.Format("{0:0000-000}", pef.Motorista.Cep.ToString().LPad(8, '0'));

            // The city is looked up by country, state and city to get the IBGE municipality code
            // that the service expects.
            Types.Cidade_Parametro cidade = new BLL.Cidade_Parametro(this.pelvivioConnection).Select(
                pef.Motorista.Pais,
                pef.Motorista.Uf,
                pef.Motorista.Cidade
            );

            if (!cidade.CodigoIBGE.HasValue)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do motorista.");
            }

            end.CodigoMunicipio = cidade.CodigoIBGE.Value;

            // The complement is set only when it is non-empty, so the request field is otherwise
            // left at its default.
            if (!string.IsNullOrEmpty(pef.Motorista.Complemento))
                end.Complemento = pef.Motorista.Complemento;

            return end;
        }

        /// <summary>
        /// The mobile phone is mandatory and any problem with it throws. The landline and fax are
        /// optional, and each is added only when both its DDD and number are non-empty before and
        /// after the non-digits are stripped.
        /// </summary>
        private efrete_Proxy.motoristasservice.Telefones TelefonesMotorista(Types.PEF.PEF pef)
        {
            efrete_Proxy.motoristasservice.Telefones tels = new efrete_Proxy.motoristasservice.Telefones();
            efrete_Proxy.motoristasservice.Telefone tel = new efrete_Proxy.motoristasservice.Telefone();
            string ddd = "";
            string telNum = "";

            if (string.IsNullOrEmpty(pef.Motorista.DddCelular))
            {
                throw new Exception("Motorista não possui DDD do celular informado.");
            }
            if (string.IsNullOrEmpty(pef.Motorista.CelularSemDdd))
            {
                throw new Exception("Motorista não possui celular informado.");
            }

            // The pattern matches every non-digit character. For example, "(11)" becomes "11" and
            // "9 8765-4321" becomes "987654321".
            var digitsOnly = new System.Text.RegularExpressions.Regex("[^\\d]");

            ddd = digitsOnly.Replace(pef.Motorista.DddCelular, "");
            telNum = digitsOnly.Replace(pef.Motorista.CelularSemDdd, "");

            // This second check catches values made only of punctuation or spaces, such as "()",
            // which become empty once stripped.
            if (string.IsNullOrEmpty(ddd))
            {
                throw new Exception("Motorista não possui DDD do celular informado.");
            }
            if (string.IsNullOrEmpty(telNum))
            {
                throw new Exception("Motorista não possui celular informado.");
            }

            // Convert.ToInt32 throws OverflowException above 2147483647, so a ten-digit number
            // like "9876543210" is rejected here. Both overflow and format errors turn into the
            // same message.
            try
            {
                tel.DDD = Convert.ToInt32(ddd);
                tel.Numero = Convert.ToInt32(telNum);
            }
            catch (Exception)
            {
                throw new Exception("Telefone do Motorista está em um formato inválido.");
            }
            tels.Celular = tel;

            // A landline with only one of its two parts filled in is silently dropped, unlike the
            // mobile phone, which throws in that case.
            if (!string.IsNullOrEmpty(pef.Motorista.DddFone) && !string.IsNullOrEmpty(pef.Motorista.FoneSemDdd))
            {
                ddd = digitsOnly.Replace(pef.Motorista.DddFone, "");
                telNum = digitsOnly.Replace(pef.Motorista.FoneSemDdd, "");

                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(telNum))
                {
                    tel = new efrete_Proxy.motoristasservice.Telefone();
                    try
                    {
                        tel.DDD = Convert.ToInt32(ddd);
                        tel.Numero = Convert.ToInt32(telNum);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Motorista está em um formato inválido.");
                    }
                    tels.Fixo = tel;
                }
            }

            // The fax follows the same rule as the landline: a new Telefone is built only when
            // both stripped parts are non-empty.
            if (!string.IsNullOrEmpty(pef.Motorista.DddFax) && !string.IsNullOrEmpty(pef.Motorista.FaxSemDdd))
            {
                ddd = digitsOnly.Replace(pef.Motorista.DddFax, "");
                telNum = digitsOnly.Replace(pef.Motorista.FaxSemDdd, "");

                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(telNum))
                {
                    try
                    {
                        tel = new efrete_Proxy.motoristasservice.Telefone();
                        tel.DDD = Convert.ToInt32(ddd);
                        tel.Numero = Convert.ToInt32(telNum);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Motorista está em um formato inválido.");
                    }
                    tels.Fax = tel;
                }
            }

            return tels;
        }

    }
}
