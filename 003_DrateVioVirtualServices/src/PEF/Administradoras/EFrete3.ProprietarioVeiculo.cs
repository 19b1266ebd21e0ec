/*
 * Sends vehicle owners and vehicles to the e-Frete 3 proprietarios and veiculos SOAP services, and
 * looks up owners there. Each public method follows the same path. It loads the PEF record if none
 * was passed, logs in when no token is held, and builds the request from local cadastro records.
 * It then points the client at the configured URL over TLS 1.2, makes the call, and turns the
 * response into a RetornoWSAdministradora holding the serialized request and reply. The class
 * fields efretetoken, efreteHash, proxy and pelvivioConnection, together with
 * Configuracao.UrlWebService, are shared state across these steps. When the PEF's Ixlanor is 1,
 * several missing-data checks are relaxed, and any exception inside the call path becomes an ERRO
 * result instead of propagating.
 */
using System;
using System.Linq;
using System.Xml;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

//Projetos DrateVio
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;

//Services da EFrete3
using WS_PEF_Efrete3_ProprietariosService = DrateVio.Virtual.Services.WS.PEF.efrete3.proprietariosservice;
using WS_PEF_Efrete3_VeiculosService = DrateVio.Virtual.Services.WS.PEF.efrete3.veiculosservice;


using System.Diagnostics;
using System.Linq.Expressions;

