/*
 * Connects freight-payment records (PEF) to the Target provider's SOAP service. Each public
 * operation builds a request from a Types.PEF.PEF, calls one method on a new
 * BasicHttpBinding_FreteTMSService client, maps the reply into a RetornoWSAdministradora and then
 * into the RetornoWSDrateVio it returns. Every call uses the same setup: a proxy, a URL from
 * ContratoFrete.PegaUrlWebService, TLS 1.2 and the login held in Configuracao. Sent and received
 * XML go to disk through SaveXml and, per operation, into BLL tables.
 * CadastrarAtualizarOperacaoTransporte runs the main sequence: registrations, then the operation,
 * then its declaration.
 */
namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DrateVio.Virtual.BLL;
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.Types.Enums;
    using DrateVio.Virtual.Types.PEF;
    using DrateVio.Virtual.Types.PEF.Enums;
    using DrateVio.Virtual.Util;
    using DrateVio.Virtual.Util.Enums;
    using DrateVio.Virtual.Util.Helpers;
    using DrateVio.Virtual.Util.Structs;

    /// <summary>
    /// Reuses the connection, the grupo/empresa pair and the configuration from the constructor on
    /// every call. Each operation writes Configuracao.UrlWebService and its Processar method then
    /// reads it back while serializing, so calls on one instance are meant to run one at a time.
    /// </summary>
    public class Target2 : BaseObject
    {
        /// <summary>
        /// Database connection used for the URL lookup, every BLL write and WriteLineLog; it is set
        /// only by the constructor.
        /// </summary>
        private PelvivioConnection pelvivioConnection;
        /// <summary>
        /// grupo and empresa come from the constructor. They key the failure retorno records and
        /// the ProcessarRetornoAdministradora calls in the cancel, declare and close paths, while
        /// the file records written after a registration use the PEF's own Grupo and Empresa.
        /// </summary>
        private int grupo;
        private int empresa;
        /// <summary>
        /// Shared configuration: AmbienteEmissao selects the URL, Login supplies user and password,
        /// and SerialCertificadoDigital and UrlWebService are written into the header lines of the
        /// serialized XML. Each operation assigns UrlWebService before its Processar method runs,
        /// so the header shows the URL of the current call.
        /// </summary>
        private ConfiguracaoIntegracaoAdministradora Configuracao;
        /// <summary>
        /// Proxy settings handed to Network.CreateWebProxy each time a client is created.
        /// </summary>
        private ProxySettings proxy;

        /// <summary>
        /// Writes a request/reply pair to disk through FileSystemHelper under service PEF and
        /// partner Target. pContext names the operation and pComplementoNome, which is the PEF
        /// sequence in every caller here, is appended to the file name. The using block disposes
        /// the helper even if SaveXml throws, and the exception still reaches the caller.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, System.Xml.XmlDocument pXmlEnvio, System.Xml.XmlDocument pXmlRetorno)
        {
            using (FileSystemHelper file = new FileSystemHelper())
            {
                // ByDay places the files in one folder per day.
                file.DirectoryStyle = DirectoryStyle.ByDay;
                file.ServiceName = "PEF";
                file.PartnerName = "Target";
                file.PartnerServiceName = pContext.ToString();
                file.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// 9 - CadastrarAtualizarDestinatario
        /// </summary>
        /// <param name="pef"></param>
        public Types.PEF.RetornoWSDrateVio CadastrarAtualizarDestinatario(long pSequenciaPEF, Types.PEF.PEF pef = null)
        {
            // When the caller passes no PEF, it is loaded by sequence with this instance's grupo
            // and empresa. This line and the next sit outside the try, so a load failure or a null
            // result throws straight to the caller instead of becoming a Problema result.
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            // The result is created and tagged with the PEF keys before any remote work, so the
            // failure path also returns an object tied to the right record.
            Types.PEF.RetornoWSDrateVio retorno = new Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            // Everything from building the request to reading the reply is inside this try; any
            // exception lands in the catch below, which marks the result Problema with code 1.
            try
            {
                // Convertindo o PEF para o objeto que sera utilizado como envio;
                WS.PEF.TARGET2.ParticipanteRequest envio = this.GerarXmlCadastrarAtualizarDestinatario(pef);


                // Invocando o servico do WebService e obtendo os retornos;
                using (WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService webservice = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
                {
                    // Client setup is the same in every operation: proxy, then the Target URL for
                    // the configured environment, always requested with Operacao.Lote.
                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Adiministradora.Target, this.Configuracao.AmbienteEmissao, Operacao.Lote);
                    // Copied into Configuracao because
                    // ProcessarRetornoCadastrarAtualizarDestinatario reads
                    // Configuracao.UrlWebService into the log header; doing this after the call
                    // would log the previous operation's URL.
                    this.Configuracao.UrlWebService = webservice.Url;

                    // ServicePointManager.SecurityProtocol is process-wide, and plain assignment
                    // replaces the allowed protocol set for every later connection in the process,
                    // not just this client.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // Credentials travel with each call as an AutenticacaoRequest next to the
                    // payload instead of being held by the client.
                    WS.PEF.TARGET2.AutenticacaoRequest login = new WS.PEF.TARGET2.AutenticacaoRequest();
                    login.Usuario = this.Configuracao.Login.Usuario;
                    login.Senha = this.Configuracao.Login.Senha;

                    // Exceptions from the call go to the catch; errors reported by the provider
                    // come back in retornoApi.Erro and are read by the Processar method.
                    WS.PEF.TARGET2.ParticipanteResponse retornoApi = webservice.CadastrarAtualizarParticipante(login, envio);

                    // Convertendo o que bateu no retorno de estruturas como RetornoWS, MensagemRetorno e outras 
                    Types.PEF.RetornoWSAdministradora administradora = this.ProcessarRetornoCadastrarAtualizarDestinatario(envio, retornoApi);

                    // The database copy is best-effort: any exception is swallowed so the status
                    // is still computed and returned. It is skipped when no reply XML was
                    // produced.
                    try
                    {
                        if (administradora.ArquivoRetorno != null)
                        {
                            // The file record is keyed by the PEF's own Grupo, Empresa and
                            // SequenciaPEF and tagged CadastroTomador.
                            DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, administradora.AdministradoraPEF, TipoProcessamento.CadastroTomador, null, administradora.ArquivoEnvio, administradora.ArquivoRetorno, true);
                        }
                    }
                    catch { }

                    // Unlike the database copy, SaveXml is not guarded here: if writing the files
                    // throws, the catch marks the call Problema even though the provider already
                    // answered.
                    SaveXml("CadastrarAtualizarParticipante", pSequenciaPEF.ToString(), administradora.ArquivoEnvio, administradora.ArquivoRetorno);

                    //Processando retornos WS

                    if (administradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    else
                        retorno.SituacaoEnvio = SituacaoEnvio.Problema;

                    // Descriptions are concatenated with no separator. The Processar method adds
                    // exactly one message, so the text is either Sucesso! or the provider's error
                    // text, and the status set just above follows that message's Tipo.
                    administradora.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);

                }
            }
            catch (Exception ex)
            {
                // The failure path overwrites whatever the try had set: status Problema, code 1
                // and the exception text.
                retorno.SituacaoEnvio = SituacaoEnvio.Problema;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;

                // The message is written to the console as well as to the connection log below.
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                try
                {
                    // The failure text is stored with the "DRATEVIO:" prefix so it can be told
                    // apart from the provider's messages. Any error while storing it is ignored,
                    // so the original failure is still returned.
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, TipoProcessamento.CadastroTomador, string.Format("DRATEVIO: {0}", retorno.MensagemCompleta));
                }
                catch { }

                // Message and stack trace go to the connection log as alerts; nothing is rethrown,
                // so the caller only sees the returned object.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
            }
            return retorno;
        }

        /// <summary>
        /// MONTA A ESTRUTURA DE ENVIO DA OPERACAO CadastrarAtualizarParticipante
        /// </summary>
        /// <param name="pPef"></param>
        /// <returns></returns>
        private WS.PEF.TARGET2.ParticipanteRequest GerarXmlCadastrarAtualizarDestinatario(Types.PEF.PEF pPef)
        {
            // Builds the CadastrarAtualizarParticipante payload from pPef.Destinatario alone; no
            // other part of the PEF is read.
            WS.PEF.TARGET2.ParticipanteRequest xml = new WS.PEF.TARGET2.ParticipanteRequest();

            // The recipient is always sent as an update (2), never as new.
            xml.Instrucao = 2; //1 - Novo, 2 - Atualizar;
            // The person type comes from the document length: an 11-digit CPF gives 1 and a
            // 14-digit CNPJ gives 2. A CPF stored with dots and dash (14 characters) would also
            // give 2, so Codigo must hold digits only.
            xml.IdDmTipoPessoa = pPef.Destinatario.Codigo.Length > 11 ? 2 : 1;
            // The trade name is used when present, otherwise the legal name; RazaoSocial is also
            // sent in its own field either way.
            xml.Nome = !string.IsNullOrEmpty(pPef.Destinatario.NomeFantasia) ? pPef.Destinatario.NomeFantasia : pPef.Destinatario.RazaoSocial;
            xml.RazaoSocial = pPef.Destinatario.RazaoSocial;
            xml.CPFCNPJ = pPef.Destinatario.Codigo;
            xml.Endereco = pPef.Destinatario.Endereco;
            xml.Bairro = pPef.Destinatario.Bairro;
            // Zero-pads the CEP to eight characters: prefixing eight zeros and keeping the
            // rightmost eight turns 1310100 into 01310100 and leaves an eight-digit CEP unchanged.
            xml.CEP = string.Concat("00000000", pPef.Destinatario.Cep.ToString()).Right(8);
            // The IBGE city code comes from a custom field read as int, not from a typed property.
            xml.MunicipioCodigoIBGE = pPef.Destinatario.GetCustomFieldValue<int>("CidadeCodigoIBGE");
            xml.Ativo = true;
            xml.Email = pPef.Destinatario.Email;

            // Starts as an empty string, so when no phone exists the field is still written, as an
            // empty element.
            xml.Telefone = "";

            // Only digits are kept. The area code is prepended only when a local number exists:
            // DDD (11) with phone 3333-4444 gives 1133334444, an area code with no number leaves
            // the field empty, and a number without area code is sent with its local digits only.
            if (!string.IsNullOrEmpty(pPef.Destinatario.FoneSemDdd)){

                if(!string.IsNullOrEmpty( pPef.Destinatario.DddFone))
                {
                  xml.Telefone = System.Text.RegularExpressions.Regex.Replace(pPef.Destinatario.DddFone.Trim(), "[^0-9]", "").Trim(); 
                }
                
                xml.Telefone += System.Text.RegularExpressions.Regex.Replace(pPef.Destinatario.FoneSemDdd.Trim(), "[^0-9]", "").Trim();
            }

              // Same rule for the mobile: digits only, with the area code prefixed only when a
              // mobile number exists.
              xml.TelefoneCelular = "";
              if (!string.IsNullOrEmpty(pPef.Destinatario.CelularSemDdd))
              {

                if(!string.IsNullOrEmpty( pPef.Destinatario.DddCelular))
                  {
                      xml.TelefoneCelular = System.Text.RegularExpressions.Regex.Replace(pPef.Destinatario.DddCelular.Trim(), "[^0-9]", "").Trim();
                  }
                
                    xml.TelefoneCelular += System.Text.RegularExpressions.Regex.Replace(pPef.Destinatario.CelularSemDdd.Trim(), "[^0-9]", "").Trim() ;

              }


            // XmlSerializer writes an optional field only when its Specified flag is true, so each
            // flag mirrors whether the value is set. IdParticipante is not assigned here, so its
            // flag follows the value the request starts with; Instrucao is always written.
            xml.AtivoSpecified = xml.Ativo.HasValue;
            xml.IdDmTipoPessoaSpecified = xml.IdDmTipoPessoa.HasValue;
            xml.IdParticipanteSpecified = xml.IdParticipante.HasValue;
            xml.InstrucaoSpecified = true;
            xml.MunicipioCodigoIBGESpecified = xml.MunicipioCodigoIBGE.HasValue;

            return xml;

        }

        /// <summary>
        /// TRATANDO A RESPOSTA QUE VEM DA OPERACAO CadastrarAtualizarParticipante
        /// </summary>
        /// <param name="pRetorno"></param>
        /// <returns></returns>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoCadastrarAtualizarDestinatario(WS.PEF.TARGET2.ParticipanteRequest pEnvio, WS.PEF.TARGET2.ParticipanteResponse pRetorno)
        {
            // Turns the participant reply into exactly one MensagemRetorno plus serialized copies
            // of request and reply. A null reply and a reply carrying Erro both give an Erro
            // message; a reply with Erro null counts as success with no further check of its
            // content.
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Adiministradora.Target);

            Types.PEF.MensagemRetorno mensag = new Types.PEF.MensagemRetorno();
            if (pRetorno != null)
            {// Se a requisição funcionar
                if (pRetorno.Erro == null)
                {// Erro não ocorreu
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensag.Descricao = "Sucesso!";
                }
                else
                {// Se houve erro
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensag.Descricao = pRetorno.Erro.MensagemErro;
                    mensag.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
                }
            }
            else
            {
                // Retorno da requisição veio nulo
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensag.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retorno.Mensagens.Add(mensag);

            // Both serialized documents carry the certificate serial and the current
            // Configuracao.UrlWebService as extra lines, which is why each caller sets
            // UrlWebService before calling this method.
            string[] infLog = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            // The reply is serialized whatever it holds, including null; whatever Serialize
            // returns then decides whether the caller writes the database file record, since that
            // write is skipped when ArquivoRetorno is null.
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, infLog);

            retorno.TagRetorno = null;

            return retorno;
        }


        /// <summary>
        /// 11 - CadastrarAtualizarMotorista
        /// </summary>
        /// <returns></returns>
        public Types.PEF.RetornoWSDrateVio CadastrarAtualizarMotorista(long pSequenciaPEF, Types.PEF.PEF pef = null)
        {
            // Same flow as CadastrarAtualizarDestinatario with the driver payload and
            // TipoProcessamento.CadastroMotorista; the PEF load here is also outside the try.
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                // Convertendo o PEF para o objeto que sera utilizado como envio;
                WS.PEF.TARGET2.MotoristaRequest envio = this.GerarXmlCadastrarAtualizarMotorista(pef);

                // Invocando o servico do WebService e obtendo os retornos;
                using (WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService webservice = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
                {
                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Adiministradora.Target, this.Configuracao.AmbienteEmissao, Operacao.Lote);
                    // Assigned before the call so the header built in
                    // ProcessarRetornoCadastrarAtualizarMotorista shows this URL.
                    this.Configuracao.UrlWebService = webservice.Url;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    WS.PEF.TARGET2.AutenticacaoRequest login = new WS.PEF.TARGET2.AutenticacaoRequest();
                    login.Usuario = this.Configuracao.Login.Usuario;
                    login.Senha = this.Configuracao.Login.Senha;

                    // Provider errors come back in retornoApi.Erro; exceptions from the call fall
                    // through to the catch.
                    WS.PEF.TARGET2.MotoristaResponse retornoApi = webservice.CadastrarAtualizarMotorista(login, envio);

                    //Convertendo o que bateu no retorno de estruturas como RetornoWS, MensagemRetorno e outras 
                    Types.PEF.RetornoWSAdministradora administradora = this.ProcessarRetornoCadastrarAtualizarMotorista(envio, retornoApi);

                    // Best-effort database copy of request and reply under CadastroMotorista;
                    // skipped when there is no reply XML, and any exception is swallowed.
                    try
                    {
                        if (administradora.ArquivoRetorno != null)
                        {
                            DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, administradora.AdministradoraPEF, TipoProcessamento.CadastroMotorista, null, administradora.ArquivoEnvio, administradora.ArquivoRetorno, true);
                        }
                    }
                    catch { }

                    // Not guarded: a failure writing these files sends control to the catch and
                    // the result becomes Problema.
                    SaveXml("CadastrarAtualizarMotorista", pSequenciaPEF.ToString(), administradora.ArquivoEnvio, administradora.ArquivoRetorno);

                    // Status follows the single message's Tipo: Sucesso when the provider returned
                    // no Erro, Problema otherwise.
                    if (administradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;

                    administradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                }
            }
            catch (Exception ex)
            {
                // The failure path mirrors the recipient one: Problema, code 1, the exception
                // text, a best-effort DRATEVIO-prefixed retorno record under CadastroMotorista,
                // then two log lines.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, this.grupo, empresa, pSequenciaPEF, TipoProcessamento.CadastroMotorista, string.Format("DRATEVIO: {0}", retornoWSDrateVio.MensagemCompleta));
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);

            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the CadastrarAtualizarMotorista payload from pPef.Motorista, tied to the carrier
        /// through CPFCNPJTransportador taken from pPef.Contratado. Parse or null failures here
        /// throw to CadastrarAtualizarMotorista's catch.
        /// </summary>
        private WS.PEF.TARGET2.MotoristaRequest GerarXmlCadastrarAtualizarMotorista(Types.PEF.PEF pPef)
        {
            WS.PEF.TARGET2.MotoristaRequest xml = new WS.PEF.TARGET2.MotoristaRequest();

            xml.Instrucao = 2; //1 - Novo, 2 - Atualizar;
            xml.CPFCNPJTransportador = pPef.Contratado.Codigo;
            xml.Nome = String.IsNullOrEmpty(pPef.Motorista.NomeFantasia) ? pPef.Motorista.RazaoSocial : pPef.Motorista.NomeFantasia;
            // The surname is the last space-separated word of the same name used for Nome: A B C
            // gives C, and a one-word name yields that word in both fields.
            xml.Sobrenome = (String.IsNullOrEmpty(pPef.Motorista.NomeFantasia) ? pPef.Motorista.RazaoSocial : pPef.Motorista.NomeFantasia).Split(' ').Last();
            xml.CPF = pPef.Motorista.Codigo;
            xml.NumeroRG = pPef.Motorista.Identidade;
            xml.OrgaoEmissorRg = pPef.Motorista.OrgaoExpedicaoIdentidade;
            xml.DataNascimento = pPef.Motorista.DtNascimento;
            // Only 1 maps to M; any other value, including an unset one, is sent as F.
            xml.Sexo = pPef.Motorista.Sexo == 1 ? "M" : "F";
            // Marital status and both phones come from helpers on Target.Target instead of the
            // inline digit cleanup used in the recipient payload.
            xml.EstadoCivil = Target.Target.ObtemEstadoCivilTarget(pPef.Motorista.EstadoCivil);
            xml.NomePai = pPef.Motorista.NomePai;
            xml.NomeMae = pPef.Motorista.NomeMae;
            xml.Email = pPef.Motorista.Email;
            xml.Telefone = Target.Target.ObtemFoneCadastro(pPef.Motorista);
            xml.TelefoneCelular = Target.Target.ObtemCelularCadastro(pPef.Motorista);
            xml.Nacionalidade = pPef.Motorista.PaisNaturalidade;
            xml.Endereco = pPef.Motorista.Endereco;
            // The street number is sent as text, or null when the driver has none.
            xml.NumeroEndereco = pPef.Motorista.Numero.HasValue ? pPef.Motorista.Numero.ToString() : null;
            xml.EnderecoComplemento = pPef.Motorista.Complemento;
            // Same eight-character zero padding as the recipient CEP; a null Cep concatenates as
            // empty and gives 00000000.
            xml.CEP = (string.Concat("00000000", pPef.Motorista.Cep)).Right(8);
            xml.Bairro = pPef.Motorista.Bairro;
            // The IBGE code is read as a string and parsed, so an empty or non-numeric custom
            // field throws here.
            xml.CodigoIBGEMunicipio = int.Parse(pPef.Motorista.GetCustomFieldValue<string>("CidadeCodigoIBGE"));
            // The bank code is sent as text, or null when no bank is set.
            xml.CodigoBanco = pPef.Motorista.BancoDeposito.HasValue ? pPef.Motorista.BancoDeposito.ToString() : null;
            xml.CodigoAgencia = pPef.Motorista.AgenciaDeposito;
            xml.ContaCorrente = pPef.Motorista.ContaDeposito;
            // The savings flag is true only when TipoContaBancaria equals 2.
            xml.FlagContaPoupanca = pPef.Motorista.TipoContaBancaria == 2;
            xml.VariacaoContaPoupanca = null;
            xml.Ativo = true;

            // Optional fields are written only when they hold a value. IdMotorista is not assigned
            // here, so its flag follows the request's starting value; Instrucao is always written.
            xml.AtivoSpecified = xml.Ativo.HasValue;
            xml.CodigoIBGEMunicipioSpecified = xml.CodigoIBGEMunicipio.HasValue;
            xml.DataNascimentoSpecified = xml.DataNascimento.HasValue;
            xml.FlagContaPoupancaSpecified = xml.FlagContaPoupanca.HasValue;
            xml.IdMotoristaSpecified = xml.IdMotorista.HasValue;
            xml.InstrucaoSpecified = true;

            return xml;
        }

        /// <summary>
        /// TRATANDO A RESPOSTA QUE VEM DA OPERACAO CadastrarAtualizarMotorista
        /// </summary>
        /// <param name="pRetorno"></param>
        /// <returns></returns>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoCadastrarAtualizarMotorista(WS.PEF.TARGET2.MotoristaRequest pEnvio, WS.PEF.TARGET2.MotoristaResponse pRetorno)
        {
            // Same mapping as the participant reply: one message, success only for a non-null
            // reply with no Erro, then both documents serialized with the certificate and URL
            // lines.
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Adiministradora.Target);

            Types.PEF.MensagemRetorno mensag = new Types.PEF.MensagemRetorno();
            if (pRetorno != null)
            {// Se a requisição funcionar
                if (pRetorno.Erro == null)
                {// Erro não ocorreu
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensag.Descricao = "Sucesso!";
                }
                else
                {// Se houve erro
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensag.Descricao = pRetorno.Erro.MensagemErro;
                    mensag.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
                }
            }
            else
            {
                // Retorno da requisição veio nulo
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensag.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retorno.Mensagens.Add(mensag);
            string[] infLog = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, infLog);

            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// 12 - CadastrarAtualizarTransportador
        /// </summary>
        public Types.PEF.RetornoWSDrateVio CadastrarAtualizarTransportador(long pSequenciaPEF, Types.PEF.PEF pef = null)
        {
            // Same flow as the two other registrations, for the carrier (Contratado) under
            // TipoProcessamento.CadastroTransportador.
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                // Convertendo o PEF para o objeto que sera utilizado como envio;
                WS.PEF.TARGET2.TransportadorRequest envio = this.GerarXmlCadastrarAtualizarTransportador(pef);

                // Invocando o servico do WebService e obtendo os retornos;
                using (WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService webservice = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
                {
                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Adiministradora.Target, this.Configuracao.AmbienteEmissao, Operacao.Lote);
                    // Set before the call for the header built in
                    // ProcessarRetornoCadastrarAtualizarTransportador.
                    this.Configuracao.UrlWebService = webservice.Url;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    WS.PEF.TARGET2.AutenticacaoRequest login = new WS.PEF.TARGET2.AutenticacaoRequest();
                    login.Usuario = this.Configuracao.Login.Usuario;
                    login.Senha = this.Configuracao.Login.Senha;

                    // Provider errors arrive in retornoApi.Erro; exceptions go to the catch.
                    WS.PEF.TARGET2.TransportadorResponse retornoApi = webservice.CadastrarAtualizarTransportador(login, envio);

                    //Convertendo o que bateu no retorno de estruturas como RetornoWS, MensagemRetorno e outras 
                    Types.PEF.RetornoWSAdministradora administradora = this.ProcessarRetornoCadastrarAtualizarTransportador(envio, retornoApi);

                    // Best-effort database copy under CadastroTransportador, skipped without reply
                    // XML; exceptions are swallowed.
                    try
                    {
                        if (administradora.ArquivoRetorno != null)
                        {
                            DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, administradora.AdministradoraPEF, TipoProcessamento.CadastroTransportador, null, administradora.ArquivoEnvio, administradora.ArquivoRetorno, true);
                        }
                    }
                    catch { }

                    SaveXml("GravarMotorista", pSequenciaPEF.ToString(), administradora.ArquivoEnvio, administradora.ArquivoRetorno);

                    // Status is Sucesso only when the single message is of type Sucesso.
                    if (administradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;

                    administradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                }
            }
            catch (Exception ex)
            {
                // Failure path: Problema, code 1, the exception text, a DRATEVIO-prefixed retorno
                // record under CadastroTransportador with its errors ignored, then the log.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, TipoProcessamento.CadastroTransportador, string.Format("DRATEVIO: {0}", retornoWSDrateVio.MensagemCompleta));
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);

            }
            return retornoWSDrateVio;
        }
        /// <summary>
        /// MONTA A ESTRUTURA DE ENVIO DA OPERACAO CadastrarAtualizarTransportador
        /// </summary>
        /// <param name="pPef"></param>
        /// <returns></returns>
        private WS.PEF.TARGET2.TransportadorRequest GerarXmlCadastrarAtualizarTransportador(Types.PEF.PEF pPef)
        {
            // Builds the CadastrarAtualizarTransportador payload from pPef.Contratado; which
            // fields are filled depends on whether Codigo is a CNPJ or a CPF.
            WS.PEF.TARGET2.TransportadorRequest xml = new WS.PEF.TARGET2.TransportadorRequest();

            // The carrier is sent as new (1), while the driver and recipient payloads are sent as
            // updates (2).
            xml.Instrucao = 1; //1 - Novo, 2 - Atualizar;
            // The RNTRC is zero-padded to nine characters by keeping the rightmost nine: 12345678
            // becomes 012345678.
            xml.RNTRC = string.Concat("000000000", pPef.Contratado.NumeroRntrc).Right(9);
            xml.CPFCNPJ = pPef.Contratado.Codigo;
            xml.Nome = String.IsNullOrEmpty(pPef.Contratado.NomeFantasia) ? pPef.Contratado.RazaoSocial : pPef.Contratado.NomeFantasia;

            // More than 11 characters is handled as a CNPJ: company fields are filled and every
            // person-only field, including contact and CNH data, is cleared. A null Codigo throws
            // at this length check.
            if (xml.CPFCNPJ.Length > 11) // CNPJ
            {
                xml.RazaoSocial = pPef.Contratado.RazaoSocial;
                xml.InscricaoEstadual = pPef.Contratado.InscricaoEstadual;
                xml.InscricaoMunicipal = pPef.Contratado.InscricaoMunicipal;
                xml.NomeFantasia = pPef.Contratado.NomeFantasia;
                xml.Sobrenome = null; //Essas informações só devem se aplicar para pessoa física.
                xml.DataNascimento = null;
                xml.RG = null;
                xml.OrgaoEmissorRg = null;
                xml.Sexo = null;
                xml.Naturalidade = null;
                xml.Nacionalidade = null;
                xml.EstadoCivil = null;
                xml.NomeContato = null;
                xml.CargoContato = null;
                xml.CPFCNPJContato = null;
                xml.TelefoneFixoContato = null;
                xml.TelefoneCelularContato = null;
                xml.EmailContato = null;
                xml.DataNascimentoContato = null;
                xml.RGContato = null;
                xml.OrgaoEmissorRgContato = null;
                xml.CNH = null;
                xml.TipoCNH = null;
                xml.DataValidadeCNH = null;

            }
            else//CPF
            {

                // CPF branch, 11 characters or fewer: company fields are cleared and personal and
                // contact data are filled.
                xml.RazaoSocial = null; //Essas informações só devem se aplicar para pessoa jurídica.
                xml.InscricaoEstadual = null;
                xml.InscricaoMunicipal = null;
                xml.NomeFantasia = null;
                // The surname is the last word of Nome, which is the trade name when present,
                // otherwise the legal name.
                xml.Sobrenome = xml.Nome.Split(' ').Last();
                xml.DataNascimento = pPef.Contratado.DtNascimento;
                xml.RG = pPef.Contratado.Identidade;
                xml.OrgaoEmissorRg = pPef.Contratado.OrgaoExpedicaoIdentidade;
                xml.Sexo = pPef.Contratado.Sexo == 1 ? "M" : "F";
                xml.Naturalidade = pPef.Contratado.CidadeNaturalidade;
                xml.Nacionalidade = pPef.Contratado.PaisNaturalidade;
                // The helper's text result is parsed to int, so a non-numeric result throws and
                // aborts the registration.
                xml.EstadoCivil = int.Parse(Target.Target.ObtemEstadoCivilTarget(pPef.Contratado.EstadoCivil));

                // Contact data come from custom fields read as strings.
                xml.NomeContato = pPef.Contratado.GetCustomFieldValue<string>("NomeContato");
                xml.CargoContato = pPef.Contratado.GetCustomFieldValue<string>("CargoContato");
                xml.CPFCNPJContato = pPef.Contratado.GetCustomFieldValue<string>("CPFCNPJContato");
                xml.TelefoneFixoContato = null;
                // Contact phones become long only when present, so they must hold digits only:
                // 11999990000 parses, while a value with spaces or dashes throws FormatException.
                // The custom field is read twice, once to test and once to parse.
                if (!String.IsNullOrEmpty(pPef.Contratado.GetCustomFieldValue<string>("TelefoneFixoContato")))
                {
                    xml.TelefoneFixoContato = long.Parse(pPef.Contratado.GetCustomFieldValue<string>("TelefoneFixoContato"));
                }
                xml.TelefoneCelularContato = null;
                if (!String.IsNullOrEmpty(pPef.Contratado.GetCustomFieldValue<string>("CelularContato")))
                {
                    xml.TelefoneCelularContato = long.Parse(pPef.Contratado.GetCustomFieldValue<string>("CelularContato"));
                }
                xml.EmailContato = pPef.Contratado.GetCustomFieldValue<string>("EmailContato");
                xml.DataNascimentoContato = null;
                // DateTime.Parse uses the current culture, so the same text can give different
                // dates on machines with different regional settings, and unparsable text throws.
                if (!String.IsNullOrEmpty(pPef.Contratado.GetCustomFieldValue<string>("DataNascimentoContato")))
                {
                    xml.DataNascimentoContato = DateTime.Parse(pPef.Contratado.GetCustomFieldValue<string>("DataNascimentoContato"));
                }
                xml.RGContato = pPef.Contratado.GetCustomFieldValue<string>("IdentidadeContato");
                xml.OrgaoEmissorRgContato = pPef.Contratado.GetCustomFieldValue<string>("OrgaoExpedicaoIdentidadeContato");
                xml.CNH = null;
                xml.TipoCNH = null;
                xml.DataValidadeCNH = null;
            }

            // The registration date is always one day before the current local time: a call at
            // 10:00 on day 15 sends 10:00 on day 14.
            xml.DataInscricao = DateTime.Now.AddDays(-1);
            xml.IdDmAtividadeEconomica = null;
            xml.Endereco = pPef.Contratado.Endereco;
            xml.NumeroEndereco = pPef.Contratado.Numero.HasValue ? pPef.Contratado.Numero.ToString() : null;
            xml.EnderecoComplemento = pPef.Contratado.Complemento;
            xml.Bairro = pPef.Contratado.Bairro;
            xml.CEP = string.Concat("00000000", pPef.Contratado.Cep).Right(8);
            // The IBGE code is parsed from the custom field string; empty or non-numeric input
            // throws.
            xml.CodigoIBGEMunicipio = int.Parse(pPef.Contratado.GetCustomFieldValue<string>("CidadeCodigoIBGE"));
            xml.IdentificadorEndereco = "Padrão";

            // Carrier phones are numeric here: the helper's text is parsed to long, and the field
            // stays null, and so is left out, when the local number is empty.
            xml.TelefoneFixo = null;
            if (!String.IsNullOrEmpty(pPef.Contratado.FoneSemDdd))
            {
                xml.TelefoneFixo = long.Parse(Target.Target.ObtemFoneCadastro(pPef.Contratado));
            }

            xml.TelefoneCelular = null;
            if (!String.IsNullOrEmpty(pPef.Contratado.CelularSemDdd))
            {
                xml.TelefoneCelular = long.Parse(Target.Target.ObtemCelularCadastro(pPef.Contratado));
            }

            xml.Email = pPef.Contratado.Email;
            xml.Usuario = null; //string - Usado em caso de contas de participantes cadastrados pelo VAwebService, caso contrario, deixar em branco. Separar varios usuarios associados ao mesmo participante por meio de ponto virgula.
            // Of the bank data only the account number and the savings flag are sent; bank, branch
            // and check digits stay null.
            xml.CodigoBanco = null;
            xml.CodigoAgencia = null;
            xml.DigitoAgencia = null;
            xml.ContaCorrente = pPef.Contratado.ContaDeposito;
            xml.DigitoContaCorrente = null; //string - Digito da conta do participante no seu banco de depósito.
            // The savings flag is true only when TipoContaBancaria equals 2.
            xml.FlagContaPoupanca = pPef.Contratado.TipoContaBancaria == 2;


            xml.VariacaoContaPoupanca = null; //int - Variação da conta, apenas no caso de poupanca
            // These Specified flags mirror HasValue, so every null optional field is left out of
            // the XML; for a CNPJ carrier that drops DataNascimento, EstadoCivil and the contact
            // phones and date, while DataInscricao is always sent.
            xml.InstrucaoSpecified = true;
            xml.CodigoIBGEMunicipioSpecified = xml.CodigoIBGEMunicipio.HasValue;
            xml.DataInscricaoSpecified = xml.DataInscricao.HasValue;
            xml.DataNascimentoContatoSpecified = xml.DataNascimentoContato.HasValue;
            xml.DataNascimentoSpecified = xml.DataNascimento.HasValue;
            xml.DataValidadeCNHSpecified = xml.DataValidadeCNH.HasValue;
            xml.EstadoCivilSpecified = xml.EstadoCivil.HasValue;
            xml.FlagContaPoupancaSpecified = xml.FlagContaPoupanca.HasValue;
            xml.IdDmAtividadeEconomicaSpecified = xml.IdDmAtividadeEconomica.HasValue;
            xml.TelefoneCelularContatoSpecified = xml.TelefoneCelularContato.HasValue;
            xml.TelefoneCelularSpecified = xml.TelefoneCelular.HasValue;
            xml.TelefoneFixoContatoSpecified = xml.TelefoneFixoContato.HasValue;
            xml.TelefoneFixoSpecified = xml.TelefoneFixo.HasValue;

            return xml;

        }

        /// <summary>
        /// TRATANDO A RESPOSTA QUE VEM DA OPERACAO CadastrarAtualizarTransportador
        /// </summary>
        /// <param name="pRetorno"></param>
        /// <returns></returns>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoCadastrarAtualizarTransportador(WS.PEF.TARGET2.TransportadorRequest pEnvio, WS.PEF.TARGET2.TransportadorResponse pRetorno)
        {
            // Same reply mapping as the other registrations: one message, success only for a
            // non-null reply without Erro, then serialized copies with the certificate and URL
            // lines.
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Adiministradora.Target);

            Types.PEF.MensagemRetorno mensag = new Types.PEF.MensagemRetorno();
            if (pRetorno != null)
            {// Se a requisição funcionar
                if (pRetorno.Erro == null)
                {// Erro não ocorreu
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensag.Descricao = "Sucesso!";
                }
                else
                {// Se houve erro
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensag.Descricao = pRetorno.Erro.MensagemErro;
                    mensag.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
                }
            }
            else
            {
                // Retorno da requisição veio nulo
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensag.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retorno.Mensagens.Add(mensag);

            string[] infLog = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, infLog);

            retorno.TagRetorno = null;

            return retorno;
        }
        /// <summary>
        /// The constructor only stores its arguments; no remote call or database access happens
        /// until an operation runs.
        /// </summary>
        public Target2(PelvivioConnection pConexao, int pGrupo, int pEmpresa, ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.pelvivioConnection = pConexao;
            this.Configuracao = pConfiguracao;
        }

        /// <summary>
        /// 3 - CancelarOperacaoTransporte
        /// </summary>
        /// <param name="pPef"></param>
        public Types.PEF.RetornoWSDrateVio CancelarOperacaoTransporte(Types.PEF.PEF pPef, string pMotivoCancelamento)
        {
            // Cancels the provider operation identified by pPef.IDViagemAdministradora. The PEF is
            // not reloaded, so it must already carry that id.
            Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                // Convertendo o PEF para o objeto que sera utilizado como envio;
                WS.PEF.TARGET2.CancelamentoOperacaoRequest envio = this.GerarXmlCancelarOperacaoTransporte(pPef, pMotivoCancelamento);

                // Invocando o servico do WebService e obtendo os retornos;
                using (WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService webservice = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
                {
                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Adiministradora.Target, this.Configuracao.AmbienteEmissao, Operacao.Lote);
                    this.Configuracao.UrlWebService = webservice.Url;
                    // This timeout is set only by the operation calls (cancel, register operation,
                    // declare, close, pay); the three registration calls keep the client's
                    // default.
                    webservice.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    WS.PEF.TARGET2.AutenticacaoRequest login = new WS.PEF.TARGET2.AutenticacaoRequest();
                    login.Usuario = this.Configuracao.Login.Usuario;
                    login.Senha = this.Configuracao.Login.Senha;


                    WS.PEF.TARGET2.CancelamentoOperacaoResponse retornoApi = webservice.CancelarOperacaoTransporte(login, envio);

                    //Convertendo o que bateu no retorno de estruturas como RetornoWS, MensagemRetorno e outras 
                    Types.PEF.RetornoWSAdministradora administradora = this.ProcessarRetornoCancelarOperacaoTransporte(envio, retornoApi);

                    //Toda responsabilidade de salvar um arquivo XML referente a envio e retorno é necessaria do repassador, como não é possivel nessa classe é obrigatorio fazermos no service;
                    SaveXml("CancelarOperacaoTransporte", pPef.SequenciaPEF.ToString(), administradora.ArquivoEnvio, administradora.ArquivoRetorno);

                    // The reply is recorded through ContratoFrete.ProcessarRetornoAdministradora
                    // with the cancellation reason in the argument container and
                    // TipoProcessamento.ConsultarStatus. If this throws, the result becomes
                    // Problema although the provider already answered.
                    Virtual.BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF, pMotivoCancelamento), TipoProcessamento.ConsultarStatus, administradora, true);

                    administradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // Sucesso and code 4 are set whenever no exception occurred, including when
                    // the provider reported an error; that error text appears only in
                    // MensagemCompleta.
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 4; // Conforme combinado!
                }
            }
            catch (Exception ex)
            {
                // Unlike the registration methods, no DRATEVIO retorno record is written here; the
                // failure is only logged and returned.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// MONTA A ESTRUTURA DE ENVIO DA OPERACAO CancelarOperacaoTransporte
        /// </summary>
        /// <param name="pPef"></param>
        /// <returns></returns>
        private WS.PEF.TARGET2.CancelamentoOperacaoRequest GerarXmlCancelarOperacaoTransporte(Types.PEF.PEF pPef, string pMotivoCancelamento)
        {
            // IdOperacao is the stored provider id converted to int: null gives 0, non-numeric
            // text throws FormatException, and a value beyond int range throws OverflowException.
            return new WS.PEF.TARGET2.CancelamentoOperacaoRequest()
            {
                IdOperacao = System.Convert.ToInt32(pPef.IDViagemAdministradora),
                IdOperacaoSpecified = true,
                MotivoCancelamento = pMotivoCancelamento
            };
        }

        /// <summary>
        /// TRATANDO A RESPOSTA QUE VEM DA OPERACAO CancelarOperacaoTransporte
        /// </summary>
        /// <param name="pRetorno"></param>
        /// <returns></returns>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoCancelarOperacaoTransporte(WS.PEF.TARGET2.CancelamentoOperacaoRequest pEnvio, WS.PEF.TARGET2.CancelamentoOperacaoResponse pRetorno)
        {
            // Success needs both no Erro and a non-zero IdCancelamentoOperacaoTransporte, and only
            // then is the cancellation protocol copied. Any other reply is mapped to an Erro
            // message built from its Erro fields.
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Adiministradora.Target);

            Types.PEF.MensagemRetorno mensag = new Types.PEF.MensagemRetorno();
            if (pRetorno.Erro == null && pRetorno.IdCancelamentoOperacaoTransporte != 0)
            {// Erro não ocorreu
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                mensag.Descricao = "Sucesso!";
                retorno.NumeroProtocoloCancelamento = pRetorno.ProtocoloCancelamento;
            }
            else
            {// Se houve erro
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensag.Descricao = pRetorno.Erro.MensagemErro;
                mensag.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
            }
            retorno.Mensagens.Add(mensag);

            string[] infLog = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, infLog);

            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// 1 - CadastrarAtualizarOperacao
        /// </summary>
        /// <param name="pPef"></param>
        public Types.PEF.RetornoWSDrateVio CadastrarAtualizarOperacaoTransporte(Types.PEF.PEF pPef)
        {
            // Entry point for creating a transport operation. When the PEF already has a provider
            // id, the call is handled as a resend and only the declaration step runs.
            Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            if (!string.IsNullOrEmpty(pPef.IDViagemAdministradora))
            {
                return this.DeclararOperacaoTransporte(pPef.IDViagemAdministradora, pPef);
                //Reenvio
            }

            try
            {
                // Carrier, driver and recipient are registered in that order before the operation.
                // Each step's failure, whether returned or thrown, is only logged, and the
                // operation is sent anyway.
                try
                {
                    RetornoWSDrateVio retornoTransportador = this.CadastrarAtualizarTransportador(pPef.SequenciaPEF, pPef);
                    if (retornoTransportador.SituacaoEnvio == SituacaoEnvio.Problema)
                    {
                        pelvivioConnection.WriteLineLog(string.Format("CadastrarAtualizarTransportador: {0}, Retorno: {1}", pPef.Motorista.Codigo, retornoTransportador.MensagemCompleta), TipoMensagemLog.Alerta);
                    }

                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
                }

                try
                {
                    RetornoWSDrateVio retornomotorista = this.CadastrarAtualizarMotorista(pPef.SequenciaPEF, pPef);
                    if (retornomotorista.SituacaoEnvio == SituacaoEnvio.Problema)
                    {
                        pelvivioConnection.WriteLineLog(string.Format("CadastrarAtualizarMotorista: {0}, Retorno: {1}", pPef.Motorista.Codigo, retornomotorista.MensagemCompleta), TipoMensagemLog.Alerta);
                    }

                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
                }

                try
                {
                    RetornoWSDrateVio retornoDestinatario = this.CadastrarAtualizarDestinatario(pPef.SequenciaPEF, pPef);
                    if (retornoDestinatario.SituacaoEnvio == SituacaoEnvio.Problema)
                    {
                        pelvivioConnection.WriteLineLog(string.Format("CadastrarAtualizarDestinatario: {0}, Retorno: {1}", pPef.Motorista.Codigo, retornoDestinatario.MensagemCompleta), TipoMensagemLog.Alerta);
                    }

                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
                }

                // Convertendo o PEF para o objeto que sera utilizado como envio;
                WS.PEF.TARGET2.OperacaoTransporteRequest envio = this.GerarXmlCadastrarAtualizarOperacaoTransporte(pPef);

                // Invocando o servico do WebService e obtendo os retornos;
                using (WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService webservice = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
                {
                    // Same client setup as the other calls, with the longer timeout.
                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Adiministradora.Target, this.Configuracao.AmbienteEmissao, Operacao.Lote);
                    this.Configuracao.UrlWebService = webservice.Url;
                    webservice.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    WS.PEF.TARGET2.AutenticacaoRequest login = new WS.PEF.TARGET2.AutenticacaoRequest();
                    login.Usuario = this.Configuracao.Login.Usuario;
                    login.Senha = this.Configuracao.Login.Senha;

                    WS.PEF.TARGET2.OperacaoTransporteResponse retornoApi = webservice.CadastrarAtualizarOperacaoTransporte(login, envio);

                    //Convertendo o que bateu no retorno de estruturas como RetornoWS, MensagemRetorno e outras 
                    Types.PEF.RetornoWSAdministradora administradora = this.ProcessarRetornoCadastrarAtualizarOperacaoTransporte(pPef, envio, retornoApi);

                    //Toda responsabilidade de salvar um arquivo XML referente a envio e retorno é necessaria do repassador, como não é possivel nessa classe é obrigatorio fazermos no service;
                    SaveXml("CadastrarAtualizarOperacaoTransporte", pPef.SequenciaPEF.ToString(), administradora.ArquivoEnvio, administradora.ArquivoRetorno);

                    // ProcessarRetornoCadastrarAtualizarOperacaoTransporte has already recorded
                    // the reply through ProcessarRetornoAdministradora, so this method only saves
                    // the files and builds its result.
                    administradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // Code 2 and Sucesso are set as soon as the call returned, whatever the
                    // provider said; a provider error shows only in MensagemCompleta and in an
                    // empty IdViagemAdministradora.
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 2;
                    retornoWSDrateVio.NumeroCIOT = administradora.NumeroCIOT;
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;

                    // Enviando Declarar Operacao de Transporte

                    if (!string.IsNullOrEmpty(administradora.IdViagemAdministradora))
                    {
                        // A returned operation id chains straight into DeclararOperacaoTransporte,
                        // whose result replaces this one. Without an id the registration result
                        // above is returned and no declaration is made.
                        return this.DeclararOperacaoTransporte(administradora.IdViagemAdministradora, pPef);
                        //Reenvio
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when building the payload (vehicle checks, parsing, missing dates) or
                // the call itself throws.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// 2 - DeclararOperacaoTransporte
        /// </summary>
        /// <param name="pIDViagemAdministradora"></param>
        /// <param name="pPef"></param>
        public Types.PEF.RetornoWSDrateVio DeclararOperacaoTransporte(string pIDViagemAdministradora, Types.PEF.PEF pPef)
        {
            // Declares an operation id to the provider. CadastrarAtualizarOperacaoTransporte calls
            // it on a resend or right after a registration that returned an id, and it can also be
            // called on its own.
            Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                // Convertendo o PEF para o objeto que sera utilizado como envio;
                WS.PEF.TARGET2.DeclaracaoOperacaoTransporteRequest envio = this.GerarXmlDeclararOperacaoTransporte(pIDViagemAdministradora, pPef);

                // Invocando o servico do WebService e obtendo os retornos;
                using (WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService webservice = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
                {
                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Adiministradora.Target, this.Configuracao.AmbienteEmissao, Operacao.Lote);
                    this.Configuracao.UrlWebService = webservice.Url;
                    webservice.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    WS.PEF.TARGET2.AutenticacaoRequest login = new WS.PEF.TARGET2.AutenticacaoRequest();
                    login.Usuario = this.Configuracao.Login.Usuario;
                    login.Senha = this.Configuracao.Login.Senha;


                    WS.PEF.TARGET2.DeclaracaoOperacaoTransporteResponse retornoApi = webservice.DeclararOperacaoTransporte(login, envio);

                    //Convertendo o que bateu no retorno de estruturas como RetornoWS, MensagemRetorno e outras 
                    Types.PEF.RetornoWSAdministradora administradora = this.ProcessarRetornoDeclararOperacaoTransporte(pIDViagemAdministradora, pPef, envio, retornoApi);

                    //Toda responsabilidade de salvar um arquivo XML referente a envio e retorno é necessaria do repassador, como não é possivel nessa classe é obrigatorio fazermos no service;
                    SaveXml("DeclararOperacaoTransporte", pPef.SequenciaPEF.ToString(), administradora.ArquivoEnvio, administradora.ArquivoRetorno);

                    // Recorded as TipoProcessamento.Viagem, carrying the id and NumeroCIOT set by
                    // the reply processing.
                    Virtual.BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), TipoProcessamento.Viagem, administradora, true);

                    administradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // Code 2 and Sucesso whenever no exception occurred; NumeroCIOT is copied from
                    // the reply processing, which sets it only when the declaration reply had no
                    // Erro.
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 2;
                    retornoWSDrateVio.NumeroCIOT = administradora.NumeroCIOT;
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                // The failure path only writes console and log output; no retorno record is stored
                // here.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
            }
            return retornoWSDrateVio;
        }


        /// <summary>
        /// MONTA A ESTRUTURA DE ENVIO DA OPERACAO CadastrarAtualizarOperacaoTransporte
        /// </summary>
        /// <param name="pPef"></param>
        /// <returns></returns>
        private WS.PEF.TARGET2.OperacaoTransporteRequest GerarXmlCadastrarAtualizarOperacaoTransporte(Types.PEF.PEF pPef)
        {
            // Builds the operation payload: cargo, route, dates, values, driver, payment parcels
            // and vehicles. Several steps can throw (missing dates, unknown vehicles, category
            // parse), and any of them aborts the whole operation.
            WS.PEF.TARGET2.OperacaoTransporteRequest xml = new WS.PEF.TARGET2.OperacaoTransporteRequest();

            xml.IdOperacaoTransporte = null; //int - Id da operacao de transporte para instrucao = 2, não enviar se instrução = 1
            xml.Instrucao = 1; // 1-Novo,2-Atualizar
            xml.CodigoCentroDeCusto = null;

            // NCM comes from the documents' distinct NaturezaMercadoria values: a single distinct
            // value is sent as is, while no documents or two or more distinct values send 0001.
            // For example, natures X, X give X and X, Y give 0001.
            var NCM = pPef.Documentos.Select((doc => new { doc.NaturezaMercadoria })).Distinct();
            xml.NCM = NCM == null || !NCM.Any() || NCM.Count() > 1 ? "0001" : NCM.FirstOrDefault().NaturezaMercadoria;
            xml.ProprietarioCarga = 2; //1=Embarcador,2=Tomador

            xml.PesoCarga = pPef.PesoTotalCarga;
            // Agregado gives 3, otherwise 1; 2 is never sent from here.
            xml.TipoOperacao = pPef.Agregado ? 3 : 1; // 1=Próprio,2=Terceiro,3=Agregado
            xml.MunicipioOrigemCodigoIBGE = pPef.EnderecoOrigem.CodigoIbgeCidade;
            xml.MunicipioDestinoCodigoIBGE = pPef.EnderecoDestino.CodigoIbgeCidade;
            // The start time is the planned departure plus two hours, e.g. 08:00 becomes 10:00.
            // DtPrevisaoSaida must have a value, as must DtPrevisaoChegada below, or .Value throws
            // InvalidOperationException.
            xml.DataHoraInicio = pPef.DtPrevisaoSaida;

            xml.DataHoraInicio = xml.DataHoraInicio.Value.AddHours(2);

            xml.DataHoraTermino = pPef.DtPrevisaoChegada.Value;
            xml.CPFCNPJContratado = pPef.Contratado.Codigo; // Transportador
            xml.ValorFrete = pPef.ValorTotalFrete; //todos os valores originais
            xml.ValorCombustivel = 0;
            xml.ValorPedagio = pPef.ValorTotalPedagio;
            xml.ValorDespesas = 0; //para casar o valor total obrigatoriamente
            xml.ValorImpostoSestSenat = pPef.ValorTotalSestSenat;
            xml.ValorImpostoIRRF = pPef.ValorTotalIRRF;
            xml.ValorImpostoINSS = pPef.ValorTotalINSS;
            xml.ValorImpostoIcmsIssqn = 0;
            xml.ModoCompraValePedagio = 4; //1=Manual,2=Automático,3=Desabilitado,4=NaoInformado

            // The vehicle category is sent only when the PEF has one and a Target mapping row
            // exists with a non-empty value, which must parse as int. CategoriaVeiculoSpecified is
            // set true either way, so without a mapping the property's starting value is written.
            if (!string.IsNullOrEmpty(pPef.categoriaveiculo))
            {
                DrateVio.Virtual.Types.AdministradoraPEF_CategoriaVeiculo categoriatarget = new DrateVio.Virtual.BLL.AdministradoraPEF_CategoriaVeiculo(pelvivioConnection).Select((int)Adiministradora.Target, pPef.categoriaveiculo);
                if (categoriatarget.HasRow && !string.IsNullOrEmpty(categoriatarget.CategoriaVeiculo))
                {
                    xml.CategoriaVeiculo = int.Parse(categoriatarget.CategoriaVeiculo);
                }
            }

            // The driver name uses the trade name when present, otherwise the legal name, as in
            // the driver registration.
            xml.NomeMotorista = String.IsNullOrEmpty(pPef.Motorista.NomeFantasia) ? pPef.Motorista.RazaoSocial : pPef.Motorista.NomeFantasia;
            xml.CPFMotorista = pPef.Motorista.Codigo;
            xml.RNTRCMotorista = pPef.Motorista.NumeroRntrc;
            //Aqui vai no ItemFinanceiro o NumeroPEF
            xml.ItemFinanceiro = pPef.SequenciaPEF.ToString();
            // With no parcels ObtemParcelas returns null, Parcelas stays unset and ParcelaUnica is
            // false; with exactly one parcel ParcelaUnica is true.
            var parcelas = ObtemParcelas(pPef);
            if (parcelas != null)
            {
                xml.Parcelas = parcelas.ToArray();
                xml.ParcelaUnica = xml.Parcelas.Count() == 1; //Indica se a parcela é única na operação de tranporte, embora existam outras operações de transporte associadas ao mesmo ciot
            }
            else
            {
                xml.ParcelaUnica = false;
            }

            // Vehicles stay unset when every plate is empty; a plate that fails the checks throws.
            var veiculos = ObtemVeiculos(pPef);
            if (veiculos != null)
                xml.Veiculos = veiculos.ToArray();

            xml.IdRotaModelo = null;
            xml.DeduzirImpostos = false; //Indica se os valores dos impostos devem ser deduzidos do valor total do frete, bruto ou net
            // Bank fees are the sum of withdrawal and transfer fees, e.g. 5.00 + 3.50 sends 8.50,
            // while the fee count is fixed at 8.
            xml.TarifasBancarias = pPef.ValorTotalTarifaSaque + pPef.ValorTotalTarifaTransferencia;
            xml.QuantidadeTarifasBancarias = 8; //Quantidade de transações utilizadas no cálculo do valor das Tarifas Bancárias
            // The integration id joins Grupo, Empresa, Filial, Unidade and SequenciaPEF with
            // dashes, e.g. 1-2-3-4-567.
            xml.IdIntegrador = string.Format("{0}-{1}-{2}-{3}-{4}", pPef.Grupo, pPef.Empresa, pPef.Filial, pPef.Unidade, pPef.SequenciaPEF); //Id do registro no sistema origem, para saida de informacoes e integracoes
            xml.ValorDescontoAntecipado = 0;

            xml.CPFCNPJParticipanteDestinatario = pPef.Destinatario.Codigo; //CPF/CNPJ do participante destinatário da carga na operação de transporte.
            xml.CPFCNPJParticipanteSubcontratante = ""; //string - CPF/CNPJ do participante subcontratante na operação de transporte. O subcontratante nesse contexto é a designação da empresa que assumiu, total ou parcialmente, a responsabilidade pela execução do contrato de transporte terrestre de cargas. Nulo caso não esteja presente.
            xml.CPFCNPJParticipanteConsignatario = ""; //string - CPF/CNPJ do participante consignatário da carga na operação de transporte. Nulo caso não esteja presente.
            xml.NumeroLacreTransporteCombustivel = ""; //string - Número do lacre do transporte no abastecimento de combustível a veículos a granel.
            xml.ListaDestinatariosAdicionais = null; //Destinatários adicionais do documento de transporte vinculado à operação.
            xml.NumeroCartaoValePedagio = null; //string - Número do cartão utilizado para Vale Pedágio Eletrônico. É obrigatório se ModoCompraValePedagio = 2 ou 3.
                                                //-	ModoCompraValePedagio: 1 Manual, 2 Automático, 3 Desabilitado, 4 Não Informar
            xml.Quitacao = false; //Nulo para não informar, false para sem quitação, true para com quitação.
            xml.DadosQuitacao = null;
            xml.DocumentoValePedagio = "";//Nulo caso não esteja presente. Devem ser incluídos no documento de transporte as informações de contrato de placas TAG indicadas no listItens.
            // Most Specified flags are forced true, so those values are always written; flags
            // mirroring HasValue drop null fields such as IdOperacaoTransporte, IdRotaModelo and
            // missing IBGE codes.
            xml.CategoriaVeiculoSpecified = true;
            xml.DataHoraInicioSpecified = xml.DataHoraInicio.HasValue;
            xml.DataHoraTerminoSpecified = true;
            xml.DeduzirImpostosSpecified = xml.DeduzirImpostos.HasValue;
            xml.IdOperacaoTransporteSpecified = xml.IdOperacaoTransporte.HasValue;
            xml.IdRotaModeloSpecified = xml.IdRotaModelo.HasValue;
            xml.InstrucaoSpecified = true;
            xml.ModoCompraValePedagioSpecified = true;
            xml.MunicipioDestinoCodigoIBGESpecified = xml.MunicipioDestinoCodigoIBGE.HasValue;
            xml.MunicipioOrigemCodigoIBGESpecified = xml.MunicipioOrigemCodigoIBGE.HasValue;
            xml.ParcelaUnicaSpecified = true;
            xml.PesoCargaSpecified = xml.PesoCarga.HasValue;
            xml.ProprietarioCargaSpecified = true;
            xml.QuantidadeTarifasBancariasSpecified = true;
            xml.QuitacaoSpecified = xml.Quitacao.HasValue;
            xml.TarifasBancariasSpecified = true;
            xml.TipoOperacaoSpecified = true;
            xml.ValorCombustivelSpecified = true;
            xml.ValorDescontoAntecipadoSpecified = xml.ValorDescontoAntecipado.HasValue;
            xml.ValorDespesasSpecified = true;
            xml.ValorFreteSpecified = true;
            xml.ValorImpostoIcmsIssqnSpecified = true;
            xml.ValorImpostoINSSSpecified = true;
            xml.ValorImpostoIRRFSpecified = true;
            xml.ValorImpostoSestSenatSpecified = true;
            xml.ValorPedagioSpecified = true;
            return xml;
        }

        /// <summary>
        /// Maps each PEF parcel to a provider parcel. The list is created only when the first
        /// parcel is seen, so an empty Parcelas returns null instead of an empty list; a null
        /// Parcelas or InformacoesPagto throws.
        /// </summary>
        private List<WS.PEF.TARGET2.OperacaoTransporteParcelaRequest> ObtemParcelas(Types.PEF.PEF pPef)
        {
            List<WS.PEF.TARGET2.OperacaoTransporteParcelaRequest> retorno = null;

            foreach (Parcela item in pPef.Parcelas)
            {
                if (retorno == null)
                    retorno = new List<WS.PEF.TARGET2.OperacaoTransporteParcelaRequest>();

                WS.PEF.TARGET2.OperacaoTransporteParcelaRequest par = new WS.PEF.TARGET2.OperacaoTransporteParcelaRequest();
                // Adiantamento maps to type 1 and Saldo to 3; every other TipoCalculo maps to 2
                // with the description Intermediária.
                if (item.TipoCalculo == Types.Enums.TipoCalculo.Adiantamento)
                {
                    par.DescricaoParcela = "Adiantamento";
                    par.TipoDaParcela = 1;//Enum<TipoParcelaTransporteENUM>(1)
                }
                else if (item.TipoCalculo == Types.Enums.TipoCalculo.Saldo)
                {
                    par.DescricaoParcela = "Saldo";
                    par.TipoDaParcela = 3;//Enum<TipoParcelaTransporteENUM>(1)
                }
                else
                {
                    par.DescricaoParcela = "Intermediária";
                    par.TipoDaParcela = 2;//Enum<TipoParcelaTransporteENUM>(1)
                }
                par.Valor = item.Valor;
                // NumeroParcela is 0 for every parcel and is still marked as specified.
                par.NumeroParcela = 0;
                par.DataVencimento = item.DtVencimento;
                // Payment form is 1 for ContaBancariaAssociada and 2 for any other form.
                par.FormaPagamento = item.InformacoesPagto.FormaPagamento == FormaPagamento.ContaBancariaAssociada ? 1 : 2;//Enum<FormasPagamentoENUM>(1)
                // The card number is copied only when present; otherwise CartaoPagamento keeps its
                // starting value.
                if (item.InformacoesPagto.NumeroCartao != null)
                    par.CartaoPagamento = item.InformacoesPagto.NumeroCartao;
                par.CodigoBanco = item.InformacoesPagto.Banco.HasValue ? item.InformacoesPagto.Banco.ToString() : null;
                // Here the savings flag compares against the TipoContaDepositoFrete enum, not the
                // numeric 2 used in the carrier and driver payloads.
                par.FlagContaPoupanca = item.InformacoesPagto.TipoConta == DrateVio.Virtual.Types.PEF.Enums.TipoContaDepositoFrete.ContaPoupanca;
                par.AgenciaDeposito = item.InformacoesPagto.Agencia;
                par.ContaDeposito = item.InformacoesPagto.Conta;
                par.DigitoContaDeposito = item.InformacoesPagto.DigitoConta;
                par.ProcessarAutomaticamente = false; // Indica se a parcela deve ser processada automaticamente ou não. Nulo assume "Falso".

                par.IdOperacaoTransporteParcela = null;
                par.VariacaoContaPoupanca = null;
                par.ItemFinanceiroParcela = null;

                // The id flag mirrors its null value and ProcessarAutomaticamente is always
                // written because it is set to false; the other flags are forced true.
                par.DataVencimentoSpecified = true;
                par.FlagContaPoupancaSpecified = true;
                par.FormaPagamentoSpecified = true;
                par.IdOperacaoTransporteParcelaSpecified = par.IdOperacaoTransporteParcela.HasValue;
                par.NumeroParcelaSpecified = true;
                par.ProcessarAutomaticamenteSpecified = par.ProcessarAutomaticamente.HasValue;
                par.TipoDaParcelaSpecified = true;
                par.ValorSpecified = true;

                retorno.Add(par);
            }

            return retorno;
        }
        /// <summary>
        /// Collects the tractor plate and up to three trailer plates in that order, skipping empty
        /// ones. Each plate must resolve to a Veiculo with a Proprietario, and that owner to a
        /// Cadastro with an RNTRC. The first failing check throws with a message naming the plate,
        /// which ends the operation registration. Returns null when every plate is empty.
        /// </summary>
        private List<WS.PEF.TARGET2.OperacaoTransporteVeiculoRequest> ObtemVeiculos(Types.PEF.PEF pPef)
        {
            List<WS.PEF.TARGET2.OperacaoTransporteVeiculoRequest> retorno = null;
            List<string> placas = new List<string>();

            placas.Add(pPef.PlacaVeiculo);
            placas.Add(pPef.PlacaCarreta1);
            placas.Add(pPef.PlacaCarreta2);
            placas.Add(pPef.PlacaCarreta3);

            foreach (var item in placas)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    // Each plate costs two BLL lookups on the shared connection: the vehicle, then
                    // its owner.
                    DrateVio.Virtual.Types.Veiculo veiculo = new DrateVio.Virtual.BLL.Veiculo(pelvivioConnection).Select(item);

                    if (!veiculo.HasRow)
                    {
                        throw new Exception(string.Format("Não foi possível localizar o cadastro de um veículo com a placa {0}.", item));
                    }

                    if (string.IsNullOrEmpty(veiculo.Proprietario))
                    {
                        throw new Exception(string.Format("O veículo {0} não possui proprietário vinculado.", item));
                    }

                    DrateVio.Virtual.Types.Cadastro proprietario = new DrateVio.Virtual.BLL.Cadastro(pelvivioConnection).Select(veiculo.Proprietario);

                    if (!proprietario.HasRow)
                    {
                        throw new Exception(string.Format("Não foi possível localizar o cadastro do proprietário do veículo {0} com o código {1}.", item, veiculo.Proprietario));
                    }

                    if (string.IsNullOrEmpty(proprietario.NumeroRntrc))
                    {
                        throw new Exception(string.Format("O Proprietário do veículo {0}, não possui o número de RNTRC cadastrado.", item));
                    }

                    // Created lazily, so the list exists only once a plate has passed every check.
                    if (retorno == null)
                        retorno = new List<WS.PEF.TARGET2.OperacaoTransporteVeiculoRequest>();

                    WS.PEF.TARGET2.OperacaoTransporteVeiculoRequest veiculoRetorno = new WS.PEF.TARGET2.OperacaoTransporteVeiculoRequest();
                    veiculoRetorno.Placa = item;// a placa do veículo é essencial para associar corretamente a operação de transporte ao veículo, logo, garantindo que está com Tag válido e portanto permitindo usar o Vale Pedágio Eletrônico
                    veiculoRetorno.RNTRC = proprietario.NumeroRntrc;// O RNTRC do proprietário do veículo também passa a ser obrigatório para que se garanta da propriedade do veículo
                    retorno.Add(veiculoRetorno);
                }
            }
            return retorno;
        }

        /// <summary>
        /// MONTA A ESTRUTURA DE ENVIO DA OPERACAO DeclararOperacaoTransporte
        /// </summary>
        /// <param name="pIDViagemAdministradora"></param>
        /// <param name="pPef"></param>
        /// <returns></returns>
        private WS.PEF.TARGET2.DeclaracaoOperacaoTransporteRequest GerarXmlDeclararOperacaoTransporte(string pIDViagemAdministradora, Types.PEF.PEF pPef)
        {
            // Only the operation id is sent, converted from the stored string with the same rules
            // as the cancel request: null gives 0 and non-numeric text throws.
            WS.PEF.TARGET2.DeclaracaoOperacaoTransporteRequest xml = new WS.PEF.TARGET2.DeclaracaoOperacaoTransporteRequest() { IdOperacaoTransporte = System.Convert.ToInt32(pIDViagemAdministradora) };
            xml.IdOperacaoTransporteSpecified = true;

            return xml;
        }

        /// <summary>
        /// TRATANDO A RESPOSTA QUE VEM DA OPERACAO CadastrarAtualizarOperacaoTransporte
        /// </summary>
        /// <param name="pRetorno"></param>
        /// <returns></returns>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoCadastrarAtualizarOperacaoTransporte(Types.PEF.PEF pPef, WS.PEF.TARGET2.OperacaoTransporteRequest pEnvio, WS.PEF.TARGET2.OperacaoTransporteResponse pRetorno)
        {
            // Maps the operation reply and also records it. Success needs no Erro and a non-zero
            // IdOperacaoTransporte; it then stores the operation id as text and the CIOT in both
            // CIOT fields. Unlike the registration replies, the error code comes from
            // CodigoErroEspecifico.
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Adiministradora.Target);

            Types.PEF.MensagemRetorno mensag = new Types.PEF.MensagemRetorno();
            if (pRetorno != null)
            {// Se a requisição funcionar
                if (pRetorno.Erro == null && pRetorno.IdOperacaoTransporte != 0)
                {// Erro não ocorreu
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensag.Descricao = "Sucesso!";
                    retorno.IdViagemAdministradora = pRetorno.IdOperacaoTransporte.ToString();
                    retorno.NumeroCIOT = pRetorno.CIOT;
                    retorno.NumeroCIOTAdministradoraPef = pRetorno.CIOT;

                    // Runs only on success, before the result is recorded.
                    AtualizarParcelas(pPef, pRetorno);
                }
                else
                {// Se houve erro
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensag.Descricao = pRetorno.Erro.MensagemErro;
                    mensag.CodigoErroAdministradora = pRetorno.Erro.CodigoErroEspecifico;
                    // Best-effort retorno record for the error under TipoProcessamento.Viagem; any
                    // exception from the write is swallowed.
                    try
                    {
                        DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, TipoProcessamento.Viagem, string.Format("ProcessarCadastrarAtualizarOperacaoTransporte: {0}", retorno.MensagemCompleta));
                    }
                    catch { }
                }
            }
            else
            {// Retorno da requisição veio nulo
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensag.Descricao = "Não foi possível obter o retorno da administradora.";
            }

            retorno.Mensagens.Add(mensag);
            // The result is recorded here before this method assigns ArquivoEnvio and
            // ArquivoRetorno, so ProcessarRetornoAdministradora sees the message and ids but not
            // the serialized documents. An exception from it propagates to
            // CadastrarAtualizarOperacaoTransporte's catch.
            BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF), TipoProcessamento.Viagem, retorno, true);

            string[] infLog = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, infLog);

            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// Runs over the parcels returned with the operation when there are any; any exception is
        /// written to the log and swallowed, so it cannot change the registration result.
        /// </summary>
        private void AtualizarParcelas(Types.PEF.PEF pPef, WS.PEF.TARGET2.OperacaoTransporteResponse pRetorno)
        {

            try
            {
                if (pRetorno.Parcelas != null)
                {
                    foreach (WS.PEF.TARGET2.OperacaoTransporteParcelasResponse item in pRetorno.Parcelas)
                    {
                        using (DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Parcela objBll = new BLL.PagamentoEletronicoFrete_Parcela(this.pelvivioConnection))
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
            }
        }


        /// <summary>
        /// TRATANDO A RESPOSTA QUE VEM DA OPERACAO DeclararOperacaoTransporte
        /// </summary>
        /// <param name="pRetorno"></param>
        /// <returns></returns>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoDeclararOperacaoTransporte(string pIDViagemAdministradora, Types.PEF.PEF pPef, WS.PEF.TARGET2.DeclaracaoOperacaoTransporteRequest pEnvio, WS.PEF.TARGET2.DeclaracaoOperacaoTransporteResponse pRetorno)
        {
            // Success needs only a non-null reply without Erro; then the id passed in is kept and
            // the CIOT from the reply fills both CIOT fields. Errors use CodigoErroEspecifico, as
            // in the operation reply.
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Adiministradora.Target);

            Types.PEF.MensagemRetorno mensag = new Types.PEF.MensagemRetorno();
            if (pRetorno != null)
            {// Se a requisição funcionar
                if (pRetorno.Erro == null)
                {// Erro não ocorreu
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensag.Descricao = "Sucesso!";
                    retorno.IdViagemAdministradora = pIDViagemAdministradora;
                    retorno.NumeroCIOT = pRetorno.NumeroCIOT;
                    retorno.NumeroCIOTAdministradoraPef = pRetorno.NumeroCIOT;
                }
                else
                {// Se houve erro
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensag.Descricao = pRetorno.Erro.MensagemErro;
                    mensag.CodigoErroAdministradora = pRetorno.Erro.CodigoErroEspecifico;
                }
            }
            else
            {// Retorno da requisição veio nulo
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensag.Descricao = "Não foi possível obter o retorno da administradora.";
            }

            retorno.Mensagens.Add(mensag);

            string[] infLog = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, infLog);

            retorno.TagRetorno = null;

            return retorno;
        }

        /// <summary>
        /// 4 - EncerrarOperacaoTransporte
        /// </summary>
        /// <param name="pPef"></param>
        public Types.PEF.RetornoWSDrateVio EncerrarOperacaoTransporte(Types.PEF.PEF pPef)
        {
            // Closes the provider operation named by pPef.IDViagemAdministradora, using the PEF as
            // passed without reloading it.
            Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                // Convertendo o PEF para o objeto que sera utilizado como envio;
                WS.PEF.TARGET2.EncerramentoOperacaoTransporteRequest envio = this.GerarXmlEncerrarOperacaoTransporte(pPef);

                // Invocando o servico do WebService e obtendo os retornos;
                using (WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService webservice = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
                {
                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Adiministradora.Target, this.Configuracao.AmbienteEmissao, Operacao.Lote);
                    this.Configuracao.UrlWebService = webservice.Url;
                    webservice.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    WS.PEF.TARGET2.AutenticacaoRequest login = new WS.PEF.TARGET2.AutenticacaoRequest();
                    login.Usuario = this.Configuracao.Login.Usuario;
                    login.Senha = this.Configuracao.Login.Senha;

                    WS.PEF.TARGET2.EncerramentoOperacaoTransporteResponse retornoApi = webservice.EncerrarOperacaoTransporte(login, envio);

                    //Convertendo o que bateu no retorno de estruturas como RetornoWS, MensagemRetorno e outras 
                    Types.PEF.RetornoWSAdministradora administradora = this.ProcessarRetornoEncerrarOperacaoTransporte(envio, retornoApi);

                    //Toda responsabilidade de salvar um arquivo XML referente a envio e retorno é necessaria do repassador, como não é possivel nessa classe é obrigatorio fazermos no service;
                    SaveXml("EncerrarOperacaoTransporte", pPef.SequenciaPEF.ToString(), administradora.ArquivoEnvio, administradora.ArquivoRetorno);
                    // Recorded as TipoProcessamento.FinalizarFrete; if this throws, the result
                    // becomes Problema although the provider already answered.
                    DrateVio.Virtual.BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), TipoProcessamento.FinalizarFrete, administradora, true);

                    administradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // Sucesso and code 3 are set whenever no exception occurred, including when
                    // the reply carried an error.
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 3; // Conforme combinado
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// MONTA A ESTRUTURA DE ENVIO DA OPERACAO EncerrarOperacaoTransporte
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private WS.PEF.TARGET2.EncerramentoOperacaoTransporteRequest GerarXmlEncerrarOperacaoTransporte(Types.PEF.PEF pef)
        {
            // Only the operation code is sent, converted from the stored string (null gives 0,
            // non-numeric text throws); trips, damage notes and rectification are explicitly null.
            return new WS.PEF.TARGET2.EncerramentoOperacaoTransporteRequest()
            {
                CodigoOperacao = System.Convert.ToInt32(pef.IDViagemAdministradora),
                CodigoOperacaoSpecified = true,
                Viagens = null,
                ObservacaoAvariaContratante = null,
                Retificacao = null
            };
        }

        /// <summary>
        /// TRATANDO A RESPOSTA QUE VEM DA OPERACAO EncerrarOperacaoTransporte
        /// </summary>
        /// <param name="pRetorno"></param>
        /// <returns></returns>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoEncerrarOperacaoTransporte(WS.PEF.TARGET2.EncerramentoOperacaoTransporteRequest pEnvio, WS.PEF.TARGET2.EncerramentoOperacaoTransporteResponse pRetorno)
        {
            // Success needs no Erro and a non-zero IdEncerramentoOperacaoTransporte, and then the
            // closing protocol is copied. Any other reply is mapped to an Erro message built from
            // its Erro fields.
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Adiministradora.Target);

            Types.PEF.MensagemRetorno mensag = new Types.PEF.MensagemRetorno();
            if (pRetorno.Erro == null && pRetorno.IdEncerramentoOperacaoTransporte != 0)
            {// Erro não ocorreu
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                mensag.Descricao = "Sucesso!";
                retorno.NumeroProtocoloEncerramento = pRetorno.ProtocoloEncerramento;
            }
            else
            {// Se houve erro
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensag.Descricao = pRetorno.Erro.MensagemErro;
                mensag.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
            }
            retorno.Mensagens.Add(mensag);
            string[] infLog = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, infLog);

            retorno.TagRetorno = null;

            return retorno;
        }


        /// <summary>
        /// 7 - PagarParcelaIndividual
        /// </summary>
        /// <param name="pSequencia"></param>
        /// <param name="pPef"></param>
        public Types.PEF.RetornoWSDrateVio PagarParcelaIndividual(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, Types.PEF.PEF pPef)
        {
            // Sends a single parcel payment. The result keys come from pPef, while the file record
            // below uses pGrupo and pEmpresa with the PEF's sequence.
            Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                // Convertendo o PEF para o objeto que sera utilizado como envio;
                WS.PEF.TARGET2.PagamentoParcelaRequest envio = this.GerarXmlPagarParcelaIndividual(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pPef);

                // Invocando o servico do WebService e obtendo os retornos;
                using (WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService webservice = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
                {
                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.Target, this.Configuracao.AmbienteEmissao, Operacao.Lote);
                    this.Configuracao.UrlWebService = webservice.Url;
                    webservice.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    WS.PEF.TARGET2.AutenticacaoRequest login = new WS.PEF.TARGET2.AutenticacaoRequest();
                    login.Usuario = this.Configuracao.Login.Usuario;
                    login.Senha = this.Configuracao.Login.Senha;


                    WS.PEF.TARGET2.PagamentoParcelaIndividualResponse retornoApi = webservice.PagarParcelaIndividual(login, envio);

                    //Convertendo o que bateu no retorno de estruturas como RetornoWS, MensagemRetorno e outras 
                    Types.PEF.RetornoWSAdministradora administradora = this.ProcessarRetornoPagarParcelaIndividual(envio, retornoApi);

                    //Toda responsabilidade de salvar um arquivo XML referente a envio e retorno é necessaria do repassador, como não é possivel nessa classe é obrigatorio fazermos no service;
                    SaveXml("PagarParcelaIndividual", pPef.SequenciaPEF.ToString(), administradora.ArquivoEnvio, administradora.ArquivoRetorno);

                    // This database write has no try of its own, so a failure here turns the
                    // result into Problema after the provider call and the file save have already
                    // happened.
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pGrupo, pEmpresa, retornoWSDrateVio.SequenciaPEF, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.NVCC, TipoProcessamento.QuitarParcelaIndividual, null, administradora.ArquivoEnvio, administradora.ArquivoRetorno, true);

                    administradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Sucesso).FirstOrDefault();
                    administradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // Sucesso and code 3 are set whenever no exception occurred; the provider's
                    // own verdict is only in MensagemCompleta.
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 3; // <- Conforme Combinado!
                }
            }
            catch (Exception ex)
            {
                // Failure path: Problema, code 1, the exception text, console and log output; no
                // retorno record is written.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Problema;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Alerta);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Alerta);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// MONTA A ESTRUTURA DE ENVIO DA OPERACAO PagarParcelaIndividual
        /// </summary>
        /// <param name="pPef"></param>
        /// <returns></returns>
        private WS.PEF.TARGET2.PagamentoParcelaRequest GerarXmlPagarParcelaIndividual(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, Types.PEF.PEF pPef)
        {
            return new WS.PEF.TARGET2.PagamentoParcelaRequest();
        }

        /// <summary>
        /// TRATANDO A RESPOSTA QUE VEM DA OPERACAO PagarParcelaIndividual
        /// </summary>
        /// <param name="pRetorno"></param>
        /// <returns></returns>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoPagarParcelaIndividual(WS.PEF.TARGET2.PagamentoParcelaRequest pEnvio, WS.PEF.TARGET2.PagamentoParcelaIndividualResponse pRetorno)
        {
            // Same mapping as the registration replies: success for a non-null reply without Erro,
            // then serialized copies with the certificate and URL lines.
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Adiministradora.Target);

            Types.PEF.MensagemRetorno mensag = new Types.PEF.MensagemRetorno();
            if (pRetorno != null)
            {// Se a requisição funcionar
                if (pRetorno.Erro == null)
                {// Erro não ocorreu
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                    mensag.Descricao = "Sucesso!";
                }
                else
                {// Se houve erro
                    mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                    mensag.Descricao = pRetorno.Erro.MensagemErro;
                    mensag.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
                }
            }
            else
            {// Retorno da requisição veio nulo
                mensag.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensag.Descricao = "Ocorreu um erro ao obter o retorno da administradora.";
            }
            retorno.Mensagens.Add(mensag);

            string[] infLog = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, infLog);

            retorno.TagRetorno = null;

            return retorno;
        }

    }
}
