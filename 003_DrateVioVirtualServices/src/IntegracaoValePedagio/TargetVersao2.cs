/*
 * Runs toll-voucher (vale-pedágio) operations against an external SOAP service: registering
 * drivers, carriers and routes, quoting route costs, buying, cancelling and confirming TAG
 * purchases. Each public operation builds a request object in a Gerar* method, calls the generated
 * BasicHttpBinding_FreteTMSService client with the configured URL and login, and turns the
 * response into a RetornoWSAdministradora in a matching ProcessarRetorno* method. It then records
 * that result through ValePedagio_Arquivo.Gravar and SaveXml and maps it into the
 * RetornoValePedagio handed back to the caller. The connection, configuration and identity fields
 * set by the constructor are shared by all of these calls. Route registration has to come first,
 * because the external route id it yields becomes IdRotaModelo in the cost and purchase requests.
 * Cancellation and TAG confirmation read back the purchase id as IdViagemAdministradora from the
 * selected record.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.TARGET2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// Ties one configuration and one database connection to a set of web-service operations. Each
    /// operation that calls the service wraps its body in a try/catch, so exceptions raised while
    /// building, sending or recording are reported as SituacaoEnvio.Falha carrying the exception
    /// message.
    /// </summary>
    public class TargetVersao2 : BaseObject
    {
        /// <summary>
        /// Serves every BLL lookup and write in this class and receives the error lines written in
        /// the catch blocks.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Supplies UrlWebService and the Login pair sent with every call. It also supplies
        /// SerialCertificadoDigital, which is only handed to Serializacao.Serialize alongside the
        /// request and response for some operations and is never set on a request object.
        /// </summary>
        private ConfiguracaoIntegracao Configuracao;
        /// <summary>
        /// Grupo and Empresa, together with a trajeto, key the lookup of the stored external route
        /// link in ProcessarRetornoCadastrarRoteiro. ObterCustoRota and ComprarPedagioAvulso also
        /// pass them to CadastrarRoteiroDetalhado; the pGrupo and pEmpresa parameters of those
        /// methods do not replace them.
        /// </summary>
        private int Grupo;
        private int Empresa;
        private int Filial;
        private int Unidade;
        private int DiferenciadorSequencia;
        /// <summary>
        /// This field, converted to text, is the key given to Gravar in ObterCustoRota,
        /// CancelarCompraValePedagio and ConfirmarPedagioTAG, even though those methods also
        /// receive a pSequencia parameter.
        /// </summary>
        private int Sequencia;

        /// <summary>
        /// Registers the driver, or updates them if already known, with the provider. The owning
        /// vehicle's CNPJ/CPF is sent as the carrier. Service and processing exceptions never
        /// propagate: they come back as Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha with CodigoSituacaoDrateVio 1 and the
        /// exception message.
        /// </summary>
        public RetornoValePedagio CadastrarAtualizarMotorista(string pCnpjCpfCodigo, ValePedagioSelectRetorno pValePedagioSelect)
        {
            // The identity fields are copied from the selected record up front, so both the
            // success path and the catch path return a result tied to the same vale-pedágio.
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pValePedagioSelect.Grupo.Value, Empresa = pValePedagioSelect.Empresa.Value, Filial = pValePedagioSelect.Filial.Value, Unidade = pValePedagioSelect.Unidade.Value, DiferenciadorSequencia = pValePedagioSelect.DiferenciadorSequencia.Value, Sequencia = pValePedagioSelect.Sequencia.Value };
            try
            {
                // The request is built from the driver's own registration row, while the carrier
                // document comes from the vehicle owner recorded on the vale-pedágio.
                var xmlEnvio = GerarXmlCadastrarAtualizarMotorista(pCnpjCpfCodigo, pValePedagioSelect.CnpjCpfCodigoProprietarioVeiculo);

                MotoristaResponse retornoWS = null;
                // A new client is created for each call, and the using block disposes it as soon
                // as the single call returns, before the response is processed.
                using (var wsi = new BasicHttpBinding_FreteTMSService())
                {
                    wsi.Url = this.Configuracao.UrlWebService;
                    // ServicePointManager.SecurityProtocol is a process-wide static setting.
                    // Assigning it here forces TLS 1.2 for every later connection in the process,
                    // not only this client, and it must be set before the call opens its
                    // connection.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // Every operation authenticates with the same user and password from the
                    // configuration, passed as a separate argument next to the request object.
                    AutenticacaoRequest usuarioSoftware = new AutenticacaoRequest();

                    usuarioSoftware.Usuario = this.Configuracao.Login.Usuario;
                    usuarioSoftware.Senha = this.Configuracao.Login.Senha;

                    retornoWS = wsi.CadastrarAtualizarMotorista(usuarioSoftware, xmlEnvio);
                }

                // Processing never throws on a provider error. It produces exactly one message
                // plus serialized copies of the request and response, so the Gravar and SaveXml
                // steps below run for failed responses too.
                var retornoWSAdministradora = ProcessarRetornoCadastrarAtualizarMotorista(xmlEnvio, retornoWS);

                // The status argument is 0 when Mensagens is null or holds no Erro-type message,
                // and 99 otherwise. For example, a response whose Erro is set yields one Erro
                // message and therefore 99. The driver document is recorded as the key for this
                // processing type.
                BLL.ValePedagio_Arquivo.Gravar(conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value,
                    retornoWSAdministradora.AdministradoraPEF, DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento.CadastrarAtualizarMotorista, pCnpjCpfCodigo, (retornoWSAdministradora.Mensagens == null || retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99),
                    retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);

                // The casts rely on Serializacao.Serialize having produced XmlDocument instances.
                // The sequence number is the name complement for the saved pair under this
                // context.
                SaveXml("CadastrarAtualizarMotorista", pValePedagioSelect.Sequencia.Value.ToString(), (XmlDocument)retornoWSAdministradora.ArquivoEnvio, (XmlDocument)retornoWSAdministradora.ArquivoRetorno);

                // The processing method adds exactly one message, so FirstOrDefault returns that
                // message and is not null. Its type is Informacao only when the response arrived
                // without Erro.
                if (retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                }

                // Concatenates every message description. With the single message this is either
                // "Sucesso!", the provider's error text or the generic no-response text.
                retornoWSAdministradora.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
            }
            catch (Exception e)
            {
                // CodigoSituacaoDrateVio is set to 1 only on this exception path. A
                // provider-reported error reaches the caller as Falha with this code left as the
                // constructor set it.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                // The message and the stack trace go to the connection's log as two separate error
                // lines, after the same text was written to the console.
                conexao.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the driver registration from the Cadastro row of pCnpjCpfCodigoMotorista.
        /// Optional lookups (issuing body, municipality) that find no row leave their fields null
        /// instead of failing the request.
        /// </summary>
        private MotoristaRequest GerarXmlCadastrarAtualizarMotorista(string pCnpjCpfCodigoMotorista, string pCnpjCpfCodigoProprietario)
        {
            var xml = new MotoristaRequest();

            xml.Instrucao = 2;//Inclusão ou atualização caso o motorista já esteja cadastrado.

            // The carrier is the document passed in by the caller, here the vehicle owner, and is
            // not read from the driver's record.
            xml.CPFCNPJTransportador = pCnpjCpfCodigoProprietario;

            DrateVio.Virtual.BLL.Cadastro cadastroDAL = new DrateVio.Virtual.BLL.Cadastro(conexao);
            // The rest of the method copies fields from this row. Sexo becomes "M" only for code 1
            // and "F" for any other value. EstadoCivil is the string from ObtemEstadoCivilTarget.
            // Both phones are digit-only strings from ObtemFoneCadastro and ObtemCelularCadastro,
            // or null.
            var cadastro = cadastroDAL.Select(pCnpjCpfCodigoMotorista);

            //CPF
            xml.CPF = cadastro.Codigo;
            //Nome e Sobrenome
            xml.Nome = string.IsNullOrEmpty(cadastro.NomeFantasia) ? cadastro.RazaoSocial : cadastro.NomeFantasia;
            // Sobrenome is the last space-separated word of the same display name used for Nome;
            // for example "A B C" gives "C", and a one-word name gives the whole name. A null name
            // makes Split throw, which the caller's catch turns into Falha.
            xml.Sobrenome = (string.IsNullOrEmpty(cadastro.NomeFantasia) ? cadastro.RazaoSocial : cadastro.NomeFantasia).Split(' ').Last();
            //NumeroRg
            xml.NumeroRG = cadastro.Identidade;
            //OrgaoEmissorRg
            xml.OrgaoEmissorRg = null;
            // The issuing-body description is sent only when the registration points to one and
            // that row exists; otherwise the null assigned just above stays.
            if (cadastro.IdOrgaoExpedidorIdentidade.HasValue)
            {
                var orgaoExpedidorDAL = new BLL.OrgaoExpedidorIdentidade(conexao);
                var orgaoExpedidor = orgaoExpedidorDAL.Select(cadastro.IdOrgaoExpedidorIdentidade.Value);
                if (orgaoExpedidor.HasRow)
                {
                    xml.OrgaoEmissorRg = orgaoExpedidor.Descricao;
                }
            }
            //DataNascimento
            xml.DataNascimento = cadastro.DtNascimento;
            //Sexo
            xml.Sexo = cadastro.Sexo == 1 ? "M" : "F";
            //EstadoCivil
            xml.EstadoCivil = ObtemEstadoCivilTarget(cadastro.EstadoCivil);
            //NomePai
            xml.NomePai = cadastro.NomePai;
            //NomeMae
            xml.NomeMae = cadastro.NomeMae;
            //Email
            xml.Email = cadastro.Email;
            //Telefone
            xml.Telefone = ObtemFoneCadastro(cadastro);
            //TelefoneCelular
            xml.TelefoneCelular = ObtemCelularCadastro(cadastro);
            //Nacionalidade
            xml.Nacionalidade = cadastro.PaisNaturalidade;
            //Endereco
            xml.Endereco = cadastro.Endereco;
            //NumeroEndereco
            xml.NumeroEndereco = cadastro.Numero.HasValue ? cadastro.Numero.GetValueOrDefault().ToString() : null;
            //EnderecoComplemento
            xml.EnderecoComplemento = cadastro.Complemento;
            //Bairro
            xml.Bairro = cadastro.Bairro;
            //CEP
            if (cadastro.Cep.HasValue)
            {
                // Zeros are prepended before Right(8) because the postal code is stored as a
                // number, whose text drops any leading zeros. When Cep is null, CEP is not
                // assigned at all.
                xml.CEP = ("00000000" + cadastro.Cep.ToString()).Right(8);
            }

            //CodigoIBGEMunicipio
            var cidadeDAL = new DrateVio.Virtual.BLL.Cidade_Parametro(conexao);
            // The municipality row is found by country, state and city to obtain its IBGE code. No
            // row leaves CodigoIBGEMunicipio null, and its Specified flag further down then turns
            // false.
            var cidade = cidadeDAL.Select(cadastro.Pais, cadastro.Uf, cadastro.Cidade);
            if (cidade.HasRow)
            {
                xml.CodigoIBGEMunicipio = cidade.CodigoIBGE;
            }

            //CodigoBanco
            xml.CodigoBanco = cadastro.BancoDeposito.HasValue ? cadastro.BancoDeposito.ToString() : null;

            //CodigoAgencia
            xml.CodigoAgencia = cadastro.AgenciaDeposito;
            //ContaCorrente
            xml.ContaCorrente = cadastro.ContaDeposito;
            //DigitoContaCorrente
            xml.DigitoContaCorrente = "0";
            //FlagContaPoupanca
            xml.FlagContaPoupanca = cadastro.TipoContaBancaria == 2;
            //VariacaoContaPoupanca
            xml.VariacaoContaPoupanca = null;

            // In the bank data above, the account digit is always the fixed "0" and
            // FlagContaPoupanca is true only when TipoContaBancaria is 2. Ativo is set to true
            // unconditionally.
            xml.Ativo = true;
            // XmlSerializer omits a value-type member whose companion XxxSpecified flag is false.
            // Each flag here therefore mirrors HasValue, so unknown values are left out of the
            // request rather than sent as defaults.
            xml.AtivoSpecified = xml.Ativo.HasValue;

            xml.CodigoIBGEMunicipioSpecified = xml.CodigoIBGEMunicipio.HasValue;
            xml.DataNascimentoSpecified = xml.DataNascimento.HasValue;
            xml.FlagContaPoupancaSpecified = xml.FlagContaPoupanca.HasValue;
            xml.IdMotoristaSpecified = xml.IdMotorista.HasValue;
            // Instrucao was assigned a value above, so its flag is simply forced true.
            xml.InstrucaoSpecified = true;

            return xml;
        }

        /// <summary>
        /// Maps a driver response to one message. No response gives a generic Erro message. A
        /// response with Erro gives an Erro message carrying the provider's text and code.
        /// Otherwise the message is Informacao "Sucesso!". Nothing in this method throws on a
        /// provider failure.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCadastrarAtualizarMotorista(MotoristaRequest pEnvio, MotoristaResponse pRetorno)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.Target);
            var retornoWSAdministradoraMensagem = new MensagemRetorno();

            if (pRetorno != null)
            {
                if (pRetorno.Erro == null)
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Informacao;
                    retornoWSAdministradoraMensagem.Descricao = "Sucesso!";
                }
                else
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                    retornoWSAdministradoraMensagem.Descricao = pRetorno.Erro.MensagemErro;
                    retornoWSAdministradoraMensagem.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
                }
            }
            else
            {
                retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                retornoWSAdministradoraMensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retornoWSAdministradora.Mensagens.Add(retornoWSAdministradoraMensagem);

            // The certificate serial and the URL are passed as extra parameters to both
            // serializations. The driver, carrier, route and cost operations pass this pair;
            // cancel, purchase and TAG confirmation pass only the URL.
            string[] getParametros = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = (Object)Serializacao.Serialize(pEnvio, getParametros);
            retornoWSAdministradora.ArquivoRetorno = (Object)Serializacao.Serialize(pRetorno, getParametros);
            // No tag payload applies to these responses, so TagRetorno is cleared.
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Registers the carrier with the same steps as driver registration. Only the request
        /// builder, the client method, the processing type and the SaveXml context
        /// "ManterTransportador" differ.
        /// </summary>
        public RetornoValePedagio CadastrarAtualizarTransportador(string pCnpjCpfCodigo, ValePedagioSelectRetorno pValePedagioSelect)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pValePedagioSelect.Grupo.Value, Empresa = pValePedagioSelect.Empresa.Value, Filial = pValePedagioSelect.Filial.Value, Unidade = pValePedagioSelect.Unidade.Value, DiferenciadorSequencia = pValePedagioSelect.DiferenciadorSequencia.Value, Sequencia = pValePedagioSelect.Sequencia.Value };
            try
            {
                var xmlEnvio = GerarXmlCadastrarAtualizarTransportador(pCnpjCpfCodigo);

                TransportadorResponse retornoWS = null;
                using (var wsi = new BasicHttpBinding_FreteTMSService())
                {
                    wsi.Url = this.Configuracao.UrlWebService;
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    AutenticacaoRequest usuarioSoftware = new AutenticacaoRequest();

                    usuarioSoftware.Usuario = this.Configuracao.Login.Usuario;
                    usuarioSoftware.Senha = this.Configuracao.Login.Senha;

                    retornoWS = wsi.CadastrarAtualizarTransportador(usuarioSoftware, xmlEnvio);
                }

                var retornoWSAdministradora = ProcessarRetornoCadastrarAtualizarTransportador(xmlEnvio, retornoWS);

                BLL.ValePedagio_Arquivo.Gravar(conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value,
                    retornoWSAdministradora.AdministradoraPEF, DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento.CadastrarAtualizarTransportador, pCnpjCpfCodigo, (retornoWSAdministradora.Mensagens == null || retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99),
                    retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);

                // The context passed here is "ManterTransportador" rather than the method name;
                // SaveXml passes it on as PartnerServiceName.
                SaveXml("ManterTransportador", pValePedagioSelect.Sequencia.Value.ToString(), (XmlDocument)retornoWSAdministradora.ArquivoEnvio, (XmlDocument)retornoWSAdministradora.ArquivoRetorno);

                if (retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                }

                retornoWSAdministradora.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the carrier registration. It branches on document length: more than 11 characters
        /// is treated as a CNPJ and gets a contact person, while anything shorter or equal is
        /// treated as a CPF and gets personal and driving-licence data. The address, contact and
        /// bank sections are common to both branches.
        /// </summary>
        private TransportadorRequest GerarXmlCadastrarAtualizarTransportador(string pCnpjCpfCodigo)
        {
            var xml = new TransportadorRequest();

            xml.Instrucao = 1;

            #region Dados Pessoais

            DrateVio.Virtual.BLL.Cadastro cadastroDAL = new DrateVio.Virtual.BLL.Cadastro(conexao);
            var cadastro = cadastroDAL.Select(pCnpjCpfCodigo);

            if (!string.IsNullOrEmpty(cadastro.NumeroRntrc))
            {
                // Only when NumeroRntrc is non-empty, nine zeros are prepended before Right(9) so
                // short registration numbers keep a fixed width.
                xml.RNTRC = ("000000000" + cadastro.NumeroRntrc).Right(9);
            }
            
            xml.CPFCNPJ = cadastro.Codigo;
            // Nome falls back to RazaoSocial when NomeFantasia is empty. RazaoSocial and
            // NomeFantasia are also sent separately, exactly as stored.
            xml.Nome = string.IsNullOrEmpty(cadastro.NomeFantasia) ? cadastro.RazaoSocial : cadastro.NomeFantasia;
            xml.RazaoSocial = cadastro.RazaoSocial;
            xml.NomeFantasia = cadastro.NomeFantasia;
            xml.InscricaoEstadual = cadastro.InscricaoEstadual;
            xml.InscricaoMunicipal = cadastro.InscricaoMunicipal;

            // The document string is sent as stored, so any punctuation in it counts toward this
            // length.
            if (xml.CPFCNPJ.Length > 11) //Cnpj
            {
                var cadastroCartaoDAL = new DrateVio.Virtual.BLL.Cadastro_Cartao(conexao);
                // Picks the contact's card from this document's cards. It keeps only cards linked
                // as vale-pedágio, with a responsible CPF, for this provider, with usage Pedagio
                // or PedagioRota, and active. OrderBy(Padrao) sorts ascending before
                // FirstOrDefault, so among matches the lowest Padrao value wins; null means none
                // matched.
                var cartao = cadastroCartaoDAL.Select(cadastro.Codigo).Where(x => x.VinculoAdministradoraPEF == (int)FinalidadesCartao.ValePedagio &&
                                                                                                      !string.IsNullOrEmpty(x.CpfCodigoResponsavel) &&
                                                                                                      x.Administradora == (int)Adiministradora.Target &&
                                                                                                      (x.Utilizacao == (int)UtilizacaoCartaoPedagio.Pedagio || x.Utilizacao == (int)UtilizacaoCartaoPedagio.PedagioRota) &&
                                                                                                      x.AtivoInativo == ((int)EnumSimNao.Sim)).OrderBy(x => x.Padrao).FirstOrDefault();

                Types.Cadastro motoristaFavorecido = null;

                // The contact source has a fixed priority: the card's responsible CPF comes first.
                // The favored document is used only when no card matched, and only if it is
                // exactly 11 characters long.
                if (cartao != null)
                {
                    motoristaFavorecido = cadastroDAL.Select(cartao.CpfCodigoResponsavel);
                }
                else if (!string.IsNullOrEmpty(cadastro.CnpjCpfCodigoFavorecido) && cadastro.CnpjCpfCodigoFavorecido.Length == 11)
                {
                    motoristaFavorecido = cadastroDAL.Select(cadastro.CnpjCpfCodigoFavorecido);
                }

                // HasRow guards against a lookup that found no record. Without a contact, every
                // Contato field stays unset and the nullable ones have their Specified flags
                // false.
                if (motoristaFavorecido != null && motoristaFavorecido.HasRow)
                {
                    xml.CPFCNPJContato = motoristaFavorecido.Codigo;
                    xml.NomeContato = motoristaFavorecido.RazaoSocial;
                    // The contact's position is always the fixed text "Contato".
                    xml.CargoContato = "Contato";

                    string telefoneFixoContato = ObtemFoneCadastro(motoristaFavorecido);
                    if (!string.IsNullOrEmpty(telefoneFixoContato))
                    {
                        // The phone string holds digits only, so Convert.ToInt64 parses it; for
                        // example "1133334444" becomes 1133334444. Leading zeros in the string do
                        // not survive the conversion to a number.
                        xml.TelefoneFixoContato = Convert.ToInt64(telefoneFixoContato);
                    }

                    string telefoneCelularContato = ObtemCelularCadastro(motoristaFavorecido);
                    if (!string.IsNullOrEmpty(telefoneCelularContato))
                    {
                        // Same conversion as the fixed line; a null or empty mobile leaves
                        // TelefoneCelularContato null and omitted.
                        xml.TelefoneCelularContato = Convert.ToInt64(telefoneCelularContato);
                    }

                    xml.EmailContato = motoristaFavorecido.Email;
                    xml.RGContato = motoristaFavorecido.Identidade;
                    xml.DataNascimentoContato = motoristaFavorecido.DtNascimento;
                    xml.OrgaoEmissorRgContato = null;
                    if (motoristaFavorecido.IdOrgaoExpedidorIdentidade.HasValue)
                    {
                        var orgaoExpedidorDAL = new BLL.OrgaoExpedidorIdentidade(conexao);
                        var orgaoExpedidor = orgaoExpedidorDAL.Select(motoristaFavorecido.IdOrgaoExpedidorIdentidade.Value);
                        if (orgaoExpedidor.HasRow)
                        {
                            // Same issuing-body lookup as for the driver, applied to the contact's
                            // registration.
                            xml.OrgaoEmissorRgContato = orgaoExpedidor.Descricao;
                        }
                    }
                }
            }
            else
            {
                // In the CPF branch the surname is the last word of the Nome chosen above, for
                // example "A B C" gives "C".
                xml.Sobrenome = xml.Nome.Split(' ').Last();
                xml.DataNascimento = cadastro.DtNascimento;
                xml.RG = cadastro.Identidade;
                // Code 1 maps to "M", and every other value, including unset codes, maps to "F".
                xml.Sexo = cadastro.Sexo == 1 ? "M" : "F";
                xml.Naturalidade = cadastro.CidadeNaturalidade;
                xml.Nacionalidade = cadastro.PaisNaturalidade;

                xml.OrgaoEmissorRg = null;
                if (cadastro.IdOrgaoExpedidorIdentidade.HasValue)
                {
                    var orgaoExpedidorDAL = new BLL.OrgaoExpedidorIdentidade(conexao);
                    var orgaoExpedidor = orgaoExpedidorDAL.Select(cadastro.IdOrgaoExpedidorIdentidade.Value);
                    if (orgaoExpedidor.HasRow)
                    {
                        xml.OrgaoEmissorRg = orgaoExpedidor.Descricao;
                    }
                }

                string estadoCivilObtido = ObtemEstadoCivilTarget(cadastro.EstadoCivil);
                if (!string.IsNullOrEmpty(estadoCivilObtido))
                {
                    // ObtemEstadoCivilTarget returns a non-empty string in every case, so this
                    // branch always sets EstadoCivil, using 0 for unmapped codes. For example,
                    // internal code 5 gives "1", which becomes 1.
                    xml.EstadoCivil = Convert.ToInt32(estadoCivilObtido);
                }

                //Obtendo informações de CNH
                var cadastroContinuaDAL = new DrateVio.Virtual.BLL.Cadastro_Continua(conexao);
                // Licence number, category and expiry come from Cadastro_Continua. A missing row
                // leaves them unset, and DataValidadeCNH is then omitted.
                var cadastroContinua = cadastroContinuaDAL.Select(cadastro.Codigo);
                if (cadastroContinua.HasRow)
                {
                    xml.CNH = cadastroContinua.NumeroRegistroCarteiraHabilitacao;
                    xml.TipoCNH = cadastroContinua.CategoriaCarteiraHabilitacao;
                    xml.DataValidadeCNH = cadastroContinua.DtVencimentoCarteiraHabilitacao;
                }
            }

            #endregion

            #region Dados Enderecos

            // The registration date is set to one day before the current local time on each call,
            // not read from the record.
            xml.DataInscricao = DateTime.Now.AddDays(-1);
            xml.IdDmAtividadeEconomica = null;
            // Every carrier gets a single address labelled with the fixed identifier "Padrão".
            xml.IdentificadorEndereco = "Padrão";
            xml.Endereco = cadastro.Endereco;

            xml.NumeroEndereco = cadastro.Numero.HasValue ? cadastro.Numero.GetValueOrDefault().ToString() : null;
            xml.EnderecoComplemento = cadastro.Complemento;
            xml.Bairro = cadastro.Bairro;
            if (cadastro.Cep.HasValue)
            {
                // Same zero padding as the driver's postal code; a null Cep leaves CEP unassigned.
                xml.CEP = ("00000000" + cadastro.Cep.ToString()).Right(8);
            }

            var cidadeDAL = new DrateVio.Virtual.BLL.Cidade_Parametro(conexao);
            // The IBGE code lookup works as in the driver request; no municipality row leaves the
            // code null and omitted.
            var cidade = cidadeDAL.Select(cadastro.Pais, cadastro.Uf, cadastro.Cidade);
            if (cidade.HasRow)
            {
                xml.CodigoIBGEMunicipio = cidade.CodigoIBGE;
            }

            #endregion

            #region Dados Contato

            string foneFixo = ObtemFoneCadastro(cadastro);
            if (!string.IsNullOrEmpty(foneFixo))
            {
                // Same digit-only conversion as the contact phones. A fixed phone made only of
                // punctuation comes back null and is skipped.
                xml.TelefoneFixo = Convert.ToInt64(foneFixo);
            }

            string celularCadastroFormatado = ObtemCelularCadastro(cadastro);
            if (!string.IsNullOrEmpty(celularCadastroFormatado))
            {
                xml.TelefoneCelular = Convert.ToInt64(celularCadastroFormatado);
            }

            xml.Email = cadastro.Email;
            xml.Usuario = null;

            #endregion

            #region Dados Bancario

            xml.CodigoBanco = cadastro.BancoDeposito.HasValue ? cadastro.BancoDeposito.ToString() : null;
            xml.DigitoAgencia = null;
            xml.CodigoAgencia = cadastro.AgenciaDeposito;
            // The account digit is sent as a fixed "0", and FlagContaPoupanca is true only for
            // TipoContaBancaria 2, as in the driver request.
            xml.DigitoContaCorrente = "0";
            xml.ContaCorrente = cadastro.ContaDeposito;
            xml.FlagContaPoupanca = cadastro.TipoContaBancaria == 2;
            xml.VariacaoContaPoupanca = null;

            #endregion

            // The flags for nullable members mirror HasValue. Members untouched by the branch not
            // taken, such as contact fields for a CPF or CNH fields for a CNPJ, are therefore left
            // out of the serialized request.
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
        /// Returns the fixed phone as DDD followed by number, with every non-digit removed, or
        /// null. For example, DddFone "(11)" and FoneSemDdd "3333-4444" give "1133334444". Without
        /// a DDD only the number's digits are returned. An empty FoneSemDdd gives null even when a
        /// DDD exists.
        /// </summary>
        public string ObtemFoneCadastro(DrateVio.Virtual.Types.Cadastro pCadastro)
        {
            // The pattern matches any single non-digit character, so replacing matches with ""
            // keeps only the digits.
            Regex rgx = new Regex("[^\\d]");
            string foneFormatado = null;

            if (!string.IsNullOrEmpty(pCadastro.FoneSemDdd))
            {
                string fone = null;
                if (!string.IsNullOrEmpty(pCadastro.DddFone))
                {
                    fone = rgx.Replace(pCadastro.DddFone, "") + rgx.Replace(pCadastro.FoneSemDdd, "");
                }
                else
                {
                    fone = rgx.Replace(pCadastro.FoneSemDdd, "");
                }

                // A number made entirely of punctuation reduces to "" and is reported as null, so
                // callers' IsNullOrEmpty checks treat it as absent.
                if (!string.IsNullOrEmpty(fone))
                {
                    foneFormatado = fone;
                }
            }


            return foneFormatado;
        }

        /// <summary>
        /// Same digit-only rule as ObtemFoneCadastro, applied to DddCelular and CelularSemDdd; for
        /// example "(21)" and "99999-0000" give "21999990000".
        /// </summary>
        public string ObtemCelularCadastro(DrateVio.Virtual.Types.Cadastro pCadastro)
        {
            Regex rgx = new Regex("[^\\d]");
            string celularFormatado = null;

            if (!string.IsNullOrEmpty(pCadastro.CelularSemDdd))
            {
                string celular = null;
                if (!string.IsNullOrEmpty(pCadastro.DddCelular))
                {
                    celular = rgx.Replace(pCadastro.DddCelular, "") + rgx.Replace(pCadastro.CelularSemDdd, "");
                }
                else
                {
                    celular = rgx.Replace(pCadastro.CelularSemDdd, "");
                }

                if (!string.IsNullOrEmpty(celular))
                {
                    celularFormatado = celular;
                }
            }

            return celularFormatado;
        }

        /// <summary>
        /// Translates the internal marital-status code into the service's code, as a string. Any
        /// unlisted value, including 0 or negatives, gives "0". The driver request stores this
        /// string directly, while the carrier request converts it to int.
        /// </summary>
        public string ObtemEstadoCivilTarget(int estadoCivil)
        {
            switch (estadoCivil)
            {
                case 5: return "1"; //Solteiro
                case 1: return "2"; //Casado
                case 4: return "3"; //Desquitado
                case 6: return "4"; //Divorciado
                case 3: return "5"; //Separado
                case 2: return "6"; //Viuvo
                default: return "0"; //Não informado
            }
        }

        /// <summary>
        /// Same mapping as the driver processing. No response, provider error and success each
        /// produce one message, and the serialization parameters include the certificate serial.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCadastrarAtualizarTransportador(TransportadorRequest pEnvio, TransportadorResponse pRetorno)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.Target);
            var retornoWSAdministradoraMensagem = new MensagemRetorno();

            if (pRetorno != null)
            {
                if (pRetorno.Erro == null)
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Informacao;
                    retornoWSAdministradoraMensagem.Descricao = "Sucesso!";
                }
                else
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                    retornoWSAdministradoraMensagem.Descricao = pRetorno.Erro.MensagemErro;
                    retornoWSAdministradoraMensagem.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
                }
            }
            else
            {
                retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                retornoWSAdministradoraMensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retornoWSAdministradora.Mensagens.Add(retornoWSAdministradoraMensagem);

            string[] getParametros = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = (Object)Serializacao.Serialize(pEnvio, getParametros);
            retornoWSAdministradora.ArquivoRetorno = (Object)Serializacao.Serialize(pRetorno, getParametros);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Registers the trip's route with the provider. On success,
        /// ProcessarRetornoCadastrarRoteiro stores the returned route id locally and it is exposed
        /// as RotaID. pTrajeto is only the text key recorded by Gravar; the request itself is built
        /// from the record's own values.
        /// </summary>
        public RetornoValePedagio CadastrarRoteiroDetalhado(int pGrupo, int pEmpresa, int pTrajeto, ValePedagioSelectRetorno pValePedagioSelect)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pValePedagioSelect.Grupo.Value, Empresa = pValePedagioSelect.Empresa.Value, Filial = pValePedagioSelect.Filial.Value, Unidade = pValePedagioSelect.Unidade.Value, DiferenciadorSequencia = pValePedagioSelect.DiferenciadorSequencia.Value, Sequencia = pValePedagioSelect.Sequencia.Value };
            try
            {
                // The builder receives the record's Grupo, Empresa and Trajeto, not this method's
                // pGrupo and pEmpresa; those two parameters are not read anywhere in this method.
                var xmlEnvio = GerarXMLCadastrarRoteiro(pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Trajeto.Value, pValePedagioSelect);

                RoteiroResponse retornoWS = null;
                using (var wsi = new BasicHttpBinding_FreteTMSService())
                {
                    wsi.Url = this.Configuracao.UrlWebService;
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    AutenticacaoRequest usuarioSoftware = new AutenticacaoRequest();

                    usuarioSoftware.Usuario = this.Configuracao.Login.Usuario;
                    usuarioSoftware.Senha = this.Configuracao.Login.Senha;

                    retornoWS = wsi.CadastrarRoteiro(usuarioSoftware, xmlEnvio);
                }

                // On a successful response this step also upserts the local route link, so that
                // database write happens before Gravar records the exchange.
                var retornoWSAdministradora = ProcessarRetornoCadastrarRoteiro(pValePedagioSelect.Trajeto.Value, xmlEnvio, retornoWS);

                BLL.ValePedagio_Arquivo.Gravar(conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value,
                    retornoWSAdministradora.AdministradoraPEF, DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento.CadastrarRoteiro, pTrajeto.ToString(), (retornoWSAdministradora.Mensagens == null || retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99),
                    retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);

                SaveXml("CadastrarRoteiro", pValePedagioSelect.Sequencia.Value.ToString(), (XmlDocument)retornoWSAdministradora.ArquivoEnvio, (XmlDocument)retornoWSAdministradora.ArquivoRetorno);

                if (retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                }

                retornoWSAdministradora.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

                // RotaID is filled only when the response carried no error. ObterCustoRota and
                // ComprarPedagioAvulso copy it into CodigoExternoTrajeto.
                retornoWSDrateVio.RotaID = retornoWSAdministradora.RotaID;
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the route request from the record: name from TrajetoDescricao, vehicle category
        /// parsed as an integer, origin and destination IBGE codes, the intermediate stops, and
        /// RotaOtimizada false. A non-numeric category makes Convert.ToInt32 throw, which the
        /// caller reports as Falha.
        /// </summary>
        private RoteiroRequest GerarXMLCadastrarRoteiro(int pGrupo, int pEmpresa, int pTrajeto, ValePedagioSelectRetorno pValePedagioSelect)
        {
            var xmlEnvio = new RoteiroRequest();

            xmlEnvio.NomeRoteiro = pValePedagioSelect.TrajetoDescricao;

            if (!string.IsNullOrEmpty(pValePedagioSelect.VeiculoCategoria))
            {
                xmlEnvio.CategoriaVeiculo = Convert.ToInt32(pValePedagioSelect.VeiculoCategoria);
            }

            if (pValePedagioSelect.CodigoIbgeOrigem.HasValue)
            {
                xmlEnvio.CodigoIBGEMunicipioOrigem = pValePedagioSelect.CodigoIbgeOrigem.Value;
            }

            if (pValePedagioSelect.CodigoIbgeDestino.HasValue)
            {
                xmlEnvio.CodigoIBGEMunicipioDestino = pValePedagioSelect.CodigoIbgeDestino.Value;
            }

            xmlEnvio.RotaOtimizada = false;

            // The stops come from the trip's itinerary rows. A null result, meaning no rows,
            // leaves CodigosIBGEMunicipioParadas unassigned.
            var paradas = GerarXMLCadastrarRoteiroParadas(pValePedagioSelect);

            if (paradas != null)
            {
                xmlEnvio.CodigosIBGEMunicipioParadas = paradas.ToArray<int>();
            }

            // These flags test for non-zero values, so a zero category or IBGE code is omitted
            // exactly like one that was never assigned.
            xmlEnvio.CategoriaVeiculoSpecified = xmlEnvio.CategoriaVeiculo != 0;
            xmlEnvio.CodigoIBGEMunicipioOrigemSpecified = xmlEnvio.CodigoIBGEMunicipioOrigem != 0;
            xmlEnvio.CodigoIBGEMunicipioDestinoSpecified = xmlEnvio.CodigoIBGEMunicipioDestino != 0;
            xmlEnvio.RotaOtimizadaSpecified = true;

            return xmlEnvio;
        }

        /// <summary>
        /// Collects IBGE codes in the order the BLL returns the itinerary rows. Any row flagged
        /// Erro throws its message and aborts the route registration. With no rows the result is
        /// null; with rows that all lack codes it is an empty list.
        /// </summary>
        private List<int> GerarXMLCadastrarRoteiroParadas(ValePedagioSelectRetorno pValePedagioSelect)
        {
            List<int> listIbgeMunicipioParadas = null;

            foreach (var paradas in BLL.ValePedagio.SelectTrajetoValePedagio(conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value))
            {
                if (paradas.Erro)
                {
                    throw new Exception(String.Format("{0}", paradas.Mensagem));
                }
                else
                {
                    // Creating the list lazily, on the first non-error row, is what keeps no rows
                    // (null) distinct from rows without codes (empty list).
                    if (listIbgeMunicipioParadas == null)
                        listIbgeMunicipioParadas = new List<int>();

                    if (paradas.CodigoIbge.HasValue)
                        listIbgeMunicipioParadas.Add(paradas.CodigoIbge.Value);
                }
            }

            return listIbgeMunicipioParadas;
        }

        /// <summary>
        /// Maps the route response like the other processing methods. On success it also saves the
        /// provider's route id as the external code of the local route link for this.Grupo,
        /// this.Empresa, the trajeto and this provider.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCadastrarRoteiro(int pTrajeto, RoteiroRequest pEnvio, RoteiroResponse pRetorno)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.Target);
            var retornoWSAdministradoraMensagem = new MensagemRetorno();

            if (pRetorno != null)
            {
                if (pRetorno.Erro == null)
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Informacao;
                    retornoWSAdministradoraMensagem.Descricao = "Sucesso!";

                    // The using block disposes the BLL object once the link row has been updated
                    // or inserted.
                    using (var trajetoAdminPEF = new DrateVio.Virtual.BLL.Trajeto_AdministradoraPEF(conexao))
                    {
                        // The returned object is reused whether or not a row was found; HasRow
                        // below decides between updating it and filling it in as a new row.
                        var rotaPef = trajetoAdminPEF.GetIdRotaAdministradora(this.Grupo, this.Empresa, pTrajeto, (int)Adiministradora.Target);

                        retornoWSAdministradora.RotaID = pRetorno.IdRoteiro.ToString();
                        // Codigoexterno is assigned before the branch so both the update and the
                        // insert store the new id. IdRoteiro is kept as text, for example 4521
                        // becomes "4521".
                        rotaPef.Codigoexterno = retornoWSAdministradora.RotaID;

                        // An existing link only gets the new code and DtAlt. A new link gets an id
                        // from GeraSequencia, the full key and DtInc before Insert.
                        if (rotaPef.HasRow)
                        {
                            rotaPef.DtAlt = DateTime.Now;
                            trajetoAdminPEF.Update(rotaPef);
                        }
                        else
                        {
                            rotaPef.id = trajetoAdminPEF.GeraSequencia();
                            rotaPef.Grupo = this.Grupo;
                            rotaPef.Empresa = this.Empresa;
                            rotaPef.Trajeto = pTrajeto;
                            rotaPef.AdministradoraPEF = (int)Adiministradora.Target;
                            rotaPef.DtInc = DateTime.Now;
                            trajetoAdminPEF.Insert(rotaPef);
                        }
                    }
                }
                else
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                    retornoWSAdministradoraMensagem.Descricao = pRetorno.Erro.MensagemErro;
                    retornoWSAdministradoraMensagem.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
                }
            }
            else
            {
                retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                retornoWSAdministradoraMensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retornoWSAdministradora.Mensagens.Add(retornoWSAdministradoraMensagem);

            string[] getParametros = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = (Object)Serializacao.Serialize(pEnvio, getParametros);
            retornoWSAdministradora.ArquivoRetorno = (Object)Serializacao.Serialize(pRetorno, getParametros);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Quotes the toll cost of the trip's route. It loads the record and registers the route
        /// first when there is no external code or AtualizarCadastroTrajeto is set, returning that
        /// registration's result if it failed. It then sends the cost request, and on success
        /// passes the quoted value to ValePedagioProcessarTransmitir.
        /// </summary>
        public RetornoValePedagio ObterCustoRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var pValePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                // A select flagged Erro is rethrown with its message. The catch then turns it into
                // Falha with CodigoSituacaoDrateVio 1.
                if (pValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", pValePedagioSelect.Mensagem));
                }
                else
                {
                    if (string.IsNullOrEmpty(pValePedagioSelect.CodigoExternoTrajeto) || pValePedagioSelect.AtualizarCadastroTrajeto)
                    {
                        // The route is registered with this.Grupo and this.Empresa; the
                        // registration result's identity fields come from the selected record.
                        var retornoWSDrateVioCadastrarRoteiro = CadastrarRoteiroDetalhado(this.Grupo, this.Empresa, pValePedagioSelect.Trajeto.Value, pValePedagioSelect);
                        if (retornoWSDrateVioCadastrarRoteiro.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha)
                        {
                            conexao.WriteLineLog(String.Format("CadastrarRoteiroDetalhado: {0}, Retorno: {1}", pValePedagioSelect.Trajeto.ToString(), retornoWSDrateVioCadastrarRoteiro.MensagemCompleta), TipoMensagemLog.Erro);
                            // The registration result itself is returned, so the caller sees its
                            // Falha and provider message rather than a cost result.
                            return retornoWSDrateVioCadastrarRoteiro;
                        }

                        // The new route id is placed only on the in-memory record, which is enough
                        // for GerarXMLObterCustoRota to send it as IdRotaModelo in this same call.
                        pValePedagioSelect.CodigoExternoTrajeto = retornoWSDrateVioCadastrarRoteiro.RotaID;
                    }

                    var xmlEnvio = GerarXMLObterCustoRota(pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Trajeto.Value, pValePedagioSelect);

                    ObtencaoCustoRotaResponse retornoWS = null;
                    using (var wsi = new BasicHttpBinding_FreteTMSService())
                    {
                        wsi.Url = this.Configuracao.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        AutenticacaoRequest usuarioSoftware = new AutenticacaoRequest();

                        usuarioSoftware.Usuario = this.Configuracao.Login.Usuario;
                        usuarioSoftware.Senha = this.Configuracao.Login.Senha;

                        retornoWS = wsi.ObterCustoRota(usuarioSoftware, xmlEnvio);
                    }

                    // On success, processing stores the total as a pt-BR formatted string; for
                    // example 123.45m becomes "123,45".
                    var retornoWSAdministradora = ProcessarRetornoObterCustoRota(pValePedagioSelect.Trajeto.Value, xmlEnvio, retornoWS);

                    BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                        retornoWSAdministradora.AdministradoraPEF, DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento.ObterCustoRota, Sequencia.ToString(), (retornoWSAdministradora.Mensagens == null || retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99),
                        retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);

                    // Files are saved under the context "ConsultarTarifas" rather than the method
                    // name.
                    SaveXml("ConsultarTarifas", pSequencia.ToString(), (XmlDocument)retornoWSAdministradora.ArquivoEnvio, (XmlDocument)retornoWSAdministradora.ArquivoRetorno);

                    if (retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                    {
                        // The pt-BR string is parsed back with the same culture, so "123,45"
                        // becomes 123.45m, and it is handed to ValePedagioProcessarTransmitir
                        // together with IdRoteirizacaoAdministradora. An erro flag from that call
                        // throws, which turns the whole result into Falha even though the quote
                        // itself succeeded.
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;

                        //Processar e transmitir Vale Pedágio por padrão
                        var retornoWSDrateVioProcessarTransmitir = BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                                                                                                    Types.IntegracaoValePedagio.Enums.TipoProcessamento.ObterCustoRota, null, BLL.Generico.DataHoraServidor(conexao), null, null,
                                                                                                    null, Convert.ToDecimal(retornoWSAdministradora.PedagioValor, new CultureInfo("pt-BR")), null, retornoWSAdministradora.IdRoteirizacaoAdministradora);

                        if (retornoWSDrateVioProcessarTransmitir.erro)
                        {
                            var msgDialog = String.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoWSDrateVioProcessarTransmitir.mensagem);
                            // The message also goes to the current LogProvider log before the
                            // throw; the catch then writes it again to the connection's log.
                            LogProvider.LogAtual.AddMensagem(msgDialog, TipoMensagemLog.Erro);
                            throw new Exception(msgDialog);
                        }
                    }
                    else
                    {
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                    }

                    retornoWSAdministradora.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

                    // These are copied on both outcomes. PedagioValor is filled by processing only
                    // on success, and IdViagemAdministradora is not filled by the cost processing.
                    retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;
                    retornoWSDrateVio.ValorPedagio = retornoWSAdministradora.PedagioValor;
                }
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the cost request from the external route code, the vehicle category and the
        /// payment mode. ModoPagamentoRota is 1 when the record has a card number and 2 otherwise.
        /// </summary>
        private ObtencaoCustoRotaRequest GerarXMLObterCustoRota(int pGrupo, int pEmpresa, int pTrajeto, ValePedagioSelectRetorno pValePedagioSelect)
        {
            var xmlEnvio = new ObtencaoCustoRotaRequest();

            if (!string.IsNullOrEmpty(pValePedagioSelect.CodigoExternoTrajeto))
            {
                // The external route code must be numeric; other text makes Convert.ToInt32 throw
                // a FormatException, which is reported as Falha.
                xmlEnvio.IdRotaModelo = Convert.ToInt32(pValePedagioSelect.CodigoExternoTrajeto);
                xmlEnvio.IdRotaModeloSpecified = true;
            }

            if (!string.IsNullOrEmpty(pValePedagioSelect.VeiculoCategoria))
            {
                xmlEnvio.CategoriaVeiculo = Convert.ToInt32(pValePedagioSelect.VeiculoCategoria);
                xmlEnvio.CategoriaVeiculoSpecified = true;
            }

            if (!string.IsNullOrEmpty(pValePedagioSelect.NumeroCartao))
            {
                xmlEnvio.ModoPagamentoRota = 1;
            }
            else
            {
                xmlEnvio.ModoPagamentoRota = 2;
            }

            // A value is assigned in both branches above, so the mode is always sent.
            xmlEnvio.ModoPagamentoRotaSpecified = true;

            return xmlEnvio;
        }

        /// <summary>
        /// Same mapping as the other processing methods; only a successful response adds the quoted
        /// total.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterCustoRota(int pTrajeto, ObtencaoCustoRotaRequest pEnvio, ObtencaoCustoRotaResponse pRetorno)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.Target);
            var retornoWSAdministradoraMensagem = new MensagemRetorno();

            if (pRetorno != null)
            {
                if (pRetorno.Erro == null)
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Informacao;
                    retornoWSAdministradoraMensagem.Descricao = "Sucesso!";

                    // The quote is kept as text in pt-BR format, with a comma as decimal
                    // separator, and callers parse it back with the same culture.
                    retornoWSAdministradora.PedagioValor = pRetorno.ValorPedagioTotal.ToString(new CultureInfo("pt-BR"));
                }
                else
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                    retornoWSAdministradoraMensagem.Descricao = pRetorno.Erro.MensagemErro;
                    retornoWSAdministradoraMensagem.CodigoErroAdministradora = pRetorno.Erro.CodigoErro;
                }
            }
            else
            {
                retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                retornoWSAdministradoraMensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retornoWSAdministradora.Mensagens.Add(retornoWSAdministradoraMensagem);

            string[] getParametros = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = (Object)Serializacao.Serialize(pEnvio, getParametros);
            retornoWSAdministradora.ArquivoRetorno = (Object)Serializacao.Serialize(pRetorno, getParametros);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Saves the serialized request and response through FileSystemHelper under the fixed
        /// service name "ValePedagio" and a fixed partner name. pContext becomes the partner
        /// service name and pComplementoNome, the sequence number in every caller, is passed to
        /// SaveXml.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            // The helper is disposed right after the single save.
            using (var fileSystemHelper = new FileSystemHelper())
            {
                fileSystemHelper.DirectoryStyle = Util.Enums.DirectoryStyle.Default;
                fileSystemHelper.ServiceName = "ValePedagio";
                fileSystemHelper.PartnerName = "Target";
                fileSystemHelper.PartnerServiceName = pContext.ToString();
                fileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Cancels a purchase. It loads the record, sends the cancellation, records and saves the
        /// exchange, and throws on any provider error through ProcessaMensagensAdministradora. Only
        /// after that does it mark the record Cancelado with the current time. On failure only
        /// SituacaoEnvio and MensagemCompleta are set in the result.
        /// </summary>
        public RetornoValePedagio CancelarCompraValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, string pMotivoCancelamento)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var pValePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (pValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", pValePedagioSelect.Mensagem));
                }
                else
                {
                    var xmlEnvio = GerarXMLCancelarCompraValePedagio(pValePedagioSelect);
                    CancelaCompraValePedagioResponse retornoWS = null;

                    using (var wsi = new BasicHttpBinding_FreteTMSService())
                    {
                        wsi.Url = this.Configuracao.UrlWebService;
                        // Cancellation, purchase and TAG confirmation set this longer timeout;
                        // registration, route and cost calls leave the client default.
                        wsi.Timeout = 300000; //5 minutos

                        System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        AutenticacaoRequest usuarioSoftware = new AutenticacaoRequest();

                        usuarioSoftware.Usuario = this.Configuracao.Login.Usuario;
                        usuarioSoftware.Senha = this.Configuracao.Login.Senha;

                        retornoWS = wsi.CancelarCompraValePedagio(usuarioSoftware, xmlEnvio);
                    }
                    // This processing passes only the URL to the serialization, without the
                    // certificate serial.
                    var retornoWSAdministradora = ProcessarRetornoCancelarCompraValePedagio(xmlEnvio, retornoWS);

                    BLL.ValePedagio_Arquivo.Gravar(conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value,
                        retornoWSAdministradora.AdministradoraPEF, DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento.CancelarCompra, Sequencia.ToString(), (retornoWSAdministradora.Mensagens == null || retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99),
                        retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);

                    SaveXml("CancelarCompraValePedagio", pValePedagioSelect.Sequencia.Value.ToString(), (XmlDocument)retornoWSAdministradora.ArquivoEnvio, (XmlDocument)retornoWSAdministradora.ArquivoRetorno);

                    // Throws when any message is Erro, so the status update below runs only after
                    // a clean provider response. Gravar and SaveXml have already recorded the
                    // exchange by this point either way.
                    ProcessaMensagensAdministradora(retornoWSAdministradora);

                    // Only the identity, SituacaoInterno, DtCancelamento (local time) and a null
                    // SituacaoAdministradora are filled before Update.
                    var valePedagio = new DrateVio.Virtual.Types.ValePedagio
                    {
                        Grupo = pGrupo,
                        Empresa = pEmpresa,
                        Filial = pFilial,
                        Unidade = pUnidade,
                        DiferenciadorSequencia = pDiferenciadorSequencia,
                        Sequencia = pSequencia,
                        SituacaoInterno = (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.Cancelado,
                        DtCancelamento = DateTime.Now,
                        SituacaoAdministradora = null,
                    };

                    BLL.ValePedagio.Update(conexao, valePedagio);

                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                    // A fixed success text replaces the provider's "Sucesso!" message.
                    retornoWSDrateVio.MensagemCompleta = "Cancelado com sucesso";
                }
            }
            catch (Exception erro)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = erro.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the cancellation from the stored purchase id. ViaFacil is true when the record
        /// has no card number and false when it has one.
        /// </summary>
        private CancelaCompraValePedagioRequest GerarXMLCancelarCompraValePedagio(ValePedagioSelectRetorno pValePedagio)
        {
            CancelaCompraValePedagioRequest wsComprarPedagio = new CancelaCompraValePedagioRequest();

            // IdViagemAdministradora holds the IdCompraValePedagio returned by the purchase.
            // Convert.ToInt32 returns 0 for a null string and throws on non-numeric text.
            wsComprarPedagio.IdCompraValePedagio = Convert.ToInt32(pValePedagio.IdViagemAdministradora);
            wsComprarPedagio.IdCompraValePedagioSpecified = true;
            // Both branches below assign ViaFacil, so its flag can be forced true.
            wsComprarPedagio.ViaFacilSpecified = true;

            if (string.IsNullOrEmpty(pValePedagio.NumeroCartao))
            {
                wsComprarPedagio.ViaFacil = true;
            }
            else
            {
                wsComprarPedagio.ViaFacil = false;
            }

            return wsComprarPedagio;
        }

        /// <summary>
        /// Same three-way mapping as the other processing methods; a missing response also clears
        /// the error code explicitly.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarCompraValePedagio(CancelaCompraValePedagioRequest pEnvioWS, CancelaCompraValePedagioResponse pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.Target);
            var retornoWSAdministradoraMensagem = new MensagemRetorno();

            if (pRetornoWS != null)
            {
                if (pRetornoWS.Erro == null)
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Informacao;
                    retornoWSAdministradoraMensagem.Descricao = "Sucesso!";
                }
                else
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                    retornoWSAdministradoraMensagem.Descricao = pRetornoWS.Erro.MensagemErro;
                    retornoWSAdministradoraMensagem.CodigoErroAdministradora = pRetornoWS.Erro.CodigoErro;
                }
            }
            else
            {
                retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                retornoWSAdministradoraMensagem.CodigoErroAdministradora = null;
                retornoWSAdministradoraMensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retornoWSAdministradora.Mensagens.Add(retornoWSAdministradoraMensagem);

            string[] getParametros = new string[] { "URL Web Service: " + this.Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = (Object)Serializacao.Serialize(pEnvioWS, getParametros);
            retornoWSAdministradora.ArquivoRetorno = (Object)Serializacao.Serialize(pRetornoWS, getParametros);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Only stores the connection, identity and configuration; nothing is looked up or sent
        /// until an operation method is called.
        /// </summary>
        public TargetVersao2(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, ConfiguracaoIntegracao pConfiguracao)
        {
            this.conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.DiferenciadorSequencia = pDiferenciadorSequencia;
            this.Sequencia = pSequencia;
            this.Configuracao = pConfiguracao;
        }

        /// <summary>
        /// Buys a single vale-pedágio. It loads the record and registers the route if needed,
        /// returning early when that fails. It then registers the carrier and the driver on a
        /// best-effort basis and sends the purchase. It records and saves the exchange, throws on
        /// any provider error, and finally hands the purchase id, protocol, payment form and value
        /// to ValePedagioProcessarTransmitir.
        /// </summary>
        public RetornoValePedagio ComprarPedagioAvulso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var pValePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (pValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", pValePedagioSelect.Mensagem));
                }
                else
                {
                    if (string.IsNullOrEmpty(pValePedagioSelect.CodigoExternoTrajeto) || pValePedagioSelect.AtualizarCadastroTrajeto)
                    {
                        var retornoWSDrateVioCadastrarRoteiro = CadastrarRoteiroDetalhado(this.Grupo, this.Empresa, pValePedagioSelect.Trajeto.Value, pValePedagioSelect);
                        if (retornoWSDrateVioCadastrarRoteiro.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha)
                        {
                            conexao.WriteLineLog(String.Format("CadastrarRoteiroDetalhado: {0}, Retorno: {1}", pValePedagioSelect.Trajeto.ToString(), retornoWSDrateVioCadastrarRoteiro.MensagemCompleta), TipoMensagemLog.Erro);
                            return retornoWSDrateVioCadastrarRoteiro;
                        }

                        pValePedagioSelect.CodigoExternoTrajeto = retornoWSDrateVioCadastrarRoteiro.RotaID;
                    }

                    //Cadastrar Transportador
                    try
                    {
                        // A failed carrier registration is only logged, both when it reports Falha
                        // and when it throws, and the purchase goes on regardless.
                        var retornoWSCadastrarAtualizarTransportador = CadastrarAtualizarTransportador(pValePedagioSelect.CnpjCpfCodigoProprietarioVeiculo, pValePedagioSelect);
                        if (retornoWSCadastrarAtualizarTransportador.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha)
                        {
                            conexao.WriteLineLog(String.Format("CadastrarAtualizarTransportador: {0}, Retorno: {1}", pValePedagioSelect.CnpjCpfCodigoProprietarioVeiculo, retornoWSCadastrarAtualizarTransportador.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    catch (Exception e)
                    {
                        conexao.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                        conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
                    }

                    //Cadastrar Motorista
                    try
                    {
                        // The driver is registered from the record's Motorista document, with the
                        // same log-and-continue handling as the carrier.
                        var retornoWSCadastrarAtualizarMotorista = CadastrarAtualizarMotorista(pValePedagioSelect.Motorista, pValePedagioSelect);
                        if (retornoWSCadastrarAtualizarMotorista.SituacaoEnvio == Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha)
                        {
                            conexao.WriteLineLog(String.Format("CadastrarAtualizarMotorista: {0}, Retorno: {1}", pValePedagioSelect.Motorista, retornoWSCadastrarAtualizarMotorista.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    catch (Exception e)
                    {
                        conexao.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                        conexao.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
                    }

                    var xmlEnvio = GerarXMLComprarPedagioAvulso(pValePedagioSelect);

                    CompraValePedagioResponse retornoWS = null;
                    using (var wsi = new BasicHttpBinding_FreteTMSService())
                    {
                        wsi.Url = this.Configuracao.UrlWebService;
                        wsi.Timeout = 300000; //5 minutos

                        System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        AutenticacaoRequest usuarioSoftware = new AutenticacaoRequest();

                        usuarioSoftware.Usuario = this.Configuracao.Login.Usuario;
                        usuarioSoftware.Senha = this.Configuracao.Login.Senha;

                        retornoWS = wsi.ComprarPedagioAvulso(usuarioSoftware, xmlEnvio);
                    }
                    var retornoWSAdministradora = ProcessarRetornoComprarPedagioAvulso(xmlEnvio, retornoWS);

                    // The purchase is recorded with a null key, unlike the other operations.
                    BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                        retornoWSAdministradora.AdministradoraPEF, DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento.Comprar, null, (retornoWSAdministradora.Mensagens == null || retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99),
                        retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);

                    SaveXml("ComprarPedagioAvulso", pSequencia.ToString(), (XmlDocument)retornoWSAdministradora.ArquivoEnvio, (XmlDocument)retornoWSAdministradora.ArquivoRetorno);

                    // A provider error aborts here, after Gravar and SaveXml, so a failed purchase
                    // still leaves its request and response copies.
                    ProcessaMensagensAdministradora(retornoWSAdministradora);

                    // formaPagamento becomes 4 when the record's FormaPagamento is 1 and stays 2
                    // for any other value. This is separate from IdModoCompraValePedagio, which
                    // the request builder copies from FormaPagamento.
                    int formaPagamento = 2;//Padrão Reembolso
                    if (pValePedagioSelect.FormaPagamento == 1)
                    {
                        formaPagamento = 4;
                    }

                    // The value is parsed with the pt-BR culture it was formatted with.
                    // IdViagemAdministradora carries IdCompraValePedagio and NumeroProtocolo
                    // carries CodigoRegistroValePedagio from the response.
                    var retornoWSDrateVioProcessarTransmitir = BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                                                                                                Types.IntegracaoValePedagio.Enums.TipoProcessamento.Comprar, retornoWSAdministradora.IdViagemAdministradora, BLL.Generico.DataHoraServidor(conexao), retornoWSAdministradora.NumeroProtocolo, formaPagamento, null,
                                                                                                Convert.ToDecimal(retornoWSAdministradora.PedagioValor, new CultureInfo("pt-BR")), null, null);

                    if (retornoWSDrateVioProcessarTransmitir.erro)
                    {
                        var msgDialog = String.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoWSDrateVioProcessarTransmitir.mensagem);
                        LogProvider.LogAtual.AddMensagem(msgDialog, TipoMensagemLog.Erro);
                        throw new Exception(msgDialog);
                    }

                    // Success is set only after the transmit step reported no error;
                    // MensagemCompleta is not filled on this path.
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;
                    retornoWSDrateVio.ValorPedagio = retornoWSAdministradora.PedagioValor;
                }
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Collects the description of every Erro message and ignores Informacao ones. Each
        /// description is written with "\r\n" appended and then AppendLine adds another line break,
        /// so each error ends with two. When at least one error exists, a single exception carries
        /// all the text; otherwise the method returns normally.
        /// </summary>
        private void ProcessaMensagensAdministradora(RetornoWSAdministradora pRetornoWS)
        {
            StringBuilder descricaoRetornoErro = new StringBuilder();

            foreach (var retorno in pRetornoWS.Mensagens)
            {
                if (retorno.Tipo == TipoMensagemRetorno.Erro)
                {
                    descricaoRetornoErro.AppendLine(string.Format("{0}\r\n", retorno.Descricao));
                }
            }

            if (descricaoRetornoErro.Length > 0)
            {
                throw new Exception(descricaoRetornoErro.ToString());
            }
        }

        /// <summary>
        /// Builds the purchase request from the selected record: payment mode, route model,
        /// category, origin and destination, plate, card, driver, an integrator id built from the
        /// record key, the trip document and the validity window.
        /// </summary>
        private CompraValePedagioRequest GerarXMLComprarPedagioAvulso(ValePedagioSelectRetorno pValePedagio)
        {
            CompraValePedagioRequest wsComprarPedagio = new CompraValePedagioRequest();

            // FormaPagamento values 1, 2 and 5 are copied as IdModoCompraValePedagio. Any other
            // value leaves the field as the new request had it, and the flag below is true only
            // when it is non-zero.
            if (pValePedagio.FormaPagamento == 1)
            {
                wsComprarPedagio.IdModoCompraValePedagio = 1;
            }
            else if (pValePedagio.FormaPagamento == 2)
            {
                wsComprarPedagio.IdModoCompraValePedagio = 2;
            }
            else if (pValePedagio.FormaPagamento == 5)
            {
                wsComprarPedagio.IdModoCompraValePedagio = 5;
            }

            wsComprarPedagio.IdModoCompraValePedagioSpecified = wsComprarPedagio.IdModoCompraValePedagio != 0;

            if (!string.IsNullOrEmpty(pValePedagio.CodigoExternoTrajeto))
            {
                // The external route code must be numeric, or Convert.ToInt32 throws and the
                // purchase ends as Falha before anything is sent.
                wsComprarPedagio.IdRotaModelo = Convert.ToInt32(pValePedagio.CodigoExternoTrajeto);
                wsComprarPedagio.IdRotaModeloSpecified = true;
            }

            if (!string.IsNullOrEmpty(pValePedagio.VeiculoCategoria))
            {
                wsComprarPedagio.CodigoCategoriaVeiculo = Convert.ToInt32(pValePedagio.VeiculoCategoria);
                wsComprarPedagio.CodigoCategoriaVeiculoSpecified = true;
            }

            if (pValePedagio.CodigoIbgeOrigem.HasValue)
            {
                wsComprarPedagio.MunicipioOrigemCodigoIBGE = pValePedagio.CodigoIbgeOrigem;
                wsComprarPedagio.MunicipioOrigemCodigoIBGESpecified = true;
            }

            if (pValePedagio.CodigoIbgeDestino.HasValue)
            {
                wsComprarPedagio.MunicipioDestinoCodigoIBGE = pValePedagio.CodigoIbgeDestino;
                wsComprarPedagio.MunicipioDestinoCodigoIBGESpecified = true;
            }

            wsComprarPedagio.Placa = pValePedagio.Veiculo;
            wsComprarPedagio.NumeroCartao = pValePedagio.NumeroCartao;
            wsComprarPedagio.MotoristaNome = pValePedagio.RazaoSocialMotorista;
            wsComprarPedagio.MotoristaCPF = pValePedagio.Motorista;
            wsComprarPedagio.MotoristaRNTRC = null;
            // Joins the six key parts with hyphens, for example 1,2,3,4,5,6 gives "1-2-3-4-5-6",
            // tying the provider's purchase back to this record.
            wsComprarPedagio.IdIntegrador = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", pValePedagio.Grupo, pValePedagio.Empresa, pValePedagio.Filial, pValePedagio.Unidade, pValePedagio.DiferenciadorSequencia, pValePedagio.Sequencia);

            wsComprarPedagio.CodigoCentroDeCusto = null;
            wsComprarPedagio.NumeroDocumentoEmbarque = pValePedagio.NumeroDocumentoViagem.ToString();
            wsComprarPedagio.ItemFinanceiro = null;

            if (pValePedagio.DtPartida.HasValue)
            {
                wsComprarPedagio.InicioVigencia = pValePedagio.DtPartida;
                wsComprarPedagio.InicioVigenciaSpecified = true;
                // Validity runs from departure to 15 days later at the same time of day. Without a
                // departure date both ends stay unset and omitted.
                wsComprarPedagio.FimVigencia = pValePedagio.DtPartida.Value.AddDays(15);
                wsComprarPedagio.FimVigenciaSpecified = true;
            }

            // ValorPrevioCalculado is 0 but its flag is false, so it is left out, while
            // CompraSimples false is sent explicitly.
            wsComprarPedagio.ValorPrevioCalculado = 0;
            wsComprarPedagio.ValorPrevioCalculadoSpecified = false;
            wsComprarPedagio.CompraSimples = false;
            wsComprarPedagio.CompraSimplesSpecified = true;
            wsComprarPedagio.IdOperacaoTransporte = null;
            wsComprarPedagio.DadosComplementares = null;

            return wsComprarPedagio;
        }

        /// <summary>
        /// Same three-way mapping. On success it also captures the purchase id, the registration
        /// code and the purchase value for the caller.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoComprarPedagioAvulso(CompraValePedagioRequest pEnvioWS, CompraValePedagioResponse pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.Target);
            var retornoWSAdministradoraMensagem = new MensagemRetorno();

            if (pRetornoWS != null)
            {
                if (pRetornoWS.Erro == null)
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Informacao;
                    retornoWSAdministradoraMensagem.Descricao = "Sucesso!";

                    // Stored as text; cancellation and TAG confirmation later convert it back with
                    // Convert.ToInt32.
                    retornoWSAdministradora.IdViagemAdministradora = pRetornoWS.IdCompraValePedagio.ToString();//Utilizado no cancelamento
                    retornoWSAdministradora.NumeroProtocolo = pRetornoWS.CodigoRegistroValePedagio.ToString();
                    // A zero ValorCompra leaves PedagioValor as the result object was created; a
                    // non-zero value is formatted in pt-BR, for example 87.5m gives "87,5".
                    if (pRetornoWS.ValorCompra != 0)
                    {
                        retornoWSAdministradora.PedagioValor = pRetornoWS.ValorCompra.ToString(new CultureInfo("pt-BR"));
                    }
                }
                else
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                    retornoWSAdministradoraMensagem.Descricao = pRetornoWS.Erro.MensagemErro;
                    retornoWSAdministradoraMensagem.CodigoErroAdministradora = pRetornoWS.Erro.CodigoErro;
                }

            }
            else
            {
                retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                retornoWSAdministradoraMensagem.CodigoErroAdministradora = null;
                retornoWSAdministradoraMensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retornoWSAdministradora.Mensagens.Add(retornoWSAdministradoraMensagem);

            string[] getParametros = new string[] { "URL Web Service: " + this.Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = (Object)Serializacao.Serialize(pEnvioWS, getParametros);
            retornoWSAdministradora.ArquivoRetorno = (Object)Serializacao.Serialize(pRetornoWS, getParametros);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Confirms a TAG purchase. It loads the record, accepts only payment forms 2 and 5, sends
        /// the purchase id for confirmation, records and saves the exchange, and throws on any
        /// provider error. It then sets SituacaoInterno to SucessoTAG1. Failures return Falha with
        /// the exception message only.
        /// </summary>
        public RetornoValePedagio ConfirmarPedagioTAG(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            var retornoWSDrateVio = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                var pValePedagioSelect = BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (pValePedagioSelect.Erro)
                {
                    throw new Exception(String.Format("{0}", pValePedagioSelect.Mensagem));
                }
                else
                {
                    // Any other payment form throws before a request is built, so nothing is sent
                    // and nothing is recorded by Gravar.
                    if (pValePedagioSelect.FormaPagamento != 2 && pValePedagioSelect.FormaPagamento != 5)
                    {
                        throw new Exception("Processo Abortado! Este método só deve ser utiliza quando a forma de pagamento for TAG.");
                    }

                    var xmlEnvio = GerarXMLConfirmarPedagioTAG(pValePedagioSelect);
                    ConfirmarPedagioResponse retornoWS = null;

                    using (var wsi = new BasicHttpBinding_FreteTMSService())
                    {
                        wsi.Url = this.Configuracao.UrlWebService;
                        wsi.Timeout = 300000; //5 minutos

                        System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        AutenticacaoRequest usuarioSoftware = new AutenticacaoRequest();

                        usuarioSoftware.Usuario = this.Configuracao.Login.Usuario;
                        usuarioSoftware.Senha = this.Configuracao.Login.Senha;

                        retornoWS = wsi.ConfirmarPedagioTAG(usuarioSoftware, xmlEnvio);
                    }

                    var retornoWSAdministradora = ProcessarRetornoConfirmarPedagioTAG(xmlEnvio, retornoWS);

                    BLL.ValePedagio_Arquivo.Gravar(conexao, pValePedagioSelect.Grupo.Value, pValePedagioSelect.Empresa.Value, pValePedagioSelect.Filial.Value, pValePedagioSelect.Unidade.Value, pValePedagioSelect.DiferenciadorSequencia.Value, pValePedagioSelect.Sequencia.Value,
                        retornoWSAdministradora.AdministradoraPEF, DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConfirmarTAG, Sequencia.ToString(), (retornoWSAdministradora.Mensagens == null || retornoWSAdministradora.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() <= 0 ? 0 : 99),
                        retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);

                    SaveXml("ConfirmarPedagioTAG", pValePedagioSelect.Sequencia.Value.ToString(), (XmlDocument)retornoWSAdministradora.ArquivoEnvio, (XmlDocument)retornoWSAdministradora.ArquivoRetorno);

                    // As with cancellation, the status update below runs only when the provider
                    // returned no error message.
                    ProcessaMensagensAdministradora(retornoWSAdministradora);

                    var valePedagio = new DrateVio.Virtual.Types.ValePedagio
                    {
                        Grupo = pGrupo,
                        Empresa = pEmpresa,
                        Filial = pFilial,
                        Unidade = pUnidade,
                        DiferenciadorSequencia = pDiferenciadorSequencia,
                        Sequencia = pSequencia,
                        SituacaoInterno = (int)Types.IntegracaoValePedagio.Enums.SituacaoInterno.SucessoTAG1,
                        SituacaoAdministradora = null,
                    };

                    // Updates only the identity, SituacaoInterno and a null
                    // SituacaoAdministradora; no date is filled here.
                    BLL.ValePedagio.Update(conexao, valePedagio);
                }
            }
            catch (Exception erro)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = erro.Message;
            }

            return retornoWSDrateVio;
        }

        private ConfirmacaoPedagioRequest GerarXMLConfirmarPedagioTAG(ValePedagioSelectRetorno pValePedagio)
        {
            // The purchase id is read from IdViagemAdministradora; Convert.ToInt32 gives 0 for a
            // null string and throws on non-numeric text.
            return new ConfirmacaoPedagioRequest() { IdCompraValePedagioViaFacil = Convert.ToInt32(pValePedagio.IdViagemAdministradora), IdCompraValePedagioViaFacilSpecified = true };
        }

        /// <summary>
        /// Same mapping as cancellation: one message, a null error code when there is no response,
        /// and only the URL passed to the serialization.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConfirmarPedagioTAG(ConfirmacaoPedagioRequest pEnvioWS, ConfirmarPedagioResponse pRetornoWS)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.Target);
            var retornoWSAdministradoraMensagem = new MensagemRetorno();

            if (pRetornoWS != null)
            {
                if (pRetornoWS.Erro == null)
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Informacao;
                    retornoWSAdministradoraMensagem.Descricao = "Sucesso!";
                }
                else
                {
                    retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                    retornoWSAdministradoraMensagem.Descricao = pRetornoWS.Erro.MensagemErro;
                    retornoWSAdministradoraMensagem.CodigoErroAdministradora = pRetornoWS.Erro.CodigoErro;
                }
            }
            else
            {
                retornoWSAdministradoraMensagem.Tipo = TipoMensagemRetorno.Erro;
                retornoWSAdministradoraMensagem.CodigoErroAdministradora = null;
                retornoWSAdministradoraMensagem.Descricao = "Ocorreu um erro ao obter o retorno do WebService.";
            }

            retornoWSAdministradora.Mensagens.Add(retornoWSAdministradoraMensagem);

            string[] getParametros = new string[] { "URL Web Service: " + this.Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = (Object)Serializacao.Serialize(pEnvioWS, getParametros);
            retornoWSAdministradora.ArquivoRetorno = (Object)Serializacao.Serialize(pRetornoWS, getParametros);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
    }
}