using ENUM =  DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.OpenAccess;
using BizRules = DrateVio.Virtual.BLL;
using PefTypes = DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.BLL.PEF;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete3 : DrateVio.Virtual.OpenAccess.BaseObject 
    {
        /// <summary>
        /// Registers one owner, identified by CNPJ/CPF code, for the given PEF and returns a status
        /// object rather than throwing. Loading the PEF and building the result both happen before
        /// the try block, so a failure in either one reaches the caller as an exception.
        /// </summary>
        public PefTypes.RetornoWSDrateVio GravarProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, DrateVio.Virtual.Types.PEF.PEF pef = null)
        {
            // Callers that already hold the PEF can pass it in to skip this lookup; otherwise it
            // is loaded with Operacao.Contratacao.
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)ENUM.Operacao.Contratacao);
            
            var retornoWSDrateVio = new PefTypes.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
            try
            {
                // The token is checked twice. Here it decides whether to log in; after that it
                // decides whether a client certificate is attached and whether the request carries
                // a Token.
                if (string.IsNullOrEmpty(efretetoken))
                    Login(pef.SequenciaPEF, (int)pef.Administradora);

                // Only Ixlanor == 1 turns on the relaxed mode; any other value, such as 0 or 2,
                // keeps every address, IBGE and phone check strict.
                WS_PEF_Efrete3_ProprietariosService.GravarRequest efreteGravarProprietario = GerarXmlGravarProprietario(pCnpjCpfCodigo, (pef.Ixlanor == 1));

                // The using block disposes the SOAP client once the call and all result handling
                // are done.
                using (var svcProprietariosPort = new WS_PEF_Efrete3_ProprietariosService.ProprietariosService())
                {

                    // The certificate is attached only when no token is held after the login
                    // attempt, so token and certificate act as alternative ways to authenticate.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        svcProprietariosPort.ClientCertificates.Add(DrateVio.Virtual.Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    svcProprietariosPort.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    // The URL is chosen by administradora, emission environment and operation. It
                    // is also stored in Configuracao.UrlWebService, because
                    // ProcessarRetornoGravarProprietario reads that value when serializing, so
                    // this assignment must come before that call.
                    svcProprietariosPort.Url = BizRules.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, ENUM.Adiministradora.EFrete_3_0, Configuracao.AmbienteEmissao, ENUM.Operacao.GravarProprietario);
                    Configuracao.UrlWebService = svcProprietariosPort.Url;
                    // This is a process-wide setting and affects every later connection made
                    // through ServicePointManager, not just this client.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    WS_PEF_Efrete3_ProprietariosService.GravarResponse efreteRetornoGravarProprietario = svcProprietariosPort.Gravar(efreteGravarProprietario);

                    PefTypes.RetornoWSAdministradora retornoGravarProprietario = ProcessarRetornoGravarProprietario(efreteGravarProprietario ,efreteRetornoGravarProprietario);

                    try
                    {
                        // The request/response pair is stored only when a serialized reply exists.
                        // Any failure while storing it is swallowed, so storage problems never
                        // change the reported outcome.
                        if (retornoGravarProprietario.ArquivoRetorno != null)
                            BizRules.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retornoGravarProprietario.AdministradoraPEF, ENUM.TipoProcessamento.GravarProprietario, null, retornoGravarProprietario.ArquivoEnvio, retornoGravarProprietario.ArquivoRetorno, true);
                    }
                    catch
                    {
                    }

                    // SaveXml runs whether the service reported success or failure.
                    SaveXml("GravarProprietario", pSequenciaPEF.ToString(), (XmlDocument)retornoGravarProprietario.ArquivoEnvio, (XmlDocument)retornoGravarProprietario.ArquivoRetorno);

                    // The overall status comes only from the first message's type, which in turn
                    // reflects the response's Sucesso flag.
                    if (retornoGravarProprietario.Mensagens.FirstOrDefault().Tipo == ENUM.TipoMensagemRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.Sucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.ERRO;

                    // Descriptions are joined with no separator. With the single message built
                    // here, the text is the service's exception message, or nothing when Excecao
                    // was null.
                    retornoGravarProprietario.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception e)
            {
                // Any exception, whether a data check, a number conversion or a transport error,
                // replaces the message text and sets internal situation code 1.
                retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                try
                {
                    // The error is recorded with a "DRATEVIO: " prefix under the class's own grupo
                    // and empresa fields. A failure here is swallowed so that the logging below
                    // still runs.
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, ENUM.TipoProcessamento.GravarProprietario, string.Format("DRATEVIO: {0}", retornoWSDrateVio.MensagemCompleta));
                }
                catch
                {
                }

                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the owner request from the cadastro record selected by code, using protocol
        /// version 3. TipoPessoa comes from the code's length: 14 characters gives Juridica, 11
        /// gives Fisica, and anything else gives Indefinido. The code is then parsed as Int64, so
        /// leading zeros are lost; for example "01234567000189" becomes 1234567000189. A punctuated
        /// code such as "12.345.678/0001-90" throws a FormatException, which GravarProprietario
        /// turns into an ERRO result.
        /// </summary>
        private WS_PEF_Efrete3_ProprietariosService.GravarRequest GerarXmlGravarProprietario(string pCnpjCpfCodigo, bool ixlanor)
        {
            var xml = new WS_PEF_Efrete3_ProprietariosService.GravarRequest();
            var BizProprietario = new BizRules.Cadastro(pelvivioConnection);

            var proprietario = BizProprietario.Select(pCnpjCpfCodigo);

            // Without a token, the request carries only the integrator hash and relies on the
            // client certificate added by the caller.
            if (!string.IsNullOrEmpty(efretetoken))
            {
                xml.Token = efretetoken;
            }

            xml.Integrador = efreteHash;
            xml.Versao = 3;

            if (proprietario.Codigo.Length == 14)
                xml.TipoPessoa = WS_PEF_Efrete3_ProprietariosService.TipoPessoa.Juridica;
            else if (proprietario.Codigo.Length == 11)
                xml.TipoPessoa = WS_PEF_Efrete3_ProprietariosService.TipoPessoa.Fisica;
            else
                xml.TipoPessoa = WS_PEF_Efrete3_ProprietariosService.TipoPessoa.Indefinido;

            xml.CNPJ = Convert.ToInt64(proprietario.Codigo);
            xml.RazaoSocial = proprietario.RazaoSocial;
            xml.RNTRC = Convert.ToInt64(proprietario.NumeroRntrc);
            // Building the address and phones can throw for missing CEP, missing IBGE code or bad
            // phone numbers unless ixlanor is true; those exceptions surface as an ERRO result in
            // GravarProprietario.
            xml.Endereco = EnderecoProprietario(proprietario, ixlanor);
            xml.Telefones = TelefonesProprietario(proprietario, ixlanor);

            return xml;
        }

        /// <summary>
        /// Maps the cadastro address onto the service's Endereco type. A missing house number is
        /// sent as "S/N", and a present one as its ToString text, for example 125 becomes "125".
        /// </summary>
        private WS_PEF_Efrete3_ProprietariosService.Endereco EnderecoProprietario (Types.Cadastro cad, bool ixlanor)
        {
            var endereco = new WS_PEF_Efrete3_ProprietariosService.Endereco();

            endereco.Bairro = cad.Bairro;
            endereco.Rua = cad.Endereco;

            if (!cad.Numero.HasValue)
            {
                endereco.Numero = "S/N";
            }
            else
            {
                endereco.Numero = cad.Numero.ToString();
            }

            if (!cad.Cep.HasValue && !ixlanor)
            {
                // CEP is only optional when ixlanor is true; otherwise a missing CEP stops the
                // request here, before any city lookup.
                throw new Exception("Não foi possível determinar o CEP do proprietário.");
            }
            //Foi  incluído este if para atender cliente que não informa o cep do proprietário.
            endereco.CEP = String.Format(cad.Cep.ToString().LPad(8, '0'), "{0:0000-000");

            // The municipality is looked up by country, state and city name, and only its IBGE
            // code is used.
            var municipio = new BizRules.Cidade_Parametro(pelvivioConnection).Select(cad.Pais, cad.Uf, cad.Cidade);

            if (!municipio.CodigoIBGE.HasValue && !ixlanor)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do proprietário.");
            }

            // When ixlanor is true and the city has no IBGE code, the code is sent as 0.
            endereco.CodigoMunicipio = municipio.CodigoIBGE.GetValueOrDefault();

            // Complemento stays unset when empty, so the field is not filled with an empty string.
            if (!string.IsNullOrEmpty(cad.Complemento))
            {
                endereco.Complemento = cad.Complemento;
            }

            return endereco;

        }

        /// <summary>
        /// Fills up to three phone slots, Celular, Fixo and Fax, each from its own DDD/number pair.
        /// A slot is left unset when either part is empty before or after stripping non-digits. For
        /// example, DDD "(11)" becomes "11" and "9 8765-4321" becomes "987654321", which fits in
        /// Int32. A number with more than 2147483647 overflows, is treated as invalid, and throws
        /// unless ixlanor is true.
        /// </summary>
        private WS_PEF_Efrete3_ProprietariosService.Telefones TelefonesProprietario(Types.Cadastro cad, bool ixlanor)
        {
            var telefones = new WS_PEF_Efrete3_ProprietariosService.Telefones();
            var telefone = new WS_PEF_Efrete3_ProprietariosService.Telefone();

            // The regex matches every non-digit character, so Replace with "" keeps digits only.
            Regex oRegExNumerico = new Regex(@"[^\d]");

            // DDD and Numero are reused across all three slots, but each slot reassigns both
            // before using them, so no value carries over.
            String DDD = "";
            String Numero = "";

            // Both the DDD and the number must be present in the cadastro before any parsing is
            // tried.
            if (!String.IsNullOrEmpty(cad.DddCelular) && !String.IsNullOrEmpty(cad.CelularSemDdd))
            {
                DDD = oRegExNumerico.Replace(cad.DddCelular, "");
                Numero = oRegExNumerico.Replace(cad.CelularSemDdd, "");

                // Input made only of punctuation, such as "--", strips to empty and skips the slot
                // instead of failing.
                if (!String.IsNullOrEmpty(DDD) && !String.IsNullOrEmpty(Numero))
                {
                    // A fresh Telefone is created for each slot so that Celular, Fixo and Fax
                    // never share one instance.
                    telefone = new WS_PEF_Efrete3_ProprietariosService.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(DDD);
                        telefone.Numero = Convert.ToInt32(Numero);
                    }
                    catch (Exception)
                    {
                        // With ixlanor true, an unparsable number is skipped without error: the
                        // Telefone is still assigned with whatever was parsed, so DDD may be set
                        // while Numero stays at its default.
                        if (!ixlanor)
                        {
                            throw new Exception("Telefone do Proprietário está em um formato inválido.");
                        }
                    }

                    telefones.Celular = telefone;
                }
            }

            // The landline follows the same rules as the mobile slot, and in relaxed mode it may
            // likewise keep a partially parsed value.
            if (!String.IsNullOrEmpty(cad.DddFone) && !String.IsNullOrEmpty(cad.FoneSemDdd))
            {
                DDD = oRegExNumerico.Replace(cad.DddFone, "");
                Numero = oRegExNumerico.Replace(cad.FoneSemDdd, "");

                if (!String.IsNullOrEmpty(DDD) && !String.IsNullOrEmpty(Numero))
                {
                    telefone = new WS_PEF_Efrete3_ProprietariosService.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(DDD);
                        telefone.Numero = Convert.ToInt32(Numero);
                    }
                    catch (Exception)
                    {
                        if (!ixlanor)
                        {
                            throw new Exception("Telefone do Proprietário está em um formato inválido.");
                        }
                    }

                    telefones.Fixo = telefone;
                }
            }

            // The fax follows the same rules again; a slot that fails parsing in strict mode
            // aborts the whole owner request.
            if (!String.IsNullOrEmpty(cad.DddFax) && !String.IsNullOrEmpty(cad.FaxSemDdd))
            {
                DDD = oRegExNumerico.Replace(cad.DddFax, "");
                Numero = oRegExNumerico.Replace(cad.FaxSemDdd, "");

                if (!String.IsNullOrEmpty(DDD) && !String.IsNullOrEmpty(Numero))
                {
                    telefone = new WS_PEF_Efrete3_ProprietariosService.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(DDD);
                        telefone.Numero = Convert.ToInt32(Numero);
                    }
                    catch (Exception)
                    {
                        if (!ixlanor)
                        {
                            throw new Exception("Telefone do Proprietário está em um formato inválido.");
                        }
                    }

                    telefones.Fax = telefone;
                }
            }

            return telefones;
        }

        /// <summary>
        /// Turns the Gravar response into the common administradora result holding a single
        /// message. The code and description come from Excecao when it is present and are null
        /// otherwise. The message type depends only on Sucesso, so a successful reply that still
        /// carries an Excecao is reported as Sucesso with that text.
        /// </summary>
        private PefTypes.RetornoWSAdministradora ProcessarRetornoGravarProprietario(WS_PEF_Efrete3_ProprietariosService.GravarRequest envio, WS_PEF_Efrete3_ProprietariosService.GravarResponse retorno)
        {
            var retornoWSAdministradora = new PefTypes.RetornoWSAdministradora(ENUM.Adiministradora.EFrete_3_0);
            var retornoSituacaoEnvio = new PefTypes.MensagemRetorno();

            retornoSituacaoEnvio.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            retornoSituacaoEnvio.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                retornoSituacaoEnvio.Tipo = ENUM.TipoMensagemRetorno.Sucesso;
            else
                retornoSituacaoEnvio.Tipo = ENUM.TipoMensagemRetorno.Erro;

            retornoWSAdministradora.Mensagens.Add(retornoSituacaoEnvio);

            // These labelled strings, holding the certificate serial and the current
            // Configuracao.UrlWebService, are passed along with both objects to
            // Serializacao.Serialize, so the URL must already be set by the caller.
            string[] omited = new string[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

            // The request and the reply are serialized separately; the callers later cast both
            // results to XmlDocument for SaveXml.
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, omited);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, omited);

            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Looks up an owner on the service, following the same login, certificate and URL steps as
        /// GravarProprietario. Unlike GravarProprietario, it stores no
        /// PagamentoEletronicoFrete_Arquivo record and writes no PagamentoEletronicoFrete_Retorno
        /// entry on failure; it only saves the XML and logs.
        /// </summary>
        public PefTypes.RetornoWSDrateVio ObterProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, DrateVio.Virtual.Types.PEF.PEF pef = null)
        {
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)ENUM.Operacao.Contratacao);

            var retornoWSDrateVio = new PefTypes.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
            try
            {                
                if (string.IsNullOrEmpty(efretetoken))
                    Login(pef.SequenciaPEF, (int)pef.Administradora);

                WS_PEF_Efrete3_ProprietariosService.ObterRequest efreteObterProprietario = GerarXmlObterProprietario(pCnpjCpfCodigo);

                using (var svcProprietariosPort = new WS_PEF_Efrete3_ProprietariosService.ProprietariosService())
                {

                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        //Adicionando o certificado digital...
                        svcProprietariosPort.ClientCertificates.Add(DrateVio.Virtual.Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    svcProprietariosPort.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    // The endpoint is looked up with Operacao.GravarProprietario, the same key
                    // GravarProprietario uses, and is stored for serialization just as there.
                    svcProprietariosPort.Url = BizRules.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, ENUM.Adiministradora.EFrete_3_0, Configuracao.AmbienteEmissao, ENUM.Operacao.GravarProprietario);
                    Configuracao.UrlWebService = svcProprietariosPort.Url;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    WS_PEF_Efrete3_ProprietariosService.ObterResponse efreteRetornoObterProprietario = svcProprietariosPort.Obter(efreteObterProprietario);

                    PefTypes.RetornoWSAdministradora retornoObterProprietario = ProcessarRetornoObterProprietario(efreteObterProprietario, efreteRetornoObterProprietario);

                    SaveXml("ObterProprietario", pSequenciaPEF.ToString(), (XmlDocument)retornoObterProprietario.ArquivoEnvio, (XmlDocument)retornoObterProprietario.ArquivoRetorno);

                    // As in GravarProprietario, ProcessarRetornoObterProprietario adds exactly one
                    // message, so only the response's Sucesso flag decides the status.
                    if (retornoObterProprietario.Mensagens.FirstOrDefault().Tipo == ENUM.TipoMensagemRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.Sucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.ERRO;

                    retornoObterProprietario.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception e)
            {
                // Errors are reported only through the result and the connection log.
                retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// The lookup request carries only identity: token when held, integrator hash, version 3,
        /// and the owner's code and RNTRC parsed as Int64. A code containing punctuation throws a
        /// FormatException, which ObterProprietario turns into an ERRO result.
        /// </summary>
        private WS_PEF_Efrete3_ProprietariosService.ObterRequest GerarXmlObterProprietario(string pCnpjCpfCodigo)
        {
            var xml = new WS_PEF_Efrete3_ProprietariosService.ObterRequest();
            var BizProprietario = new BizRules.Cadastro(pelvivioConnection);

            var proprietario = BizProprietario.Select(pCnpjCpfCodigo);

            if (!string.IsNullOrEmpty(efretetoken))
            {
                xml.Token = efretetoken;
            }

            xml.Integrador = efreteHash;
            xml.Versao = 3;
            xml.CNPJ = Convert.ToInt64(proprietario.Codigo);
            xml.RNTRC = Convert.ToInt64(proprietario.NumeroRntrc);

            return xml;
        }

        /// <summary>
        /// Handles the Obter response exactly like the Gravar response: one message whose type
        /// comes from Sucesso, with text from Excecao when present.
        /// </summary>
        private PefTypes.RetornoWSAdministradora ProcessarRetornoObterProprietario(WS_PEF_Efrete3_ProprietariosService.ObterRequest envio, WS_PEF_Efrete3_ProprietariosService.ObterResponse retorno)
        {
            var retornoWSAdministradora = new PefTypes.RetornoWSAdministradora(ENUM.Adiministradora.EFrete_3_0);
            var retornoSituacaoEnvio = new PefTypes.MensagemRetorno();

            retornoSituacaoEnvio.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            retornoSituacaoEnvio.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                retornoSituacaoEnvio.Tipo = ENUM.TipoMensagemRetorno.Sucesso;
            else
                retornoSituacaoEnvio.Tipo = ENUM.TipoMensagemRetorno.Erro;

            retornoWSAdministradora.Mensagens.Add(retornoSituacaoEnvio);

            string[] omited = new string[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, omited);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, omited);

            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Registers the vehicle with the given plate, following the same flow as
        /// GravarProprietario but using VeiculosService, Operacao.GravarVeiculo for both the URL
        /// and the stored records, and the "GravarVeiculo" label for SaveXml.
        /// </summary>
        public PefTypes.RetornoWSDrateVio GravarVeiculo(long pSequenciaPEF, string pPlacaVeiculo, DrateVio.Virtual.Types.PEF.PEF pef = null)
        {
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)ENUM.Operacao.Contratacao);

            var retornoWSDrateVio = new PefTypes.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };            
            try
            {
                if (string.IsNullOrEmpty(efretetoken))
                    Login(pef.SequenciaPEF, (int)pef.Administradora);

                // Ixlanor == 1 here relaxes only the municipality IBGE check in
                // GerarXmlGravarVeiculo.
                WS_PEF_Efrete3_VeiculosService.GravarRequest efreteGravarVeiculo = GerarXmlGravarVeiculo(pPlacaVeiculo, (pef.Ixlanor == 1));

                using (var svcVeiculosPort = new WS_PEF_Efrete3_VeiculosService.VeiculosService())
                {

                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        //Adicionando o certificado digital...
                        svcVeiculosPort.ClientCertificates.Add(DrateVio.Virtual.Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    svcVeiculosPort.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    svcVeiculosPort.Url = BizRules.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, ENUM.Adiministradora.EFrete_3_0, Configuracao.AmbienteEmissao, ENUM.Operacao.GravarVeiculo);
                    Configuracao.UrlWebService = svcVeiculosPort.Url;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    WS_PEF_Efrete3_VeiculosService.GravarResponse efreteRetornoGravarVeiculo = svcVeiculosPort.Gravar(efreteGravarVeiculo);

                    PefTypes.RetornoWSAdministradora retornoGravarVeiculo = ProcessarRetornoGravarVeiculo(efreteGravarVeiculo, efreteRetornoGravarVeiculo);

                    try
                    {
                        if (retornoGravarVeiculo.ArquivoRetorno != null)
                            BizRules.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retornoGravarVeiculo.AdministradoraPEF, ENUM.TipoProcessamento.GravarVeiculo, null, retornoGravarVeiculo.ArquivoEnvio, retornoGravarVeiculo.ArquivoRetorno, true);
                    }
                    catch
                    {
                    }

                    SaveXml("GravarVeiculo", pSequenciaPEF.ToString(), (XmlDocument)retornoGravarVeiculo.ArquivoEnvio, (XmlDocument)retornoGravarVeiculo.ArquivoRetorno);

                    if (retornoGravarVeiculo.Mensagens.FirstOrDefault().Tipo == ENUM.TipoMensagemRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.Sucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.ERRO;

                    retornoGravarVeiculo.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = ENUM.SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, ENUM.TipoProcessamento.GravarVeiculo, string.Format("DRATEVIO: {0}", retornoWSDrateVio.MensagemCompleta));
                }
                catch
                {
                }

                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the vehicle request with protocol version 1, unlike the owner requests, which use
        /// 3. Data comes from the vehicle record for the plate plus its owner, municipality, brand,
        /// model and vehicle type records. Only Renavam and the owner's RNTRC are parsed as Int64,
        /// and either one throws on non-numeric text.
        /// </summary>
        private WS_PEF_Efrete3_VeiculosService.GravarRequest GerarXmlGravarVeiculo(string pPlacaVeiculo, bool pIxlaNor)
        {
            var xml = new WS_PEF_Efrete3_VeiculosService.GravarRequest();
            var veiculo = new WS_PEF_Efrete3_VeiculosService.Veiculo();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                xml.Token = efretetoken;
            }

            xml.Integrador = efreteHash;
            xml.Versao = 1;

            var BizVeiculo = new BizRules.Veiculo(pelvivioConnection);
            var BizProprietario = new BizRules.Cadastro(pelvivioConnection);

            var veic = BizVeiculo.Select(pPlacaVeiculo);

            veiculo.Placa = veic.Placa;
            veiculo.Chassi = veic.NumeroChassi;
            veiculo.Renavam = Convert.ToInt64(veic.CodigoRENAVAM);
            veiculo.AnoFabricacao = veic.AnoFabricacao;
            veiculo.AnoModelo = veic.AnoModelo;

            // Capacities and tara are sent only when present, as whole Int32 values; an explicit
            // cast drops any fraction, so 12500.9 would be sent as 12500.
            if (veic.CapacidadeCarga.HasValue)
                veiculo.CapacidadeKg = (Int32)veic.CapacidadeCarga.Value;

            if (veic.CapacidadeM3.HasValue)
                veiculo.CapacidadeM3 = (Int32)veic.CapacidadeM3.Value;

            if (veic.Tara.HasValue)
                veiculo.Tara = (Int32)veic.Tara.Value;

            // Only the owner's RNTRC is taken from this record; the owner itself must already be
            // registered separately through GravarProprietario.
            var proprietario = BizProprietario.Select(veic.Proprietario);

            veiculo.RNTRC = Convert.ToInt64(proprietario.NumeroRntrc);

            var municipio = new BizRules.Cidade_Parametro(pelvivioConnection).Select(veic.PaisEmplacamento, veic.UfEmplacamento, veic.CidadeEmplacamento);
            if (municipio.HasRow)
            {
                if (municipio.CodigoIBGE.HasValue)
                {
                    veiculo.CodigoMunicipio = municipio.CodigoIBGE.Value;
                }
            }

            // A code of 0 counts as missing. In strict mode it aborts the request; in relaxed mode
            // the vehicle is sent with municipality 0.
            if (veiculo.CodigoMunicipio == 0 && !pIxlaNor)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do veículo.");
            }

            // Color, brand and model are optional and are sent only when their text is non-empty.
            if (!string.IsNullOrEmpty(veic.CorCabine))
                veiculo.Cor = veic.CorCabine;

            var marca = new BizRules.MarcaVeiculo(pelvivioConnection).Select(veic.MarcaVeiculo);

            if (!string.IsNullOrEmpty(marca.Descricao))
                veiculo.Marca = marca.Descricao;

            // The model is looked up by the brand and model pair, because a model code on its own
            // is not enough to select it.
            var modelo = new BizRules.MarcaVeiculo_Modelo(pelvivioConnection).Select(veic.MarcaVeiculo, veic.ModeloVeiculo);
            if (!string.IsNullOrEmpty(modelo.Descricao))
                veiculo.Modelo = modelo.Descricao;

            // The axle count is copied straight from the vehicle type and is left unset when
            // QuantidadeEixos has no value.
            var tipoveiculo = new BizRules.TipoVeiculo(pelvivioConnection).Select(veic.TipoVeiculo);
            if (tipoveiculo.QuantidadeEixos.HasValue)
                veiculo.NumeroDeEixos = tipoveiculo.QuantidadeEixos;

            xml.Veiculo = veiculo;

            return xml;
        }
    }
}
