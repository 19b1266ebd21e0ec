using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Xml;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Operações de um Pagamento Eletrônico de Frete da administradora EFrete
    /// em que a integração é feita através de Web Services.
    /// </summary>
    public partial class EFrete2 : DrateVio.Virtual.OpenAccess.BaseObject
    {
        #region MOTORISTA
        /// <summary>
        /// Processa os dados do retorno da ação "GravarMotorista".
        /// </summary>
        /// <param name="retorno">retorno do webservice</param>
        /// <returns>dados do retorno para uma classe do tipo 'RetornoWSAdministradora'</returns>
        /// <since>13/07/2016 - 09:33</since>
        private RetornoWSAdministradora ProcessarRetornoGravarMotorista(GravarRequest envio, GravarResponse retorno)
        {
            // Every response is turned into exactly one message whose type follows
            // retorno.Sucesso.
            RetornoWSAdministradora rDrateVio = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno mDrateVio = new MensagemRetorno();
            mDrateVio.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mDrateVio.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
                mDrateVio.Tipo = TipoMensagemRetorno.Sucesso;
            else
                mDrateVio.Tipo = TipoMensagemRetorno.Erro;
            rDrateVio.Mensagens.Add(mDrateVio);
            //
            string[] observacoes = new string[] { string.Format("Serial do Certificado: {0}",Configuracao.SerialCertificadoDigital),
                                                                        string.Format("URL Web Service: {0}",Configuracao.UrlWebService)};
            rDrateVio.ArquivoEnvio = Serializacao.Serialize(envio, observacoes);
            rDrateVio.ArquivoRetorno = Serializacao.Serialize(retorno, observacoes);
            // TagRetorno is not used by these actions.
            rDrateVio.TagRetorno = null;
            return rDrateVio;
        }
        public RetornoWSDrateVio ObterMotorista(long pSequenciaPEF, Types.PEF.PEF pef = null)
        {
            // When no contract is supplied it is loaded from the instance's group and company. The
            // result's identifiers always come from pef.
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 001);

            //
            RetornoWSDrateVio _retorno = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };

            try
            {
                // Login runs only while there is no token yet. Once efretetoken is set, later
                // calls reuse it and skip the login.
                if (string.IsNullOrEmpty(efretetoken))
                    this.Login(pef.SequenciaPEF, (int)pef.Administradora);
                ObterRequest envio = GerarXmlObterMotorista(pef);

                using (DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.MotoristasService webservice = new DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice.MotoristasService())
                {

                    // The client certificate is attached only when no token is available. A call
                    // that has a token authenticates through the Token field of the request
                    // instead.
                    if (string.IsNullOrEmpty(efretetoken))
                        webservice.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    webservice.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    //IXLANOR-442 - carregar URL anterior (exceção)
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.ObterMotorista);
                    // This URL must be stored before ProcessarRetorno runs, because the "URL Web
                    // Service" observation written into both serialized XML files is read from
                    // Configuracao.UrlWebService.
                    Configuracao.UrlWebService = webservice.Url;
                    //
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    //
                    ObterResponse retornoWS = webservice.Obter(envio);
                    RetornoWSAdministradora retornoAdm = this.ProcessarRetornoObterMotorista(envio, retornoWS);
                    SaveXml("ObterMotorista", pSequenciaPEF.ToString(), (XmlDocument)retornoAdm.ArquivoEnvio, (XmlDocument)retornoAdm.ArquivoRetorno);
                    //
                    if (retornoAdm.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        _retorno.SituacaoEnvio = SituacaoEnvio.Aceito;
                    else
                        _retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;

                    //
                    retornoAdm.Mensagens.ForEach(x => _retorno.MensagemCompleta += x.Descricao);
                    //
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from login, request building, the SOAP call or saving the
                // XML, ends as Rejeitado with the exception message instead of being propagated.
                _retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                // CodigoSituacaoDrateVio 1 marks a failure raised on this side, as opposed to a
                // rejection returned by the administrator.
                _retorno.CodigoSituacaoDrateVio = 1;
                _retorno.MensagemCompleta = ex.Message;
                System.Console.WriteLine("Situacao Dratevio:");
                System.Console.WriteLine(_retorno.MensagemCompleta);
                //
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return _retorno;
        }
        /// <summary>
        /// Monta os dados necessários para a ação 'ObterMotorista'.
        /// </summary>
        /// <param name="pef">título gerado na dratevio</param>
        /// <returns>Dados devidamente preenchidos para a ação 'ObterMotorista'</returns>
        /// <remarks>EFRETE - Documentação de Integração v1.8.6</remarks>
        /// <since>23/07/2013 - 09:14</since>
        private ObterRequest GerarXmlObterMotorista(Types.PEF.PEF pef)
        {
            ObterRequest obter = new ObterRequest();
            var ca = new BLL.Cadastro_Continua(pelvivioConnection).Select(pef.Motorista.Codigo);
            //
            if (!string.IsNullOrEmpty(this.efretetoken))
                obter.Token = this.efretetoken;
            obter.Integrador = this.efreteHash;
            obter.Versao = 2;
            // The driver's CPF is sent as a number, so leading zeros are lost: "01234567890"
            // becomes 1234567890.
            obter.CPF = Convert.ToInt64(pef.Motorista.Codigo);

            // CNH is optional in the request. It is filled only when the driver record has a
            // licence number, and that number must be numeric.
            if (!string.IsNullOrEmpty(ca.NumeroRegistroCarteiraHabilitacao))
                obter.CNH = Convert.ToInt64(ca.NumeroRegistroCarteiraHabilitacao);
            //
            return obter;
        }
        /// <summary>
        /// Processa os dados do retorno da ação "ObterMotorista".
        /// </summary>
        /// <param name="retorno">retorno do webservice</param>
        /// <returns>dados do retorno para uma classe do tipo 'RetornoWSAdministradora'</returns>
        /// <since>19/07/2013 - 09:33</since>
        private RetornoWSAdministradora ProcessarRetornoObterMotorista(ObterRequest envio, ObterResponse retorno)
        {
            // Same mapping as the other response handlers: one message, plus the sent and received
            // XML with the certificate and URL observations.
            RetornoWSAdministradora rDrateVio = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno mDrateVio = new MensagemRetorno();
            mDrateVio.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mDrateVio.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
                mDrateVio.Tipo = TipoMensagemRetorno.Sucesso;
            else
                mDrateVio.Tipo = TipoMensagemRetorno.Erro;
            rDrateVio.Mensagens.Add(mDrateVio);
            //
            string[] observacoes = new string[] { string.Format("Serial do Certificado: {0}",Configuracao.SerialCertificadoDigital),
                                                                        string.Format("URL Web Service: {0}",Configuracao.UrlWebService)};
            rDrateVio.ArquivoEnvio = Serializacao.Serialize(envio, observacoes);
            rDrateVio.ArquivoRetorno = Serializacao.Serialize(retorno, observacoes);
            rDrateVio.TagRetorno = null;
            return rDrateVio;
        }
        #endregion

       #region PROPRIETARIO
        /// <summary>
        /// Faz o envio de dados de um proprietário de veículo com as informações relativas ao um PEF.
        /// </summary>
        /// <param name="pCnpjCpfCodigo">Código do proprietário de veículo</param>
        /// <returns>Um objeto 'RetornoWSDrateVio'</returns>
        /// <remarks>Documentação eFrete - v1.8.6</remarks>
        /// <since>22/07/2013 - 11:23</since>
        public RetornoWSDrateVio GravarProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, Types.PEF.PEF pef = null)
        {
            // When no contract is supplied it is loaded from the instance's group and company. The
            // result's identifiers always come from pef.
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 001);

            //
            RetornoWSDrateVio _retorno = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };

            try
            {
                if (string.IsNullOrEmpty(efretetoken))
                    this.Login(pef.SequenciaPEF, (int)pef.Administradora);
                // pef.Ixlanor equal to 1 relaxes the CEP, IBGE and phone validations in the
                // request builders.
                Services.WS.PEF.efrete2.proprietariosservice.GravarRequest envio = GerarXmlGravarProprietario(pCnpjCpfCodigo, pef.Ixlanor == 1);

                using (DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.ProprietariosService webservice = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.ProprietariosService())
                {

                    if (string.IsNullOrEmpty(efretetoken))
                        webservice.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    webservice.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    //IXLANOR-442 - carregar URL anterior (exceção)
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.GravarProprietario);
                    Configuracao.UrlWebService = webservice.Url;
                    //
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    //
                    Services.WS.PEF.efrete2.proprietariosservice.GravarResponse retornoWS = webservice.Gravar(envio);
                    RetornoWSAdministradora retornoAdm = this.ProcessarRetornoGravarProprietario(envio, retornoWS);
                    #region Grava XML em Banco de Dados
                    // A failure while storing the XML in the database is swallowed, so it cannot
                    // turn an accepted registration into a rejection.
                    try
                    {
                    // The files are stored only when a response was serialized.
                    if (retornoAdm.ArquivoRetorno != null)
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(
                            pelvivioConnection,
                            pef.Grupo,
                            pef.Empresa,
                            pef.SequenciaPEF,
                            retornoAdm.AdministradoraPEF,
                            TipoProcessamento.CadastrarProprietarioVeiculo,
                            null,
                            retornoAdm.ArquivoEnvio,
                            retornoAdm.ArquivoRetorno,
                            true
                            );
                    }
                    catch { }
                    #endregion
                    //
                    this.SaveXml("GravarProprietario", pSequenciaPEF.ToString(), (XmlDocument)retornoAdm.ArquivoEnvio, (XmlDocument)retornoAdm.ArquivoRetorno);
                    //
                    if (retornoAdm.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        _retorno.SituacaoEnvio = SituacaoEnvio.Aceito;
                    else
                        _retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;

                    //
                    retornoAdm.Mensagens.ForEach(x => _retorno.MensagemCompleta += x.Descricao);
                    //
                }
            }
            catch (Exception ex)
            {
                _retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                _retorno.CodigoSituacaoDrateVio = 1;
                _retorno.MensagemCompleta = ex.Message;
                System.Console.WriteLine("Situacao Dratevio:");
                System.Console.WriteLine(_retorno.MensagemCompleta);

               #region EXCEÇÃO - Grava XML em Banco de Dados
                try
                {
                    // In the exception path no XML is available, so only a return record with the
                    // local error message prefixed by "DRATEVIO:" is stored. Failures here are
                    // swallowed so the original error stays in the result.
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(
                        pelvivioConnection,
                        this.grupo,
                        this.empresa,
                        pSequenciaPEF,
                        TipoProcessamento.CadastrarProprietarioVeiculo,
                        string.Format("DRATEVIO: {0}",_retorno.MensagemCompleta)
                        );
                }
                catch { }
                #endregion

                //
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return _retorno;
        }
        /// <summary>
        /// Monta os dados necessários para a ação 'GravarProprietario'.
        /// </summary>
        /// <param name="pCnpjCpfCodigo">CNPJ/CPF do Proprietário de veículo</param>
        /// <returns>Dados devidamente preenchidos para a ação 'GravarProprietario'</returns>
        /// <remarks>EFRETE - Documentação de Integração v1.8.6</remarks>
        /// <since>22/07/2013 - 11:11</since>
        private DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.GravarRequest GerarXmlGravarProprietario(string pCnpjCpfCodigo, bool ixlanor)
        {
            DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.GravarRequest gravar = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.GravarRequest();
            BLL.Cadastro bllCadastro = new BLL.Cadastro(pelvivioConnection);
            // The owner record is read fresh for each request, and all fields sent come from this
            // record.
            Cadastro pro = bllCadastro.Select(pCnpjCpfCodigo);
            //
            if (!string.IsNullOrEmpty(this.efretetoken))
                gravar.Token = this.efretetoken;
            gravar.Integrador = this.efreteHash;
            // The owner actions use service version 3, while the driver lookup uses version 2.
            gravar.Versao = 3;
            // Classifies the owner by the digit count of Codigo: 14 digits is a CNPJ (Juridica)
            // and 11 digits is a CPF (Fisica). Any other length is sent as Indefinido.
            if (pro.Codigo.Length == 14)
                gravar.TipoPessoa = DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.TipoPessoa.Juridica;
            else if (pro.Codigo.Length == 11)
                gravar.TipoPessoa = DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.TipoPessoa.Fisica;
            else
                gravar.TipoPessoa = DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.TipoPessoa.Indefinido;
            //
            gravar.CNPJ = Convert.ToInt64(pro.Codigo);
            gravar.RazaoSocial = pro.RazaoSocial;
            // NumeroRntrc must be numeric. A failing conversion aborts the whole request and ends
            // in the caller's catch block.
            gravar.RNTRC = Convert.ToInt64(pro.NumeroRntrc);
            gravar.Endereco = this.EnderecoProprietario(pro, ixlanor);
            gravar.Telefones = this.TelefonesProprietario(pro, ixlanor);
            //
            return gravar;
        }
        /// <summary>
        /// Monta os dados necessários para o Endereço do Proprietário de véiculo
        /// para a ação 'GravarProprietario'.
        /// </summary>
        /// <param name="pro">Objeto com os dados do Proprietário</param>
        /// <returns>Dados devidamente preenchidos para a ação 'GravarProprietario'</returns>
        /// <remarks>EFRETE - Documentação de Integração v1.8.6</remarks>
        /// <remarks>EFRETE - Documentação de Integração v1.8.7 - 23/07/2013</remarks>
        /// <since>22/07/2013 - 14:39</since>
        private DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Endereco EnderecoProprietario(Cadastro pro, bool ixlanor)
        {
            DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Endereco ender = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Endereco();
            // The street, district and complement are passed as stored. The number alone gets a
            // placeholder.
            ender.Bairro = pro.Bairro;
            ender.Rua = pro.Endereco;
            //Número com texto em branco não é aceito pelo EFRETE, então é repassado o texto 'S/N' caso não exista este campo no sistema.
            if (!pro.Numero.HasValue)
                ender.Numero = "S/N";
            else
                ender.Numero = pro.Numero.ToString();
            // The CEP is required only when ixlanor is false (IXLANOR-452). When it is true
            // and the CEP is empty, pro.Cep.ToString() gives an empty string, which the padding
            // turns into "00000000".
            if (!pro.Cep.HasValue && !ixlanor) // IXLANOR-452
                throw new Exception("Não foi possível determinar o CEP do proprietário.");
            // Left-pads the CEP digits to 8 characters, so a stored 1310100 is sent as "01310100".
            ender.CEP = string.Format("{0:00000-000}", pro.Cep.ToString().LPad(8, '0'));

            // The municipality is resolved from country, state and city to obtain its IBGE code.
            Cidade_Parametro cp = new BLL.Cidade_Parametro(pelvivioConnection).Select(pro.Pais, pro.Uf, pro.Cidade);

            // The IBGE municipality code is required only when ixlanor is false. The next line
            // reads .Value, so the code must still be present for the request to be built.
            if (!cp.CodigoIBGE.HasValue && !ixlanor)
                throw new Exception("Não foi possível determinar o código do IBGE do município do proprietário.");
            ender.CodigoMunicipio = cp.CodigoIBGE.Value;

            // Complemento is left unset when it is empty, so no empty element is sent.
            if (!string.IsNullOrEmpty(pro.Complemento))
                ender.Complemento = pro.Complemento;
            //
            return ender;
        }
        /// <summary>
        /// Monta os dados necessários para os Telefones do Proprietário de véiculo
        /// para a ação 'GravarProprietario'.
        /// </summary>
        /// <param name="pro">Objeto com os dados do Proprietário</param>
        /// <returns>Dados devidamente preenchidos para a ação 'GravarProprietario'</returns>
        /// <remarks>EFRETE - Documentação de Integração v1.8.6</remarks>
        /// <since>23/07/2013 - 10:15</since>
        private DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Telefones TelefonesProprietario(Cadastro pro, bool ixlanor)
        {
            DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Telefones tel = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Telefones();
            DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Telefone telefone = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Telefone();
            //
            Regex limpaTelefone = new Regex(@"[^\d]");
            string ddd = "";
            string numero = "";

            //CELULAR
            if (!string.IsNullOrEmpty(pro.DddCelular) && !string.IsNullOrEmpty(pro.CelularSemDdd))
            {
                ddd = limpaTelefone.Replace(pro.DddCelular, "");
                numero = limpaTelefone.Replace(pro.CelularSemDdd, "");
                if((!string.IsNullOrEmpty(ddd)) && (!string.IsNullOrEmpty(numero)))
                {
                    // A new Telefone is created per phone so that the mobile and landline entries
                    // never share an instance.
                    telefone = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Telefone();
                    try
                    {
                        // Convert.ToInt32 fails on values above 2147483647. When ixlanor is true
                        // the failure is ignored and the phone is attached with whatever fields
                        // were already set before the failure, so DDD may be filled while Numero
                        // keeps its default.
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch(Exception)
                    {
                        if(!ixlanor)
                            throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }
                    tel.Celular = telefone;
                }
            }

            //TELEFONE - NORMAL
            if (!string.IsNullOrEmpty(pro.DddFone) && !string.IsNullOrEmpty(pro.FoneSemDdd))
            {
                ddd = limpaTelefone.Replace(pro.DddFone, "");
                numero = limpaTelefone.Replace(pro.FoneSemDdd, "");
                if ((!string.IsNullOrEmpty(ddd)) && (!string.IsNullOrEmpty(numero)))
                {
                    telefone = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        if (!ixlanor)
                            throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }
                    tel.Fixo = telefone;
                }
            }

            //TELEFONE - FAX
            if (!string.IsNullOrEmpty(pro.DddFax) && !string.IsNullOrEmpty(pro.FaxSemDdd))
            {
                ddd = limpaTelefone.Replace(pro.DddFax, "");
                numero = limpaTelefone.Replace(pro.FaxSemDdd, "");
                if ((!string.IsNullOrEmpty(ddd)) && (!string.IsNullOrEmpty(numero)))
                {
                    telefone = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch(Exception)
                    {
                        if (!ixlanor)
                            throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }
                    tel.Fax = telefone;
                }
            }

            //
            return tel;
        }
        /// <summary>
        /// Processa os dados do retorno da ação "GravarProprietario".
        /// </summary>
        /// <param name="retorno">retorno do webservice</param>
        /// <returns>dados do retorno para uma classe do tipo 'RetornoWSAdministradora'</returns>
        /// <remarks>EFRETE - Documentação de Integração v1.8.7 - 23/07/2013</remarks>
        /// <since>22/07/2013 - 14:43</since>
        private RetornoWSAdministradora ProcessarRetornoGravarProprietario(Services.WS.PEF.efrete2.proprietariosservice.GravarRequest envio, Services.WS.PEF.efrete2.proprietariosservice.GravarResponse retorno)
        {
            // Same mapping as the other response handlers: one message, plus the sent and received
            // XML with the certificate and URL observations.
            RetornoWSAdministradora rDrateVio = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno mDrateVio = new MensagemRetorno();
            mDrateVio.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mDrateVio.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
                mDrateVio.Tipo = TipoMensagemRetorno.Sucesso;
            else
                mDrateVio.Tipo = TipoMensagemRetorno.Erro;
            rDrateVio.Mensagens.Add(mDrateVio);
            //
            string[] observacoes = new string[] { string.Format("Serial do Certificado: {0}",Configuracao.SerialCertificadoDigital),
                                                                        string.Format("URL Web Service: {0}",Configuracao.UrlWebService)};
            rDrateVio.ArquivoEnvio = Serializacao.Serialize(envio, observacoes);
            rDrateVio.ArquivoRetorno = Serializacao.Serialize(retorno, observacoes);
            rDrateVio.TagRetorno = null;
            return rDrateVio;
        }
        #endregion
        #region PROPRIETARIO
        /// <summary>
        /// Consulta os dados de um proprietário de veículo com as informações relativas ao um PEF.
        /// </summary>
        /// <param name="pCnpjCpfCodigo">Código do proprietário de veículo</param>
        /// <returns>Um objeto 'RetornoWSDrateVio'</returns>
        /// <remarks>Documentação eFrete - v1.8.6</remarks>
        /// <since>22/07/2013 - 11:23</since>
        public RetornoWSDrateVio ObterProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, Types.PEF.PEF pef = null)
        {
            // When no contract is supplied it is loaded from the instance's group and company. The
            // result's identifiers always come from pef.
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 001);

            //
            RetornoWSDrateVio _retorno = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };

            try
            {
                //
                if (string.IsNullOrEmpty(efretetoken))
                    this.Login(pef.SequenciaPEF, (int)pef.Administradora);
                //
                Services.WS.PEF.efrete2.proprietariosservice.ObterRequest envio = GerarXmlObterProprietario(pCnpjCpfCodigo);
                using (DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.ProprietariosService webservice = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.ProprietariosService())
                {

                    if(string.IsNullOrEmpty(efretetoken))
                        webservice.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    webservice.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    //IXLANOR-442 - carregar URL anterior (exceção)
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.GravarProprietario);
                    Configuracao.UrlWebService = webservice.Url;
                    //
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    //
                    Services.WS.PEF.efrete2.proprietariosservice.ObterResponse retornoWS = webservice.Obter(envio);
                    RetornoWSAdministradora retornoAdm = this.ProcessarRetornoObterProprietario(envio, retornoWS);
                    SaveXml("ObterProprietario", pSequenciaPEF.ToString(), (XmlDocument)retornoAdm.ArquivoEnvio, (XmlDocument)retornoAdm.ArquivoRetorno);
                    //
                    if (retornoAdm.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        _retorno.SituacaoEnvio = SituacaoEnvio.Aceito;
                    else
                        _retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;

                    //
                    retornoAdm.Mensagens.ForEach(x => _retorno.MensagemCompleta += x.Descricao);
                    //
                }
            }
            catch (Exception ex)
            {
                _retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                _retorno.CodigoSituacaoDrateVio = 1;
                _retorno.MensagemCompleta = ex.Message;
                System.Console.WriteLine("Situacao Dratevio:");
                System.Console.WriteLine(_retorno.MensagemCompleta);
                //
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return _retorno;
        }
        /// <summary>
        /// Monta os dados necessários para a ação 'ObterProprietario'.
        /// </summary>
        /// <param name="pCnpjCpfCodigo">CNPJ/CPF do Proprietário de veículo</param>
        /// <returns>Dados devidamente preenchidos para a ação 'ObterProprietario'</returns>
        /// <remarks>EFRETE - Documentação de Integração v1.8.6</remarks>
        /// <since>22/07/2013 - 17:11</since>
        private DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.ObterRequest GerarXmlObterProprietario(string pCnpjCpfCodigo)
        {
            DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.ObterRequest obter = new DrateVio.Virtual.Services.WS.PEF.efrete2.proprietariosservice.ObterRequest();
            BLL.Cadastro bllCadastro = new BLL.Cadastro(pelvivioConnection);
            Cadastro pro = bllCadastro.Select(pCnpjCpfCodigo);
            //
            if (!string.IsNullOrEmpty(this.efretetoken))
                obter.Token = this.efretetoken;
            obter.Integrador = this.efreteHash;
            obter.Versao = 3;
            // The owner lookup sends the CNPJ/CPF and RNTRC as numbers, so both must be numeric
            // and leading zeros are dropped.
            obter.CNPJ = Convert.ToInt64(pro.Codigo);
            obter.RNTRC = Convert.ToInt64(pro.NumeroRntrc);
            //
            return obter;
        }
        /// <summary>
        /// Processa os dados do retorno da ação "ObterProprietario".
        /// </summary>
        /// <param name="retorno">retorno do webservice</param>
        /// <returns>dados do retorno para uma classe do tipo 'RetornoWSAdministradora'</returns>
        /// <since>19/07/2013 - 09:33</since>
        private RetornoWSAdministradora ProcessarRetornoObterProprietario(Services.WS.PEF.efrete2.proprietariosservice.ObterRequest envio, Services.WS.PEF.efrete2.proprietariosservice.ObterResponse retorno)
        {
            // Same mapping as the other response handlers: one message, plus the sent and received
            // XML with the certificate and URL observations.
            RetornoWSAdministradora rDrateVio = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno mDrateVio = new MensagemRetorno();
            mDrateVio.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mDrateVio.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
                mDrateVio.Tipo = TipoMensagemRetorno.Sucesso;
            else
                mDrateVio.Tipo = TipoMensagemRetorno.Erro;
            rDrateVio.Mensagens.Add(mDrateVio);
            //
            string[] observacoes = new string[] { string.Format("Serial do Certificado: {0}",Configuracao.SerialCertificadoDigital),
                                                                        string.Format("URL Web Service: {0}",Configuracao.UrlWebService)};
            rDrateVio.ArquivoEnvio = Serializacao.Serialize(envio, observacoes);
            rDrateVio.ArquivoRetorno = Serializacao.Serialize(retorno, observacoes);
            rDrateVio.TagRetorno = null;
            return rDrateVio;
        }
        #endregion
    }
}
