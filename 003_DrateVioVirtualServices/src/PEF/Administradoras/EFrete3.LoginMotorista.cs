/*
 * Drives driver-related calls to the EFrete administrator web services for a PEF. Login obtains a
 * token and keeps it in the shared efretetoken field. GravarMotorista and ObterMotorista log in
 * first when that field is empty, then either send the token in the request or, when it is still
 * empty, attach the digital certificate named by Configuracao.SerialCertificadoDigital. Each
 * operation follows the same path: a Gerar* method builds the request, the service is called
 * through the proxy with a per-operation URL and TLS 1.2, a ProcessarRetorno* method turns the
 * response into one MensagemRetorno plus serialized request and response documents, and the public
 * method maps that message onto a RetornoWSDrateVio.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Services.WS.PEF.efrete3;
using logonservice = DrateVio.Virtual.Services.WS.PEF.efrete3.logonservice;
using motoristasservice = DrateVio.Virtual.Services.WS.PEF.efrete3.motoristasservice;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete3 : BaseObject
    {
        #region [ LogIn]

        /// <summary>
        /// Processa o login na administradora
        /// </summary>
        /// <returns>Informações sobre o retorno do processamento do login</returns>
        public RetornoWSDrateVio Login(long pSequenciaPef, int pAdministradoraPef)
        {
            // The result is filled from the current grupo and empresa fields, not from a loaded
            // PEF as the driver operations do.
            RetornoWSDrateVio _retorno = new RetornoWSDrateVio(true);
            _retorno.GrupoPEF = grupo;
            _retorno.EmpresaPEF = empresa;
            _retorno.SequenciaPEF = pSequenciaPef;

            // Both user and password must be empty to skip the service; if only one of them is
            // empty the login request is still sent. Clearing efretetoken here is what makes the
            // driver operations attach the client certificate instead of sending a token.
            if (string.IsNullOrEmpty(Configuracao.Login.Senha) && string.IsNullOrEmpty(Configuracao.Login.Usuario))
            {
                _retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                _retorno.MensagemCompleta = "Usuário e senha não definidos, autenticação será através do certificado digital.";
                efretetoken = "";
                return _retorno;
            }

            // The request is built from configuration alone and does not depend on the PEF.
            logonservice.LoginRequest _envio = GerarXmlLogin();

            using (logonservice.LogonService _ws = new logonservice.LogonService())
            {
                // The proxy comes from the proxy field shared by every service call in this class.
                _ws.Proxy = (IWebProxy)Network.CreateWebProxy(proxy);
                // The URL is looked up per administrator, environment and operation, then copied
                // into Configuracao so that ProcessarRetornoLogin can record it in the serialized
                // files.
                _ws.Url = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Login);
                Configuracao.UrlWebService = _ws.Url;
                // ServicePointManager is static, so this sets the protocol for the whole process,
                // not just this call; it must run before the Login request is sent.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                logonservice.LoginResponse _retornoLogin = _ws.Login(_envio);

                DrateVio.Virtual.Types.PEF.RetornoWSAdministradora _retornoProcessado = ProcessarRetornoLogin(_envio, _retornoLogin);
                SaveXml("Login", pSequenciaPef.ToString(), (System.Xml.XmlDocument)_retornoProcessado.ArquivoEnvio, (System.Xml.XmlDocument)_retornoProcessado.ArquivoRetorno);

                // ProcessarRetornoLogin always adds exactly one message, so FirstOrDefault does
                // not yield null here and its Tipo mirrors the response's Sucesso flag.
                if (_retornoProcessado.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                    _retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                else
                    _retorno.SituacaoEnvio = SituacaoEnvio.ERRO;

                // Descriptions are appended with no separator; when the response has no Excecao
                // the description is null and adds nothing to the text.
                _retornoProcessado.Mensagens.ForEach(x => _retorno.MensagemCompleta += x.Descricao);

                // The token is stored whether or not login succeeded, so whatever the response
                // carried decides whether later calls send a token or attach the certificate.
                efretetoken = _retornoProcessado.EFreteToken;

            }

            return _retorno;
        }
        private logonservice.LoginRequest GerarXmlLogin()
        {
            // Login sends Versao 1 while the driver requests send Versao 2; every request built in
            // this class carries efreteHash as Integrador.
            logonservice.LoginRequest _retorno = new logonservice.LoginRequest
            {
                Senha = Configuracao.Login.Senha,
                Usuario = Configuracao.Login.Usuario,
                Integrador = efreteHash,
                Versao = 1,              
            };

            return _retorno;
        }
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoLogin(logonservice.LoginRequest envio, logonservice.LoginResponse retorno)
        {
            RetornoWSAdministradora _ret = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno msg = new MensagemRetorno();
            // The null-conditional reads leave code and description null when the response carries
            // no Excecao.
            msg.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            msg.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                msg.Tipo = TipoMensagemRetorno.Sucesso;
            else
                msg.Tipo = TipoMensagemRetorno.Erro;


            _ret.Mensagens.Add(msg);
            // The token is handed back to Login, which stores it in efretetoken.
            _ret.EFreteToken = retorno.Token;

            // Both serialized documents get the same two extra lines with the certificate serial
            // and the URL, which is why UrlWebService is assigned before this method runs.
            string[] objetos = { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital,
                                 "URL Web Service: " + this.Configuracao.UrlWebService };
            _ret.ArquivoEnvio  = Serializacao.Serialize(envio, objetos);
            _ret.ArquivoRetorno = Serializacao.Serialize(retorno, objetos);
            _ret.TagRetorno = null;

            return _ret;
        }
        #endregion

        #region [ LogOut]

        private logonservice.LogoutRequest GerarXmlLogout()
        {
            return null;
        }
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoLogout(AdicionarOperacaoTransporteRequest envio, AdicionarOperacaoTransporteResponse retorno)
        {
            return null;
        }

        #endregion

        #region [ GravarMotorista ]

        /// <summary>
        /// Grava os dados do motorista na admnistradora
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        /// <param name="pef">PEF do motorista a ser gravado</param>
        /// <returns>Informações sobre o retorno (pega através do XML) do processamento do arquivo de cadastro de motorista</returns>
        public RetornoWSDrateVio GravarMotorista(long pSequenciaPEF, DrateVio.Virtual.Types.PEF.PEF pef = null)
        {
            // When no PEF is passed, it is loaded from the database using the current grupo and
            // empresa; from here on the result uses the PEF's own Grupo, Empresa and SequenciaPEF.
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);

            RetornoWSDrateVio _retorno = new RetornoWSDrateVio(true);
            _retorno.GrupoPEF = pef.Grupo;
            _retorno.EmpresaPEF = pef.Empresa;
            _retorno.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                // Login's result is not checked; it only matters through the efretetoken value it
                // leaves behind.
                if (string.IsNullOrEmpty(efretetoken))
                    this.Login(pef.SequenciaPEF, Convert.ToInt32(pef.Administradora));

                    // Building the request can throw validation errors from the address and phone
                    // builders; these reach the catch below before the Gravar service is called.
                    var _envio = GerarXmlGravarMotorista(pef);

                    using (motoristasservice.MotoristasService _ws = new motoristasservice.MotoristasService())
                    {

                        //se estiver utilizando certificado digital e não tiver login, utiliza o certificado.
                        if (string.IsNullOrEmpty(efretetoken))
                            _ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                        // The proxy setup matches Login.
                        _ws.Proxy = (IWebProxy)Network.CreateWebProxy(proxy);

                        // The URL is stored in Configuracao before processing so it is embedded in
                        // the serialized request and response.
                        _ws.Url = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Motorista_Gravar);
                        Configuracao.UrlWebService = _ws.Url;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                        motoristasservice.GravarResponse _retornoMDFe = _ws.Gravar(_envio);

                        DrateVio.Virtual.Types.PEF.RetornoWSAdministradora _retornoProcessado = ProcessarRetornoGravarMotorista(_envio, _retornoMDFe);

                        try
                        {
                            // The exchanged files are stored against the PEF as a
                            // CadastroMotorista processing record. An exception while storing is
                            // discarded, so the files are still saved by SaveXml and the response
                            // is still evaluated.
                            if (_retornoProcessado.ArquivoRetorno != null)
                                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, _retornoProcessado.AdministradoraPEF, DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.CadastroMotorista, null, _retornoProcessado.ArquivoEnvio, _retornoProcessado.ArquivoRetorno, true);
                        }
                        catch
                        {

                        }

                        // The files are saved under the "GravarMotorista" name, keyed by the PEF
                        // sequence.
                        SaveXml("GravarMotorista", pSequenciaPEF.ToString(), (System.Xml.XmlDocument)_retornoProcessado.ArquivoEnvio, (System.Xml.XmlDocument)_retornoProcessado.ArquivoRetorno);

                        // ProcessarRetornoGravarMotorista adds exactly one message, so the first
                        // message decides success or error.
                        if (_retornoProcessado.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                            _retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        else
                            _retorno.SituacaoEnvio = SituacaoEnvio.ERRO;

                        _retornoProcessado.Mensagens.ForEach(x => _retorno.MensagemCompleta += x.Descricao);
                    }
            }
            catch (Exception ex)
            {
                // Any exception from loading, validation, login, the service call or processing
                // ends up here. The result becomes ERRO with the generic code, and the exception
                // text replaces any message collected so far.
                _retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
                _retorno.CodigoSituacaoDrateVio = (int)SituacaoDratevio.ErroGenericoNaoTipificado;
                _retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(_retorno.MensagemCompleta);

                try
                {
                    // The error is also recorded as a return row prefixed with "DRATEVIO: ", keyed
                    // by the grupo and empresa fields. A failure here is discarded so the log
                    // lines below still run.
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.CadastroMotorista, string.Format("DRATEVIO: {0}", _retorno.MensagemCompleta));
                }
                catch
                {

                }

                // The message and the stack trace are written as two separate error log entries.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return _retorno;
        }
        /// <summary>
        /// Builds the Gravar request. The driver's Codigo must parse as a 64-bit integer for CPF,
        /// or Convert.ToInt64 throws and GravarMotorista reports the error. Token is set only when
        /// one exists, so it stays unset in certificate mode.
        /// </summary>
        private motoristasservice.GravarRequest GerarXmlGravarMotorista(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            BLL.Cadastro_Continua _bllCadastroContinua = new BLL.Cadastro_Continua(pelvivioConnection);

            motoristasservice.GravarRequest _retorno = new motoristasservice.GravarRequest();

            // The supplementary record for the driver is read only for the driver's licence
            // registration number.
            Virtual.Types.Cadastro_Continua _cadastroContinua = _bllCadastroContinua.Select(pef.Motorista.Codigo);

            if (!String.IsNullOrEmpty(efretetoken))
                _retorno.Token = efretetoken;

            _retorno.Integrador = efreteHash;
            _retorno.Versao = 2;
            _retorno.CPF = Convert.ToInt64(pef.Motorista.Codigo);
            _retorno.Nome = pef.Motorista.RazaoSocial;

            // CNH is sent only when a registration number is present, and that number must also be
            // numeric.
            if (!string.IsNullOrEmpty(_cadastroContinua.NumeroRegistroCarteiraHabilitacao))
                _retorno.CNH = Convert.ToInt64(_cadastroContinua.NumeroRegistroCarteiraHabilitacao);

            if (pef.Motorista.DtNascimento.HasValue)
                _retorno.DataNascimento = pef.Motorista.DtNascimento;

            // Both builders may throw validation exceptions when Ixlanor equals
            // IXLANOR.Integracao; for other values they fill in what they can.
            _retorno.Endereco = EnderecoMotorista(pef);
            _retorno.Telefones = TelefonesMotorista(pef);


            return _retorno;
        }

        /// <summary>
        /// Maps the driver's address onto the service type. A missing street number becomes "S/N":
        /// Numero null gives "S/N", while 120 gives "120".
        /// </summary>
        private motoristasservice.Endereco EnderecoMotorista(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            motoristasservice.Endereco _retorno = new motoristasservice.Endereco();

            //Estabelece o bairro
            _retorno.Bairro = pef.Motorista.Bairro;

            //Estabelece a rua
            _retorno.Rua = pef.Motorista.Endereco;

            //Estabelece o número do endereço
            if (!pef.Motorista.Numero.HasValue)
                _retorno.Numero = "S/N";
            else
                _retorno.Numero = pef.Motorista.Numero.ToString();

            //Estabelece o CEP
            if (pef.Motorista.Cep == null && pef.Ixlanor == (int)IXLANOR.Integracao)
                throw new Exception("Não foi possível determinar o CEP do motorista.");

            _retorno.CEP = String.Format(pef.Motorista.Cep.ToString().LPad(8, '0'), "{0:0000-000");

            //Estabelece o código do IBGE do município
            DrateVio.Virtual.BLL.Cidade_Parametro _cidade = new DrateVio.Virtual.BLL.Cidade_Parametro(pelvivioConnection);
            // The city parameters are looked up by the driver's country, state and city to get the
            // IBGE municipality code.
            Virtual.Types.Cidade_Parametro cidade = _cidade.Select(pef.Motorista.Pais, pef.Motorista.Uf, pef.Motorista.Cidade);

            // The descriptive exception for a missing IBGE code is thrown only when Ixlanor equals
            // IXLANOR.Integracao.
            if (cidade.CodigoIBGE == null && pef.Ixlanor == (int)IXLANOR.Integracao)
                throw new Exception("Não foi possível determinar o código do IBGE do município do motorista.");

            _retorno.CodigoMunicipio = (int)cidade.CodigoIBGE;

            //Estabelece o complemento do endereço
            if (!String.IsNullOrEmpty(pef.Motorista.Complemento))
                _retorno.Complemento = pef.Motorista.Complemento;

            return _retorno;
        }
        /// <summary>
        /// Builds the phone block. The mobile is always assigned to Celular, while landline and fax
        /// are added only when both DDD and number are present before and after cleaning. Under
        /// IXLANOR.Integracao, missing or unparseable values throw; otherwise a failure leaves the
        /// affected fields at their defaults.
        /// </summary>
        private motoristasservice.Telefones TelefonesMotorista(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            motoristasservice.Telefones _telefone = new motoristasservice.Telefones();
            motoristasservice.Telefone _fone = new motoristasservice.Telefone();

            string _ddd, _num;
            _ddd = "";
            _num = "";

            //Estabelece o celular do motorista
            if (String.IsNullOrEmpty(pef.Motorista.DddCelular) && pef.Ixlanor == (int)IXLANOR.Integracao)
                throw new Exception("Motorista não possui DDD do celular informado.");
            if (String.IsNullOrEmpty(pef.Motorista.CelularSemDdd) && pef.Ixlanor == (int)IXLANOR.Integracao)
                throw new Exception("Motorista não possui celular informado.");

            // Removes every non-digit character, so "(11)" becomes "11" and "98765-4321" becomes
            // "987654321".
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^\\d]");
            _ddd = rgx.Replace(pef.Motorista.DddCelular ?? "", "");
            _num = rgx.Replace(pef.Motorista.CelularSemDdd ?? "", "");

            // Checked again after cleaning, because a value made only of punctuation, such as
            // "--", is non-empty before the regex but empty after it.
            if (String.IsNullOrEmpty(_ddd) && pef.Ixlanor == (int)IXLANOR.Integracao)
                throw new Exception("Motorista não possui DDD do celular informado.");
            if (String.IsNullOrEmpty(_num) && pef.Ixlanor == (int)IXLANOR.Integracao)
                throw new Exception("Motorista não possui celular informado.");

            // Convert.ToInt32 throws on empty text or on values beyond the Int32 range; for
            // example "9876543210" exceeds 2147483647. Outside IXLANOR.Integracao the exception is
            // absorbed, and DDD or Numero keeps whatever was assigned before the failure.
            try
            {
                _fone.DDD = Convert.ToInt32(_ddd);
                _fone.Numero = Convert.ToInt32(_num);
            }
            catch (Exception)
            {
                if (pef.Ixlanor == (int)IXLANOR.Integracao)
                    throw new Exception("Telefone do Motorista está em um formato inválido.");
            }
            
            // Celular is assigned even when parsing failed, so the request always carries a
            // Celular object.
            _telefone.Celular = _fone;

            //Estabelece os telefones fixos do motorista
            if (!String.IsNullOrEmpty(pef.Motorista.DddFone) && !String.IsNullOrEmpty(pef.Motorista.FoneSemDdd))
            {
                _ddd = rgx.Replace(pef.Motorista.DddFone, "");
                _num = rgx.Replace(pef.Motorista.FoneSemDdd, "");

                if (!String.IsNullOrEmpty(_ddd) && !String.IsNullOrEmpty(_num))
                {
                    // A fresh Telefone is created before parsing so the landline never inherits
                    // the mobile's DDD or number if parsing fails partway.
                    _fone = new motoristasservice.Telefone();
                    try
                    {
                        _fone.DDD = Convert.ToInt32(_ddd);
                        _fone.Numero = Convert.ToInt32(_num);
                    }
                    catch (Exception)
                    {
                        if (pef.Ixlanor == (int)IXLANOR.Integracao)
                            throw new Exception("Telefone do Motorista está em um formato inválido.");
                    }
                    _telefone.Fixo = _fone;
                }
            }

            if (!String.IsNullOrEmpty(pef.Motorista.DddFax) && !String.IsNullOrEmpty(pef.Motorista.FaxSemDdd))
            {
                _ddd = rgx.Replace(pef.Motorista.DddFax, "");
                _num = rgx.Replace(pef.Motorista.FaxSemDdd, "");

                if (!String.IsNullOrEmpty(_ddd) && !String.IsNullOrEmpty(_num))
                {
                    try
                    {
                        // Here the fresh Telefone is created inside the try as its first
                        // statement, with the same effect of keeping the fax apart from the
                        // landline values.
                        _fone = new motoristasservice.Telefone();
                        _fone.DDD = Convert.ToInt32(_ddd);
                        _fone.Numero = Convert.ToInt32(_num);
                    }
                    catch (Exception)
                    {
                        if (pef.Ixlanor == (int)IXLANOR.Integracao)
                            throw new Exception("Telefone do Motorista está em um formato inválido.");
                    }

                    _telefone.Fax = _fone;
                }
            }
            
            return _telefone;
        }

        /// <summary>
        /// Works like the login processing but carries no token: one message whose Tipo mirrors
        /// Sucesso, plus the serialized request and response tagged with the certificate serial and
        /// URL.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoGravarMotorista(motoristasservice.GravarRequest envio, motoristasservice.GravarResponse retorno)
        {
            RetornoWSAdministradora _ret = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno msg = new MensagemRetorno();
            msg.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            msg.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                msg.Tipo = TipoMensagemRetorno.Sucesso;
            else
                msg.Tipo = TipoMensagemRetorno.Erro;

            _ret.Mensagens.Add(msg);

            string[] objetos = { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital,
                                 "URL Web Service: " + this.Configuracao.UrlWebService };
            _ret.ArquivoEnvio = Serializacao.Serialize(envio, objetos);
            _ret.ArquivoRetorno = Serializacao.Serialize(retorno, objetos);
            _ret.TagRetorno = null;

            return _ret;
        }
        #endregion

        #region [ ObterMotorista ]

        /// <summary>
        /// Obtém as informações do motorista na admnistradora
        /// </summary>
        /// <param name="pSequenciaPEF">Sequência do PEF</param>
        /// <param name="pef">PEF do motorista a ser consultado</param>
        /// <returns>Informações sobre o retorno (pega através do XML) do processamento da consulta de motorista</returns>
        public RetornoWSDrateVio ObterMotorista(long pSequenciaPEF, DrateVio.Virtual.Types.PEF.PEF pef = null)
        { 
            // The PEF is loaded the same way as in GravarMotorista when none is passed in.
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);

            RetornoWSDrateVio _retorno = new RetornoWSDrateVio(true);
            _retorno.GrupoPEF = pef.Grupo;
            _retorno.EmpresaPEF = pef.Empresa;
            _retorno.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                // As in GravarMotorista, only the efretetoken left by Login matters here, not its
                // returned result.
                if (string.IsNullOrEmpty(efretetoken))
                    this.Login(pef.SequenciaPEF, Convert.ToInt32(pef.Administradora));
                            
                    // Request building can throw on a non-numeric CPF or CNH, which is caught
                    // below.
                    var _envio = GerarXmlObterMotorista(pef);

                    using (motoristasservice.MotoristasService _ws = new motoristasservice.MotoristasService())
                    {

                        // The certificate is attached only when no token exists after the login
                        // attempt.
                        if (string.IsNullOrEmpty(efretetoken))
                            _ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                        _ws.Proxy = (IWebProxy)Network.CreateWebProxy(proxy);
                        
                        _ws.Url = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Motorista_Gravar);
                        // The URL is stored in Configuracao so the serialized documents record it.
                        Configuracao.UrlWebService = _ws.Url;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                
                        motoristasservice.ObterResponse _retornoMDFe = _ws.Obter(_envio);

                        DrateVio.Virtual.Types.PEF.RetornoWSAdministradora _retornoProcessado = ProcessarRetornoObterMotorista(_envio, _retornoMDFe);

                        // Unlike GravarMotorista, the exchanged files are only passed to SaveXml
                        // and are not stored as a processing record.
                        SaveXml("ObterMotorista", pSequenciaPEF.ToString(), (System.Xml.XmlDocument)_retornoProcessado.ArquivoEnvio, (System.Xml.XmlDocument)_retornoProcessado.ArquivoRetorno);

                        if (_retornoProcessado.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                            _retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        else
                            _retorno.SituacaoEnvio = SituacaoEnvio.ERRO;

                        _retornoProcessado.Mensagens.ForEach(x => _retorno.MensagemCompleta += x.Descricao);

                    }
            }
            catch (Exception ex)
            {
                // Errors are mapped the same way as in GravarMotorista, except that no return row
                // is written.
                _retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
                _retorno.CodigoSituacaoDrateVio = (int)SituacaoDratevio.ErroGenericoNaoTipificado;
                _retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(_retorno.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return _retorno;
        }

        /// <summary>
        /// The query request identifies the driver by CPF and, when present, by CNH; both must be
        /// numeric, or Convert.ToInt64 throws into ObterMotorista's catch.
        /// </summary>
        private motoristasservice.ObterRequest GerarXmlObterMotorista(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            BLL.Cadastro_Continua _bllCadastroContinua = new BLL.Cadastro_Continua(pelvivioConnection);

            motoristasservice.ObterRequest _retorno = new motoristasservice.ObterRequest();

            Virtual.Types.Cadastro_Continua _cadastroContinua = _bllCadastroContinua.Select(pef.Motorista.Codigo);

            if (!String.IsNullOrEmpty(efretetoken))
                _retorno.Token = efretetoken;

            _retorno.Integrador = efreteHash;
            _retorno.Versao = 2;
            _retorno.CPF = Convert.ToInt64(pef.Motorista.Codigo);

            if (!string.IsNullOrEmpty(_cadastroContinua.NumeroRegistroCarteiraHabilitacao))
                _retorno.CNH = Convert.ToInt64(_cadastroContinua.NumeroRegistroCarteiraHabilitacao);
            
            return _retorno;
        }

        /// <summary>
        /// Only Sucesso and Excecao are read into the message; other response fields reach callers
        /// only inside the serialized ArquivoRetorno.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoObterMotorista(motoristasservice.ObterRequest envio, motoristasservice.ObterResponse retorno)
        {
            RetornoWSAdministradora _ret = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno msg = new MensagemRetorno();
            msg.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            msg.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                msg.Tipo = TipoMensagemRetorno.Sucesso;
            else
                msg.Tipo = TipoMensagemRetorno.Erro;

            _ret.Mensagens.Add(msg);

            string[] objetos = { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital,
                                 "URL Web Service: " + this.Configuracao.UrlWebService };
            _ret.ArquivoEnvio = Serializacao.Serialize(envio, objetos);
            _ret.ArquivoRetorno = Serializacao.Serialize(retorno, objetos);
            _ret.TagRetorno = null;

            return _ret;
        }
        #endregion
    }

}
