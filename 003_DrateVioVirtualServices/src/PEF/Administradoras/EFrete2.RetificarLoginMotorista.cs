/*
 * Sends corrections of freight transport operations and driver records to the efrete2 web
 * services, and turns their replies into the application's result objects. Each public operation
 * first makes sure authentication is settled through Login. Login either fetches a session token
 * with the configured user and password, or clears the token so that calls fall back to a client
 * certificate. The token lives in the shared efretetoken field, which decides both whether
 * requests carry a token and whether a certificate is attached. Request builders read a PEF and
 * configuration, a Processar method wraps the reply with serialized request and reply, and the
 * public method saves those and maps the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.Services.WS.PEF.efrete2;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util;
using System.Text.RegularExpressions;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types.PEF.Enums;
using Enums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using PEF = DrateVio.Virtual.Types.PEF.PEF;

    public partial class EFrete2 : OpenAccess.BaseObject
    {
        #region RetificarOperacaoTransporte

        /// <summary>
        /// Corrects an already registered transport operation, identified by its CIOT number, and
        /// returns a result object instead of throwing. Login runs first so that efretetoken is
        /// current. Its returned result is not checked here, and any exception it raises lands in
        /// the catch below.
        /// </summary>
        public RetornoWSDrateVio RetificarOperacaoTransporte(PEF pPef)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pPef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pPef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;
            try
            {
                // In user and password mode this replaces efretetoken with a fresh token. With no
                // credentials configured it sets the token to an empty string, so the request goes
                // out without a token and the client certificate is attached below.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                // The request is built after Login because GerarXmlRetificarOperacaoTransporte
                // copies efretetoken into it.
                RetificarOperacaoTransporteRequest envio = GerarXmlRetificarOperacaoTransporte(pPef);
                using (PefService wc = new PefService())
                {
                    // Token and certificate are alternatives: the certificate is attached only
                    // when no token is held.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        wc.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    wc.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    wc.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.ANTT_EFRETE2, Configuracao.AmbienteEmissao, Enums.Operacao.AdicionarOperacaoTransporte);
                    // Stored before the reply is processed because the processing step writes this
                    // URL into the signature lines of the saved XML.
                    Configuracao.UrlWebService = wc.Url;
                    // 300000 ms, i.e. five minutes.
                    wc.Timeout = 300000;
                    // This setting applies to the whole process, not just this client, and is made
                    // before the call so the connection it opens uses TLS 1.2.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    RetificarOperacaoTransporteResponse retorno = wc.RetificarOperacaoTransporte(envio);
                    RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoRetificarOperacaoTransporte(envio, retorno);
                    // Saved before ProcessarRetornoAdministradora runs, so request and reply are
                    // on disk even when that step throws.
                    SaveXml("RetificarOperacaoTransporte", pPef.SequenciaPEF.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), Enums.TipoProcessamento.RetificarPef, retornoWSAdministradora, true);
                    // Descriptions are concatenated with no separator. A null Descricao adds
                    // nothing to the text.
                    retornoWSAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    // A rejection by the service arrives as an Erro message, which
                    // ProcessarRetornoAdministradora has already thrown on.
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here and is reported as a critical error carrying only the
                // exception message: from Login, from building the request, from the call or from
                // processing. The stack trace goes only to the log.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoRetornoDrateVio.ErroCritico;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, OpenAccess.TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, OpenAccess.TipoMensagemLog.Erro);
            }
            
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the correction request. The token, integrator hash, version, CIOT number and
        /// vehicles are the only fields set in every case. For an Agregado PEF nothing else is
        /// sent. Otherwise route, dates, cargo and fee fields are added only when their source
        /// values are present.
        /// </summary>
        private RetificarOperacaoTransporteRequest GerarXmlRetificarOperacaoTransporte(PEF pef)
        {
            RetificarOperacaoTransporteRequest envio = new RetificarOperacaoTransporteRequest();
            // An empty token means certificate authentication, so the Token field is left unset.
            if (!string.IsNullOrEmpty(efretetoken))
            {
                envio.Token = efretetoken;
            }
            envio.Integrador = efreteHash;
            envio.Versao = 1;
            envio.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            if (pef.Agregado)
            {
                envio.Veiculos = Veiculos1(pef).ToArray();
            }
            else
            {
                envio.Veiculos = Veiculos1(pef).ToArray();
                // Each optional value is copied only when it has a value; otherwise the request
                // field keeps its default.
                if (pef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
                {
                    envio.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;
                }
                if (pef.EnderecoDestino.CodigoIbgeCidade.HasValue)
                {
                    envio.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;
                }
                if (pef.DtPrevisaoSaida.HasValue)
                {
                    envio.DataInicioViagem = pef.DtPrevisaoSaida.Value;
                }
                if (pef.DtPrevisaoChegada.HasValue)
                {
                    envio.DataFimViagem = pef.DtPrevisaoChegada.Value;
                }
                // Anonymous types compare by member values, so Distinct collapses documents that
                // share a NaturezaMercadoria into one entry.
                var naturezaCarga = pef.Documentos.Select(doc => new { doc.NaturezaMercadoria }).Distinct();
                // The nature is used as the NCM code only when there is exactly one distinct
                // value; no documents, or several natures, fall back to "0001". Example: two
                // documents both with 1234 give 1234. Documents with 1234 and 5678 give "0001",
                // which Convert.ToInt32 turns into 1.
                string codigoNCMNaturezaCarga = (naturezaCarga == null || !naturezaCarga.Any() || naturezaCarga.Count() > 1) ? "0001" : naturezaCarga.FirstOrDefault().NaturezaMercadoria;
                // A single nature that is null or empty leaves the NCM field unset. A non-numeric
                // one makes Convert.ToInt32 throw a FormatException, which the caller's catch
                // turns into an error result.
                if (!string.IsNullOrEmpty(codigoNCMNaturezaCarga))
                {
                    envio.CodigoNCMNaturezaCarga = Convert.ToInt32(codigoNCMNaturezaCarga);
                }
                envio.PesoCarga = pef.PesoTotalCarga;
                // The withdrawal count and total are sent together, and only when the total is
                // positive; a zero or negative total omits both. Transfers below follow the same
                // rule.
                if (pef.ValorTotalTarifaSaque > 0)
                {
                    envio.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
                    envio.ValorSaques = pef.ValorTotalTarifaSaque;
                }
                if (pef.ValorTotalTarifaTransferencia > 0)
                {
                    envio.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;
                    envio.ValorTransferencias = pef.ValorTotalTarifaTransferencia;
                }
            }
            return envio;
        }

        /// <summary>
        /// Always yields exactly one message. A failed call is typed Erro, and its text comes from
        /// Excecao either way.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoRetificarOperacaoTransporte(RetificarOperacaoTransporteRequest envio, RetificarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora retornWSAdministradora = new RetornoWSAdministradora(Enums.Adiministradora.ANTT_EFRETE2);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            // When Excecao is null, code and description both stay null.
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Erro;
            }
            retornWSAdministradora.Mensagens.Add(mensagemRetorno);
            // Two header lines are recorded with both serialized documents: the certificate
            // serial, and the URL the caller stored just before the call.
            string[] assinatura = new string[2];
            assinatura[0] = "Serial do Certificado: " + Configuracao.SerialCertificadoDigital;
            assinatura[1] = "URL Web Service: " + Configuracao.UrlWebService;
            // These serialized copies are what the caller saves to disk.
            retornWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, assinatura);
            retornWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, assinatura);
            retornWSAdministradora.TagRetorno = null;
            return retornWSAdministradora;
        }
        #endregion


        #region Veiculos1 - Montagem dos veiculos para a integração.

        /// <summary>
        /// Lists the tractor plate followed by up to three trailer plates, in that order, skipping
        /// empty trailer slots. Without a tractor plate it returns null rather than an empty list,
        /// even if trailer plates are set. Example: a tractor plus trailers 1 and 3 gives three
        /// entries.
        /// </summary>
        private List<Veiculo1> Veiculos1(PEF pef)
        {
            List<Veiculo1> veiculos1 = null;
            if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
            {
                veiculos1 = new List<Veiculo1>();
                Veiculo1 veiculo1 = new Veiculo1 { Placa = pef.PlacaVeiculo };
                veiculos1.Add(veiculo1);
                if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                {
                    veiculo1 = new Veiculo1 { Placa = pef.PlacaCarreta1 };
                    veiculos1.Add(veiculo1);
                }
                if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                {
                    veiculo1 = new Veiculo1 { Placa = pef.PlacaCarreta2 };
                    veiculos1.Add(veiculo1);
                }
                if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                {
                    veiculo1 = new Veiculo1 { Placa = pef.PlacaCarreta3 };
                    veiculos1.Add(veiculo1);
                }
            }

            return veiculos1;
        }
        #endregion

        
        #region Login
        /// <summary>
        /// Obtains a session token and stores it in efretetoken for the calls that follow. Unlike
        /// the other public methods it has no catch, so network or service exceptions propagate to
        /// the caller.
        /// </summary>
        public RetornoWSDrateVio Login(long pSequenciaPef, int pAdministradoraPef)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = grupo;
            retornoWSDrateVio.EmpresaPEF = empresa;
            retornoWSDrateVio.SequenciaPEF = pSequenciaPef;

            // Login is skipped only when both user and password are empty. If just one of them is
            // set, the service is still called.
            if (string.IsNullOrEmpty(Configuracao.Login.Senha) && string.IsNullOrEmpty(Configuracao.Login.Usuario))
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                retornoWSDrateVio.MensagemCompleta = "Usuário e senha não definidos, autenticação será através do certificado digital.";
                // Clearing the token switches later requests to certificate authentication.
                efretetoken = "";
                return retornoWSDrateVio;
            }

            Services.WS.PEF.efrete2.logonservice.LoginRequest envio = GerarXmlLogin();
            using (Services.WS.PEF.efrete2.logonservice.LogonService wc = new Services.WS.PEF.efrete2.logonservice.LogonService())
            {
                wc.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                wc.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.ANTT_EFRETE2, Configuracao.AmbienteEmissao, Enums.Operacao.Login);
                // Set before ProcessarRetornoLogin because the saved XML signature reads it.
                Configuracao.UrlWebService = wc.Url;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                Services.WS.PEF.efrete2.logonservice.LoginResponse retorno = wc.Login(envio);
                RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoLogin(envio, retorno);

                SaveXml("Login", pSequenciaPef.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);

                // ProcessarRetornoLogin always adds exactly one message, so FirstOrDefault is
                // never null here. A failed login, typed Alerta, maps to ERRO.
                if (retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.ERRO;
                }
                retornoWSAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                // The token is stored whether or not login succeeded. If the reply carries no
                // token, efretetoken ends up null or empty and later calls attach the certificate
                // instead.
                efretetoken = retornoWSAdministradora.EFreteToken;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds version 1 of the login request from the configured credentials and the integrator
        /// hash.
        /// </summary>
        private Services.WS.PEF.efrete2.logonservice.LoginRequest GerarXmlLogin()
        {
            Services.WS.PEF.efrete2.logonservice.LoginRequest envio = new Services.WS.PEF.efrete2.logonservice.LoginRequest();
            envio.Senha = Configuracao.Login.Senha;
            envio.Usuario = Configuracao.Login.Usuario;
            envio.Integrador = this.efreteHash;
            envio.Versao = 1;
            return envio;
        }

        /// <summary>
        /// Works like the correction reply handler, with two differences: a failed login is typed
        /// Alerta instead of Erro, and the returned token is copied to EFreteToken.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoLogin(Services.WS.PEF.efrete2.logonservice.LoginRequest envio, Services.WS.PEF.efrete2.logonservice.LoginResponse retorno)
        {
            RetornoWSAdministradora retornWSAdministradora = new RetornoWSAdministradora(Enums.Adiministradora.ANTT_EFRETE2);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Alerta;
            }
            retornWSAdministradora.Mensagens.Add(mensagemRetorno);
            retornWSAdministradora.EFreteToken = retorno.Token;
            string[] assinatura = new string[2];
            assinatura[0] = "Serial do Certificado: " + Configuracao.SerialCertificadoDigital;
            assinatura[1] = "URL Web Service: " + Configuracao.UrlWebService;
            retornWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, assinatura);
            retornWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, assinatura);
            retornWSAdministradora.TagRetorno = null;
            return retornWSAdministradora;
        }

        private Services.WS.PEF.efrete2.logonservice.LogoutRequest GerarXmlLogout()
        {
            Services.WS.PEF.efrete2.logonservice.LogoutRequest envio = null; 

            return envio;
        }

        private RetornoWSAdministradora ProcessarRetornoLogout(AdicionarOperacaoTransporteRequest envio, AdicionarOperacaoTransporteResponse retorno)
        {
            return null;
        }

        #endregion

        #region GravarMotorista

        /// <summary>
        /// Sends the driver of a PEF to the service's Gravar operation. The PEF is loaded from the
        /// database when it is not passed in. Login runs only when no token is held, so an existing
        /// token is reused without being refreshed. When credentials are not configured, Login
        /// leaves the token empty and the certificate is attached.
        /// </summary>
        public RetornoWSDrateVio GravarMotorista(long pSequenciaPEF, PEF pef = null)
        {
            if (pef == null)
            {
                // Loading happens outside the try, so a failure here propagates to the caller
                // instead of becoming an error result.
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            }
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pef.SequenciaPEF;
            try
            {
                if (string.IsNullOrEmpty(efretetoken))
                {
                    Login(pef.SequenciaPEF,(int)pef.Administradora);
                }
                
                Services.WS.PEF.efrete2.motoristasservice.GravarRequest envio = GerarXmlGravarMotorista(pef);
                using (Services.WS.PEF.efrete2.motoristasservice.MotoristasService wc = new Services.WS.PEF.efrete2.motoristasservice.MotoristasService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        wc.ClientCertificates.Add(DrateVio.Virtual.Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    wc.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    wc.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.ANTT_EFRETE2, Configuracao.AmbienteEmissao, Enums.Operacao.Motorista_Gravar);
                    Configuracao.UrlWebService = wc.Url;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    Services.WS.PEF.efrete2.motoristasservice.GravarResponse retorno = wc.Gravar(envio);
                    RetornoWSAdministradora retornoWSAdministradora = ProcessarRetornoGravarMotorista(envio, retorno);

                    try
                    {
                        // Archiving the files is best effort: any exception is swallowed, so it
                        // cannot turn a completed call into an error.
                        if (retornoWSAdministradora.ArquivoRetorno != null)
                            PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retornoWSAdministradora.AdministradoraPEF, Enums.TipoProcessamento.GravarMotorista, null, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);
                    }
                    catch { }

                    SaveXml("GravarMotorista", pSequenciaPEF.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);
                    // Only the first message decides the outcome; any further messages contribute
                    // only their text.
                    if (retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Enums.TipoMensagemRetorno.Sucesso)
                    {
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    }
                    else
                    {
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.ERRO;
                    }
                    retornoWSAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
                // Errors are also written to the return table, prefixed with "DRATEVIO: ". That
                // write is best effort, and its own failure is swallowed.
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoRetornoDrateVio.ErroCritico;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Enums.TipoProcessamento.GravarMotorista, string.Format("DRATEVIO: {0}", retornoWSDrateVio.MensagemCompleta));
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, OpenAccess.TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, OpenAccess.TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds a version 2 driver request. The driver's Codigo is sent as the numeric CPF, and
        /// the license number comes from the driver's Cadastro_Continua record. A non-numeric value
        /// in either makes Convert.ToInt64 throw, and the caller's catch reports it.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.GravarRequest GerarXmlGravarMotorista(PEF pef)
        {
            DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.GravarRequest envio = new DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.GravarRequest();
            DrateVio.Virtual.Types.Cadastro_Continua motoristaContinua = new DrateVio.Virtual.BLL.Cadastro_Continua(pelvivioConnection).Select(pef.Motorista.Codigo);
            if (!string.IsNullOrEmpty(efretetoken))
            {
                envio.Token = efretetoken;
            }
            envio.Integrador = this.efreteHash;
            envio.Versao = 2;
            envio.CPF = Convert.ToInt64(pef.Motorista.Codigo);
            envio.Nome = pef.Motorista.RazaoSocial;
            if (!string.IsNullOrEmpty(motoristaContinua.NumeroRegistroCarteiraHabilitacao))
            {
                envio.CNH = Convert.ToInt64(motoristaContinua.NumeroRegistroCarteiraHabilitacao);
            }
            if (pef.Motorista.DtNascimento.HasValue)
            {
                envio.DataNascimento = pef.Motorista.DtNascimento;
            }
            // The address and phone builders can throw for an ANTT PEF when required data is
            // missing, which aborts the whole request.
            envio.Endereco = EnderecoMotorista(pef);
            envio.Telefones = TelefonesMotorista(pef);
            return envio;
        }

        /// <summary>
        /// Fills in the driver's address. A missing house number is sent as "S/N", and the
        /// complement is set only when it is non-empty.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Endereco EnderecoMotorista(PEF pef)
        {
            DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Endereco endereco = new DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Endereco();
            endereco.Bairro = pef.Motorista.Bairro;
            endereco.Rua = pef.Motorista.Endereco;
            if (!pef.Motorista.Numero.HasValue)
            {
                endereco.Numero = "S/N";
            }
            else
            {
                endereco.Numero = pef.Motorista.Numero.ToString();
            }
            // The required-field checks throw only when Ixlanor is ANTT. For any other value the
            // request is built without them.
            if (!pef.Motorista.Cep.HasValue && pef.Ixlanor == (int)Adiministradora.ANTT)
            {
                throw new Exception("Não foi possível determinar o CEP do motorista.");
            }
            endereco.CEP = string.Format("{0:0000-000}", pef.Motorista.Cep.ToString().LPad(8, '0'));
            // The city is looked up by country, state and city name to get its IBGE municipality
            // code.
            DrateVio.Virtual.Types.Cidade_Parametro cidade = new DrateVio.Virtual.BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Motorista.Pais, pef.Motorista.Uf, pef.Motorista.Cidade);
            if (!cidade.CodigoIBGE.HasValue && pef.Ixlanor == (int)Adiministradora.ANTT)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do motorista.");
            }
            endereco.CodigoMunicipio = cidade.CodigoIBGE.Value;
            if (!string.IsNullOrEmpty(pef.Motorista.Complemento))
            {
                endereco.Complemento = pef.Motorista.Complemento;
            }

            return endereco;
        }

        /// <summary>
        /// Builds the phone block. The mobile is always set. Landline and fax are added only when
        /// both their area code and number are present, before and after non-digits are stripped.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Telefones TelefonesMotorista(PEF pef)
        {
            DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Telefones telefones = new DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Telefones();
            DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Telefone telefone = new DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Telefone();
            string ddd = "";
            string numero = "";
            if (string.IsNullOrEmpty(pef.Motorista.DddCelular) && pef.Ixlanor == (int)Adiministradora.ANTT)
            {
                throw new Exception("Motorista não possui DDD do celular informado.");
            }
            if (string.IsNullOrEmpty(pef.Motorista.CelularSemDdd) && pef.Ixlanor == (int)Adiministradora.ANTT)
            {
                throw new Exception("Motorista não possui celular informado.");
            }
            // Removes every non-digit; for example "(11)" becomes "11" and "9876-5432" becomes
            // "98765432".
            Regex rgx = new Regex(@"[^\d]");
            ddd = rgx.Replace(pef.Motorista.DddCelular, "");
            numero = rgx.Replace(pef.Motorista.CelularSemDdd, "");
            // Checked again after stripping, because a value made only of punctuation becomes
            // empty.
            if (string.IsNullOrEmpty(ddd) && pef.Ixlanor == (int)Adiministradora.ANTT)
            {
                throw new Exception("Motorista não possui DDD do celular informado.");
            }
            if (string.IsNullOrEmpty(numero) && pef.Ixlanor == (int)Adiministradora.ANTT)
            {
                throw new Exception("Motorista não possui celular informado.");
            }
            // Int32 holds at most 2147483647, so longer digit strings overflow, and an empty
            // string fails to parse. For ANTT either case becomes a validation error. Otherwise it
            // is ignored, and the phone keeps whichever fields were set before the failure.
            try
            {
                telefone.DDD = Convert.ToInt32(ddd);
                telefone.Numero = Convert.ToInt32(numero);
            }
            catch (System.Exception)
            {
                if (pef.Ixlanor == (int)Adiministradora.ANTT)
                {
                    throw new Exception("Telefone do Motorista está em um formato inválido.");
                }
            }
            // The mobile is assigned even when conversion failed for a non-ANTT PEF.
            telefones.Celular = telefone;
            if (!string.IsNullOrEmpty(pef.Motorista.DddFone) && !string.IsNullOrEmpty(pef.Motorista.FoneSemDdd))
            {
                ddd = rgx.Replace(pef.Motorista.DddFone, "");
                numero = rgx.Replace(pef.Motorista.FoneSemDdd, "");
                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    // A fresh instance, so the landline does not overwrite the mobile object
                    // already assigned to Celular.
                    telefone = new DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (System.Exception)
                    {
                        if (pef.Ixlanor == (int)Adiministradora.ANTT)
                        {
                            throw new Exception("Telefone do Motorista está em um formato inválido.");
                        }
                    }
                    telefones.Fixo = telefone;
                }
            }
            if (!string.IsNullOrEmpty(pef.Motorista.DddFax) && !string.IsNullOrEmpty(pef.Motorista.FaxSemDdd))
            {
                ddd = rgx.Replace(pef.Motorista.DddFax, "");
                numero = rgx.Replace(pef.Motorista.FaxSemDdd, "");
                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    try
                    {
                        // Created inside the try but before the conversions, so a failed
                        // conversion still leaves a new object to assign as the fax.
                        telefone = new DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.Telefone();
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (System.Exception)
                    {
                        if (pef.Ixlanor == (int)Adiministradora.ANTT)
                        {
                            throw new Exception("Telefone do Motorista está em um formato inválido.");
                        }
                    }
                    telefones.Fax = telefone;
                }
            }
            
            return telefones;
        }
        #endregion
    }
}
