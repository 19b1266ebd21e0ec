/*
 * Sends driver and owner operations to an electronic freight payment web service and turns each
 * answer into a RetornoWSDrateVio status. Each public method follows the same path: it loads the
 * PEF if none is given and logs in while efretetoken is empty. It then builds the request from
 * registry data and sets up the SOAP client (certificate, proxy, URL read from the database).
 * After the call, a ProcessarRetorno helper reduces the response to a single message, the request
 * and response XML are saved, and the outcome is mapped to Sucesso or Falha. The methods share
 * efretetoken, efreteHash, proxy and Configuracao, and Configuracao.UrlWebService must be set
 * before the helper runs because it is written into the serialized files. Any exception inside the
 * call path becomes Falha with code 1 and is logged.
 */
using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Classe EFrete1 que modela integração com Administradora do Pagamento Eletrônico de Frete.
    /// </summary>
    public partial class EFrete1 : BaseObject
    {
        /// <summary>
        /// Reduces a driver save response to one message. Descricao is taken from Excecao when
        /// present and Tipo is Sucesso or Erro from the Sucesso flag; then the request and response
        /// are serialized with the certificate serial and the current UrlWebService as extra
        /// parameters. It has the same shape as the other three ProcessarRetorno helpers, which
        /// differ only in their request and response types.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoGravarMotorista(Services.WS.PEF.efrete.motoristasservice.GravarRequest envio, Services.WS.PEF.efrete.motoristasservice.GravarResponse retorno)
        {
            // The result is tagged with ESocialFrete, the same administradora the public methods
            // pass when they look up URLs.
            Types.PEF.RetornoWSAdministradora retornoProcessado = new Types.PEF.RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.ESocialFrete);
            Types.PEF.MensagemRetorno mensagem = new Types.PEF.MensagemRetorno();

            // Null-conditional: a response without Excecao leaves Descricao null, which is normal
            // for a successful call.
            mensagem.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            // Exactly one message is added, and callers read Mensagens.FirstOrDefault() relying on
            // the list not being empty.
            retornoProcessado.Mensagens.Add(mensagem);

            // Reads Configuracao.UrlWebService, so the caller must copy the client Url into it
            // before calling, or the files will name the wrong endpoint.
            string[] parametrosSerializacao = new string[] {"Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
                                                            "URL Web Service: " + Configuracao.UrlWebService}; // Adicionar parametros relevantes ao arquivo
            // Envio and Retorno use the same parameter list; callers cast both to XmlDocument when
            // they pass them to SaveXml.
            retornoProcessado.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, parametrosSerializacao);
            retornoProcessado.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, parametrosSerializacao);

            // No tag is extracted; whatever else the response carries reaches the caller only
            // inside the serialized ArquivoRetorno.
            retornoProcessado.TagRetorno = null;

            return retornoProcessado;

        }

        /// <summary>
        /// Função em que pega as informações do pef passado, transforma em xml e envia para a adiministradora.
        /// </summary>
        /// <param name="pSequenciaPEF">Sequencia do Pef relacionado ao Motorista.</param>
        /// <param name="pef">Dados do Pef e dos motoristas.</param>
        /// <returns>Retorna ao final as informações para tratamento do motorista se sucedeu na operação com a administradora ou não.</returns>
        public Types.PEF.RetornoWSDrateVio ObterMotorista(long pSequenciaPEF, Types.PEF.PEF pef = null)
        {
            // Caso não seja passado as informações do PEF a função irá buscar os dados na função CarregarDadosGenericos
            if (pef == null)
            {
                // The PEF is reloaded by sequence, using this.grupo and this.empresa, only when
                // pef is null. A supplied pef is used as is, and its Grupo, Empresa and
                // SequenciaPEF fill the result below.
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, 1);
            }

            // Built before the try so the catch block can still fill and return it; a failure
            // raised inside the try never propagates out of this method.
            Types.PEF.RetornoWSDrateVio retornoDratevio = new Types.PEF.RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };

            // Everything from login to result mapping is inside one try. A failed login, a
            // non-numeric CPF or CNH, a web service fault or a save error all end in the catch
            // with SituacaoEnvio Falha.
            try
            {
                if (string.IsNullOrEmpty(efretetoken))
                {
                    // Runs only while no token is held. Login receives the PEF sequence and the
                    // administradora cast to int.
                    Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                // Carrega as informações da ANTT para gerar o xml
                Services.WS.PEF.efrete.motoristasservice.ObterRequest xml = GerarXmlObterMotorista(pef);

                // The using block disposes the SOAP client after the call, including when an
                // exception jumps to the catch.
                using (Services.WS.PEF.efrete.motoristasservice.MotoristasService serviceMotoristaClient = new Services.WS.PEF.efrete.motoristasservice.MotoristasService())
                {

                    // Checked again after Login. The client certificate, chosen by the configured
                    // serial, is attached only if efretetoken is still empty here, so each request
                    // carries either the token or the certificate.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        serviceMotoristaClient.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    // The proxy is rebuilt from the proxy field on every call.
                    serviceMotoristaClient.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    // The endpoint is looked up by administradora, emission environment and
                    // operation, then copied into Configuracao.UrlWebService so the serialized
                    // files record it.
                    serviceMotoristaClient.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Types.PEF.Enums.Adiministradora.ESocialFrete, this.Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.ObterMotorista);
                    this.Configuracao.UrlWebService = serviceMotoristaClient.Url;

                    // ServicePointManager.SecurityProtocol is process-wide, so this forces TLS 1.2
                    // for later connections across the whole application, not only this client. It
                    // must be set before Obter opens the connection.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    Services.WS.PEF.efrete.motoristasservice.ObterResponse retorno = serviceMotoristaClient.Obter(xml);

                    // Processamento do retorno da administradora
                    Types.PEF.RetornoWSAdministradora retornoProcessado = this.ProcessarRetornoObterMotorista(xml, retorno);

                    // Grava o arquivo de retorno e envio
                    this.SaveXml("ObterMotorista", pSequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoProcessado.ArquivoEnvio, (System.Xml.XmlDocument)retornoProcessado.ArquivoRetorno);

                    // Verifica se o retorno foi aceito para e monta o retorno para o Dratevio
                    if (retornoProcessado.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    {
                        // Only the first message decides the outcome. With the single message
                        // added by ProcessarRetornoObterMotorista, this comes down to the
                        // response's Sucesso flag.
                        retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Sucesso;
                    }
                    else
                    {
                        retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Falha;
                    }
                    // Descriptions are appended with no separator. A null Descricao adds nothing,
                    // so a successful call usually leaves MensagemCompleta unchanged.
                    retornoProcessado.Mensagens.ForEach(x => { retornoDratevio.MensagemCompleta += x.Descricao; });
                }
                
            }
            catch (Exception ex)
            {
                // Any exception gives Falha with CodigoSituacaoDrateVio 1, and the exception
                // message replaces MensagemCompleta, discarding any text appended before the
                // failure.
                retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Falha;

                retornoDratevio.CodigoSituacaoDrateVio = 1;
                retornoDratevio.MensagemCompleta = ex.Message;

                // The text goes to the console and to the connection log; the message and the
                // stack trace are logged as two separate error lines.
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoDratevio.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                // Escrevendo no log para depuração
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            // Returned on both paths, so callers must check SituacaoEnvio; exceptions from the try
            // block never reach them.
            return retornoDratevio;
        }

        /// <summary>
        /// Gera xml de envio para administradora.
        /// </summary>
        /// <param name="pef">Tipos do PEF</param>
        /// <returns>Retorna o xml de envio</returns>
        private Services.WS.PEF.efrete.motoristasservice.ObterRequest GerarXmlObterMotorista(Types.PEF.PEF pef)
        {
            // Builds the driver query request. The CPF comes from pef.Motorista.Codigo and the CNH
            // from the continuation registry looked up by the same code.
            Services.WS.PEF.efrete.motoristasservice.ObterRequest request = new Services.WS.PEF.efrete.motoristasservice.ObterRequest();
            // Looked up before any field is set, so a failing Select aborts request building and
            // reaches the caller's catch.
            Types.Cadastro_Continua motoristaContinua = new BLL.Cadastro_Continua(this.pelvivioConnection).Select(pef.Motorista.Codigo);

            if (!string.IsNullOrEmpty(efretetoken))
            {
                // The token is set only when one exists; otherwise the request goes without it and
                // the caller authenticates with the client certificate.
                request.Token = efretetoken;
            }
            request.Integrador = this.efreteHash;
            // The version is fixed at 2 in all four request builders here.
            request.Versao = 2;

            // Convert.ToInt64 must turn the code into a number; a non-numeric string throws
            // FormatException, which ends up in the caller's catch.
            request.CPF = Convert.ToInt64(pef.Motorista.Codigo);

            // CNH is optional: an empty registration number leaves request.CNH at its default
            // instead of failing on conversion.
            if (!string.IsNullOrEmpty(motoristaContinua.NumeroRegistroCarteiraHabilitacao))
            {
                request.CNH = Convert.ToInt64(motoristaContinua.NumeroRegistroCarteiraHabilitacao);
            }

            return request;
        }

        /// <summary>
        /// Same reduction as ProcessarRetornoGravarMotorista, applied to the driver query response;
        /// the serialized request carries the CPF and CNH that were sent.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoObterMotorista(Services.WS.PEF.efrete.motoristasservice.ObterRequest envio, Services.WS.PEF.efrete.motoristasservice.ObterResponse retorno)
        {
            Types.PEF.RetornoWSAdministradora retornoProcessado = new Types.PEF.RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.ESocialFrete);
            Types.PEF.MensagemRetorno mensagem = new Types.PEF.MensagemRetorno();

            mensagem.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            retornoProcessado.Mensagens.Add(mensagem);

            // As in the other helpers, the URL is the value ObterMotorista stored just before the
            // call.
            string[] parametrosSerializacao = new string[] {"Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
                                                            "URL Web Service: " + Configuracao.UrlWebService}; // Adicionar parametros relevantes ao arquivo
            retornoProcessado.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, parametrosSerializacao);
            retornoProcessado.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, parametrosSerializacao);

            retornoProcessado.TagRetorno = null;

            return retornoProcessado;

        }

        /// <summary>
        /// Função em que pega as informações do pef passado, transforma em xml e envia para a adiministradora, para gravação do proprietário.
        /// </summary>
        /// <param name="pSequenciaPEF">Sequencia do Pef relacionado ao Motorista.</param>
        /// <param name="pCnpjCpfCodigo">Código de identificação do proprietário.</param>
        /// <param name="pef">Dados do Pef e dos motoristas.</param>
        /// <returns>Retorna ao final as informações para tratamento do motorista se sucedeu na operação com a administradora ou não.</returns>
        public Types.PEF.RetornoWSDrateVio GravarProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, Types.PEF.PEF pef = null)
        {
            // Caso não seja passado as informações do PEF a função irá buscar os dados na função CarregarDadosGenericos
            if (pef == null)
            {
                // Same lazy load as in ObterMotorista; pCnpjCpfCodigo, not pef, selects the owner
                // whose data is sent.
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, 1);
            }

            Types.PEF.RetornoWSDrateVio retornoDratevio = new Types.PEF.RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };

            // Besides the steps shared with ObterMotorista, this path stores the envio and retorno
            // pair through PagamentoEletronicoFrete_Arquivo and records failures through
            // PagamentoEletronicoFrete_Retorno.
            try
            {
                if (string.IsNullOrEmpty(efretetoken))
                {
                    // The request built next can throw on bad owner data after login, so a token
                    // may already be set even when this call ends in Falha.
                    Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                // Carrega as informações da ANTT para gerar o xml
                Services.WS.PEF.efrete.proprietariosservice.GravarRequest xml = GerarXmlGravarProprietario(pCnpjCpfCodigo);

                // Owner client; certificate, proxy and TLS setup follow the same rules as the
                // driver client.
                using (Services.WS.PEF.efrete.proprietariosservice.ProprietariosService serviceProprietarioClient = new Services.WS.PEF.efrete.proprietariosservice.ProprietariosService())
                {

                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        serviceProprietarioClient.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    serviceProprietarioClient.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    // The URL is looked up for operation GravarProprietario and recorded in
                    // Configuracao before the response is processed.
                    serviceProprietarioClient.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Types.PEF.Enums.Adiministradora.ESocialFrete, this.Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.GravarProprietario);
                    this.Configuracao.UrlWebService = serviceProprietarioClient.Url;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // A fault here skips both file stores and goes straight to the catch.
                    Services.WS.PEF.efrete.proprietariosservice.GravarResponse retorno = serviceProprietarioClient.Gravar(xml);

                    // Processamento do retorno da administradora
                    Types.PEF.RetornoWSAdministradora retornoProcessado = this.ProcessarRetornoGravarProprietario(xml, retorno);

                    // Grava o arquivo de retorno
                    try
                    {
                        // Stored only when a response file exists. Any database error is swallowed
                        // so that the XML save and the result mapping still run.
                        if (retornoProcessado.ArquivoRetorno != null)
                        {
                            // Uses pef's Grupo, Empresa and SequenciaPEF and the administradora
                            // held by the processed result.
                            BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retornoProcessado.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.InclusaoMotorista, null, retornoProcessado.ArquivoEnvio, retornoProcessado.ArquivoRetorno, true);
                        }
                    }
                    catch
                    { }

                    // Grava o arquivo de retorno e envio
                    this.SaveXml("GravarProprietario", pSequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoProcessado.ArquivoEnvio, (System.Xml.XmlDocument)retornoProcessado.ArquivoRetorno);

                    // Verifica se o retorno foi aceito para e monta o retorno para o Dratevio
                    if (retornoProcessado.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    {
                        // As in ObterMotorista, the single message produced by the helper decides
                        // the result.
                        retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Sucesso;
                    }
                    else
                    {
                        retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Falha;
                    }
                    retornoProcessado.Mensagens.ForEach(x => { retornoDratevio.MensagemCompleta += x.Descricao; });
                }

            }
            catch (Exception ex)
            {
                // Unlike the two query methods, this catch also stores the failure text before
                // logging. For example, an owner whose city has no IBGE code ends here with Falha
                // and that exception's text.
                retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Falha;

                retornoDratevio.CodigoSituacaoDrateVio = 1;
                retornoDratevio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoDratevio.MensagemCompleta);

                try
                {
                    // Recording the failure text is best-effort, with a "DRATEVIO: " prefix, e.g.
                    // "DRATEVIO: Não foi possível determinar o CEP do proprietário.". Errors are
                    // swallowed so the log lines below still get written. It uses this.grupo and
                    // this.empresa, not the values from pef.
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, Types.PEF.Enums.TipoProcessamento.InclusaoMotorista, string.Format("DRATEVIO: {0}", retornoDratevio.MensagemCompleta));
                }
                catch
                { }

                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                // Escrevendo no log para depuração
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            // Returned on both paths, as in ObterMotorista.
            return retornoDratevio;
        }

        /// <summary>
        /// Gera xml de envio para administradora.
        /// </summary>
        /// <param name="pCnpjCpfCodigo">Código de identificação do proprietário.</param>
        /// <returns>Retorna o xml de envio</returns>
        private Services.WS.PEF.efrete.proprietariosservice.GravarRequest GerarXmlGravarProprietario(string pCnpjCpfCodigo)
        {
            // Builds the owner save request from the registry record for pCnpjCpfCodigo:
            // identification, name, RNTRC, address and phones. The address and phone builders can
            // throw, which aborts the whole request.
            var xml = new Services.WS.PEF.efrete.proprietariosservice.GravarRequest();
            var cadastroBLL = new BLL.Cadastro(this.pelvivioConnection);
            // The selected record's Codigo, not the parameter string, is what gets converted for
            // the CNPJ field.
            var cadastro = cadastroBLL.Select(pCnpjCpfCodigo);

            if (!string.IsNullOrEmpty(efretetoken))
            {
                xml.Token = efretetoken;
            }

            xml.Integrador = this.efreteHash;
            xml.Versao = 2;

            // The field is filled from Codigo with no check of its length; the conversion requires
            // a numeric value.
            xml.CNPJ = Convert.ToInt64(cadastro.Codigo);
            xml.RazaoSocial = cadastro.RazaoSocial;
            // NumeroRntrc must convert to Int64; a non-numeric value throws FormatException before
            // the service is ever called.
            xml.RNTRC = Convert.ToInt64(cadastro.NumeroRntrc);

            // The address is built before the phones, so a missing CEP or IBGE code is reported
            // ahead of any phone format error.
            xml.Endereco = EnderecoProprietario(cadastro);
            xml.Telefones = TelefonesProprietario(cadastro);

            return xml;
        }

        /// <summary>
        /// Maps the registry address to the service Endereco. Street, district and complement are
        /// copied and the number falls back to "S/N". CEP and the IBGE municipality code are
        /// required, and a missing one throws and aborts the caller.
        /// </summary>
        private Services.WS.PEF.efrete.proprietariosservice.Endereco EnderecoProprietario(Types.Cadastro cad)
        {
            var endereco = new Services.WS.PEF.efrete.proprietariosservice.Endereco();
            var cidadeParametroBLL = new BLL.Cidade_Parametro(this.pelvivioConnection);

            endereco.Bairro = cad.Bairro;
            endereco.Rua = cad.Endereco;

            // Numero is nullable: null becomes the text "S/N", and any value uses its ToString
            // form, so 150 gives "150".
            if (!cad.Numero.HasValue)
                endereco.Numero = "S/N";
            else
                endereco.Numero = cad.Numero.ToString();

            if (!cad.Cep.HasValue)
                throw new Exception("Não foi possível determinar o CEP do proprietário.");

            endereco.CEP = string.Format((cad.Cep.ToString().LPad(8, '0')), "{0:0000-000");

            // The city parameters are looked up by the registry's country, state and city; only
            // CodigoIBGE is used from the result.
            Types.Cidade_Parametro cidadeParametro = cidadeParametroBLL.Select(cad.Pais, cad.Uf, cad.Cidade);

            if (!cidadeParametro.CodigoIBGE.HasValue)
                throw new Exception("Não foi possível determinar o código do IBGE do município do proprietário.");
            else
                endereco.CodigoMunicipio = cidadeParametro.CodigoIBGE.Value;

            // Complemento is set only when non-empty, leaving the field at its default otherwise.
            if (!string.IsNullOrEmpty(cad.Complemento))
                endereco.Complemento = cad.Complemento;

            return endereco;
        }

        /// <summary>
        /// Builds up to three phones (cell, landline, fax) from DDD and number pairs. Each slot is
        /// filled only when both parts are present and still non-empty after non-digits are
        /// removed; otherwise it stays unset.
        /// </summary>
        private Services.WS.PEF.efrete.proprietariosservice.Telefones TelefonesProprietario(Types.Cadastro cad)
        {
            var telefones = new Services.WS.PEF.efrete.proprietariosservice.Telefones();
            var telefone = new Services.WS.PEF.efrete.proprietariosservice.Telefone();
            // The pattern matches any non-digit, so Replace keeps only digits: "(11)" becomes "11"
            // and "9876-5432" becomes "98765432".
            var regex = new System.Text.RegularExpressions.Regex(@"[^\d]");
            string ddd = "";
            string numero = "";

            // Both raw fields must be non-empty before cleaning, and both cleaned values non-empty
            // after it. For example, a DDD of "--" passes the first check but not the second, so
            // the cellphone is skipped.
            if (!string.IsNullOrEmpty(cad.DddCelular) && !string.IsNullOrEmpty(cad.CelularSemDdd))
            {
                ddd = regex.Replace(cad.DddCelular, "");
                numero = regex.Replace(cad.CelularSemDdd, "");
                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Services.WS.PEF.efrete.proprietariosservice.Telefone();
                    try
                    {
                        // Convert.ToInt32 overflows above 2147483647, so an overly long digit
                        // string fails too and is rethrown as the generic format message, without
                        // the original exception.
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }

                    // A new Telefone is created for each slot, so the cell, landline and fax
                    // objects are distinct.
                    telefones.Celular = telefone;
                }
            }

            // Same rules as the cellphone block, applied to the landline; ddd and numero are
            // reused and overwritten.
            if (!string.IsNullOrEmpty(cad.DddFone) && !string.IsNullOrEmpty(cad.FoneSemDdd))
            {
                ddd = regex.Replace(cad.DddFone, "");
                numero = regex.Replace(cad.FoneSemDdd, "");
                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Services.WS.PEF.efrete.proprietariosservice.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }

                    telefones.Fixo = telefone;
                }
            }

            // Same rules again, applied to the fax pair.
            if (!string.IsNullOrEmpty(cad.DddFax) && !string.IsNullOrEmpty(cad.FaxSemDdd))
            {
                ddd = regex.Replace(cad.DddFax, "");
                numero = regex.Replace(cad.FaxSemDdd, "");
                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Services.WS.PEF.efrete.proprietariosservice.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }

                    telefones.Fax = telefone;
                }
            }

            // Returned even when no slot was filled, in which case a Telefones object with all
            // three unset is sent.
            return telefones;
        }

        /// <summary>
        /// Same reduction as the other helpers, applied to the owner save response;
        /// GravarProprietario reads ArquivoRetorno from it to decide whether to store the files.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoGravarProprietario(Services.WS.PEF.efrete.proprietariosservice.GravarRequest envio, Services.WS.PEF.efrete.proprietariosservice.GravarResponse retorno)
        {
            Types.PEF.RetornoWSAdministradora retornoProcessado = new Types.PEF.RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.ESocialFrete);
            Types.PEF.MensagemRetorno mensagem = new Types.PEF.MensagemRetorno();

            mensagem.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            retornoProcessado.Mensagens.Add(mensagem);

            string[] parametrosSerializacao = new string[] {"Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
                                                            "URL Web Service: " + Configuracao.UrlWebService}; // Adicionar parametros relevantes ao arquivo
            retornoProcessado.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, parametrosSerializacao);
            retornoProcessado.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, parametrosSerializacao);

            retornoProcessado.TagRetorno = null;

            return retornoProcessado;
        }

        /// <summary>
        /// Função em que pega as informações do pef passado, transforma em xml e envia para a adiministradora, para obtenção dos dados do proprietário.
        /// </summary>
        /// <param name="pSequenciaPEF">Sequencia do Pef relacionado ao Motorista.</param>
        /// <param name="pCnpjCpfCodigo">Código de identificação do proprietário.</param>
        /// <param name="pef">Dados do Pef e dos motoristas.</param>
        /// <returns>Retorna ao final as informações para tratamento do motorista se sucedeu na operação com a administradora ou não.</returns>
        public Types.PEF.RetornoWSDrateVio ObterProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, Types.PEF.PEF pef = null)
        {
            // Caso não seja passado as informações do PEF a função irá buscar os dados na função CarregarDadosGenericos
            if (pef == null)
            {
                // Same lazy load. pef supplies only the login arguments and the result's
                // identification; the owner comes from pCnpjCpfCodigo.
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, 1);
            }

            Types.PEF.RetornoWSDrateVio retornoDratevio = new Types.PEF.RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };

            // Same flow as ObterMotorista but with the owner service; unlike GravarProprietario,
            // nothing is stored through PagamentoEletronicoFrete_Arquivo or
            // PagamentoEletronicoFrete_Retorno.
            try
            {
                if (string.IsNullOrEmpty(efretetoken))
                {
                    Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                // Carrega as informações da ANTT para gerar o xml
                Services.WS.PEF.efrete.proprietariosservice.ObterRequest xml = GerarXmlObterProprietario(pCnpjCpfCodigo);

                using (Services.WS.PEF.efrete.proprietariosservice.ProprietariosService serviceMotoristaClient = new Services.WS.PEF.efrete.proprietariosservice.ProprietariosService())
                {

                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        serviceMotoristaClient.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    serviceMotoristaClient.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    serviceMotoristaClient.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Types.PEF.Enums.Adiministradora.ESocialFrete, this.Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.GravarProprietario);
                    this.Configuracao.UrlWebService = serviceMotoristaClient.Url;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // The query request carries only the owner's code, RNTRC and credential
                    // fields.
                    Services.WS.PEF.efrete.proprietariosservice.ObterResponse retorno = serviceMotoristaClient.Obter(xml);

                    // Processamento do retorno da administradora
                    Types.PEF.RetornoWSAdministradora retornoProcessado = this.ProcessarRetornoObterProprietario(xml, retorno);

                    // Grava o arquivo de retorno e envio
                    this.SaveXml("ObterProprietario", pSequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoProcessado.ArquivoEnvio, (System.Xml.XmlDocument)retornoProcessado.ArquivoRetorno);

                    // Verifica se o retorno foi aceito para e monta o retorno para o Dratevio
                    if (retornoProcessado.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    {
                        retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Sucesso;
                    }
                    else
                    {
                        retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Falha;
                    }
                    retornoProcessado.Mensagens.ForEach(x => { retornoDratevio.MensagemCompleta += x.Descricao; });
                }

            }
            catch (Exception ex)
            {
                // Same failure mapping as ObterMotorista; no retorno record is written here.
                retornoDratevio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Falha;

                retornoDratevio.CodigoSituacaoDrateVio = 1;
                retornoDratevio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoDratevio.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                // Escrevendo no log para depuração
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoDratevio;
        }

        /// <summary>
        /// Gera xml de envio para administradora.
        /// </summary>
        /// <param name="pCnpjCpfCodigo">Código de identificação do proprietário.</param>
        /// <returns>Retorna o xml de envio</returns>
        private Services.WS.PEF.efrete.proprietariosservice.ObterRequest GerarXmlObterProprietario(string pCnpjCpfCodigo)
        {
            // The owner query needs less than the save request: only the registry code and RNTRC
            // plus the same token, integrator and version fields. No address or phones are built,
            // so missing CEP or IBGE data does not stop a query.
            var xml = new Services.WS.PEF.efrete.proprietariosservice.ObterRequest();
            var cadastroBLL = new BLL.Cadastro(this.pelvivioConnection);
            var cadastro = cadastroBLL.Select(pCnpjCpfCodigo);

            if (!string.IsNullOrEmpty(efretetoken))
            {
                xml.Token = efretetoken;
            }

            xml.Integrador = this.efreteHash;
            xml.Versao = 2;

            // Same numeric conversion as in GerarXmlGravarProprietario: both values must convert
            // with Convert.ToInt64 or a FormatException reaches the caller's catch.
            xml.CNPJ = Convert.ToInt64(cadastro.Codigo);
            xml.RNTRC = Convert.ToInt64(cadastro.NumeroRntrc);

            return xml;
        }

        /// <summary>
        /// Same reduction for the owner query response; the URL recorded is whatever
        /// ObterProprietario stored just before the call.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoObterProprietario(Services.WS.PEF.efrete.proprietariosservice.ObterRequest envio, Services.WS.PEF.efrete.proprietariosservice.ObterResponse retorno)
        {
            Types.PEF.RetornoWSAdministradora retornoProcessado = new Types.PEF.RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.ESocialFrete);
            Types.PEF.MensagemRetorno mensagem = new Types.PEF.MensagemRetorno();

            mensagem.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            retornoProcessado.Mensagens.Add(mensagem);

            string[] parametrosSerializacao = new string[] {"Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
                                                            "URL Web Service: " + Configuracao.UrlWebService}; // Adicionar parametros relevantes ao arquivo
            retornoProcessado.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, parametrosSerializacao);
            retornoProcessado.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, parametrosSerializacao);

            retornoProcessado.TagRetorno = null;

            return retornoProcessado;

        }
    }
}
