/*
 * Wraps the freight web service client BasicHttpBinding_FreteTMSService for one electronic freight
 * payment held in PEF, with database access through Conexao. Most public methods follow the same
 * path. They build an AutenticacaoRequest from the stored configuration, build a request body from
 * PEF, and open the client in a using block. They then call TargetComum.SetSecurityProtocol, make
 * the remote call, record the request and response XML with TargetComum.SaveXml, and turn the
 * response into a RetornoWSDrateVio whose Sucesso depends only on whether Erro is null.
 * CadastrarAtualizarOperacaoTransporte first checks, and if needed registers, the transporter,
 * driver, recipient and contracting party in that order, and then writes the returned operation
 * id, status and CIOT back to the stored payment record. Cancelling an operation also cancels the
 * payment internally once the remote call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Services.WS.PEF.TARGET2;
using DrateVio.Virtual.BLL;
using TargetComum = DrateVio.Virtual.Services.PEF.Administradoras.Target.Target;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao1
{
    public partial class Target : ITarget
    {
        /// <summary>
        /// Database connection shared by every lookup and write in the class: the credential
        /// configuration, the vehicle category mapping, the re-read and update of the payment
        /// record after an operation is registered, and the return log written when a card query
        /// fails.
        /// </summary>
        private PelvivioConnection Conexao { get; set; }
        /// <summary>
        /// The payment being integrated. Nearly every request field is read from it: contratado,
        /// motorista, destinatario, contratante, parcelas, plates, amounts and the stored
        /// administrator trip id. It is only read here and never reassigned after construction.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.PEF PEF { get; set; }

        /// <summary>
        /// Stores the connection and the payment for later calls without checking either. A null
        /// argument therefore surfaces only later, as a NullReferenceException inside whichever
        /// method first dereferences it.
        /// </summary>
        public Target(PelvivioConnection conexao, DrateVio.Virtual.Types.PEF.PEF pef)
        {
            this.Conexao = conexao;
            this.PEF = pef;
        }

        /// <summary>
        /// Marked [Obsolete], but it still runs the full request, log and response cycle. The
        /// request body comes from ObtemBuscaCentroDeCustoRequest, which takes no arguments, so any
        /// data it needs must come from instance state.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio BuscarCentroDeCusto()
        {
            // Credentials are loaded before the client is created. If the configuration row is
            // missing, ObtemAutenticacaoRequest throws, and no connection is opened and nothing is
            // logged.
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaCentroDeCustoRequest requestBody = ObtemBuscaCentroDeCustoRequest();
            // The using block disposes the generated client when the method leaves, whether the
            // remote call returns normally or throws.
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                // Each wrapper in the class calls this inside its own using block, right before
                // its remote call, so the setting applies on every call path rather than once at
                // construction.
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarCentroDeCusto(request, requestBody);
                // Logging happens only after the service call returns. A transport exception
                // thrown by the call skips this line, so such failures leave no XML record here.
                // The empty second argument is passed the same way by every SaveXml call in the
                // class.
                TargetComum.SaveXml("BuscarCentroDeCusto", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarCentroDeCustoResponse(retorno);
            }
        }

        /// <summary>
        /// Shared response pattern: the raw response always goes into DataObject so callers can
        /// read typed fields, and Sucesso is true exactly when Erro is null, with the error text
        /// copied into MensagemCompleta otherwise. A null response object would throw a
        /// NullReferenceException on the Erro check.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarCentroDeCustoResponse(ResultadoPaginadoCentroDeCustoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete cost-centre create or update. The body comes from the parameterless
        /// ObtemCentroDeCustoRequest, so what it sends depends only on instance state.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio CadastrarAtualizarCentroDeCusto()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            CentroDeCustoRequest requestBody = ObtemCentroDeCustoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CadastrarAtualizarCentroDeCusto(request, requestBody);
                TargetComum.SaveXml("CadastrarAtualizarCentroDeCusto", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCadastrarAtualizarCentroDeCustoResponse(retorno);
            }
        }

        /// <summary>
        /// Maps the cost-centre create or update response. No identifier from the response is
        /// copied into named fields, so callers must cast DataObject to CentroDeCustoResponse to
        /// read it.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarCentroDeCustoResponse(CentroDeCustoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete query of card fuel payments. The builder name is called exactly as it stands.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio BuscarCombustivelAvulsoCartao()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaCombustivelAvulsoCartaoRequest requestBody = ObtemBuscaCombustiveAbulsoCartaoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarCombustivelAvulsoCartao(request, requestBody);
                TargetComum.SaveXml("BuscarCombustivelAvulsoCartao", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarCombustivelAvulsoCartaoResponse(retorno);
            }
        }

        /// <summary>
        /// Same Erro-driven mapping for the paged fuel result. Paging data stays only in
        /// DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarCombustivelAvulsoCartaoResponse(ResultadoPaginadoBuscaCombustivelAvulsoCartaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Associates a new card with a holder's CPF. cnpjempresa defaults to an empty string,
        /// which leaves the business-card CNPJ out of the request (see the builder).
        /// </summary>
        public RetornoWSDrateVio AssociarSubstituirCartao(string numerocartao, string cpfportador, string cnpjempresa = "")
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            AssociacaoSubstituicaoCartaoRequest requestBody = ObtemAssociacaoSubstituicaoCartaoRequest(numerocartao, cpfportador, cnpjempresa);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.AssociarSubstituirCartao(request, requestBody);
                TargetComum.SaveXml("AssociarSubstituirCartao", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaAssociarSubstituirCartaoResponse(retorno);
            }
        }

        /// <summary>
        /// Copies the card number and holder CPF as given, without format checks. The business CNPJ
        /// is assigned only when non-empty, so passing "" or null leaves CnpjCartaoEmpresarial at
        /// the value a new request object has.
        /// </summary>
        private AssociacaoSubstituicaoCartaoRequest ObtemAssociacaoSubstituicaoCartaoRequest(string numerocartao, string cpfportador, string cnpjempresa)
        {
            AssociacaoSubstituicaoCartaoRequest r = new AssociacaoSubstituicaoCartaoRequest();
            r.NumeroNovoCartao = numerocartao;
            r.CpfPortadorCartao = cpfportador;
            if (!string.IsNullOrEmpty(cnpjempresa))
            {
                r.CnpjCartaoEmpresarial = cnpjempresa;
            }
            return r;
        } 

        /// <summary>
        /// Maps the association response. A service-side refusal comes back as Sucesso false with
        /// the service's message, not as an exception.
        /// </summary>
        private RetornoWSDrateVio ProcessaAssociarSubstituirCartaoResponse(AssociacaoSubstituicaoCartaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Lists the cards of a holder by CPF or CNPJ and records the exchange with SaveXml.
        /// ConsultarCartaoFavorecido issues the same remote call without logging it.
        /// </summary>
        public RetornoWSDrateVio BuscarCartoesPortador(string cpfportador)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaCartoesRequest requestBody = ObtemBuscaCartoesRequest(cpfportador);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarCartoesPortador(request, requestBody);
                TargetComum.SaveXml("BuscarCartoesPortador", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarCartoesPortadorResponse(retorno);
            }
        }

        /// <summary>
        /// The single argument fills CPFCNPJ, so a CPF and a CNPJ go through the same field. This
        /// builder is shared by BuscarCartoesPortador and ConsultarCartaoFavorecido.
        /// </summary>
        private BuscaCartoesRequest ObtemBuscaCartoesRequest(string cpfportador)
        {
            return new BuscaCartoesRequest() { CPFCNPJ = cpfportador };
        }

        /// <summary>
        /// Success here means only that Erro is null; a response that carries no cards still yields
        /// Sucesso true.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarCartoesPortadorResponse(BuscarCartoesResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Fetches details for a single card number, passed through without validation.
        /// </summary>
        public RetornoWSDrateVio ObterInformacaoCartao(string numerocartao)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            InformacaoCartaoRequest requestBody = ObtemInformacaoCartaoRequest(numerocartao);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.ObterInformacaoCartao(request, requestBody);
                TargetComum.SaveXml("ObterInformacaoCartao", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaObterInformacaoCartaoResponse(retorno);
            }
        }

        private InformacaoCartaoRequest ObtemInformacaoCartaoRequest(string numerocartao)
        {
            return new InformacaoCartaoRequest() { NumeroCartao = numerocartao };
        }

        /// <summary>
        /// The card details stay in DataObject; nothing is copied into the flat result fields.
        /// </summary>
        private RetornoWSDrateVio ProcessaObterInformacaoCartaoResponse(InformacaoCartaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Queries contracting information for the contracted party of this payment; there is no
        /// parameter.
        /// </summary>
        public RetornoWSDrateVio BuscarInformacoesContratacao()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaInformacoesContratacaoRequest requestBody = ObtemBuscaInformacoesCointratacaoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarInformacoesContratacao(request, requestBody);
                TargetComum.SaveXml("BuscarInformacoesContratacao", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarInformacoesContratacaoResponse(retorno);
            }
        }

        private BuscaInformacoesContratacaoRequest ObtemBuscaInformacoesCointratacaoRequest()
        {
            // The document sent is PEF.Contratado.Codigo, so the result always concerns this
            // payment's contracted party.
            return new BuscaInformacoesContratacaoRequest() { CpfCnpj = this.PEF.Contratado.Codigo };
        }

        /// <summary>
        /// Erro-driven mapping for the contracting information query.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarInformacoesContratacaoResponse(BuscaInformacoesContratacaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Looks up this payment's driver, filtered by the active flag. VerificaMotorista calls it
        /// with true as the first step of its existence check.
        /// </summary>
        public RetornoWSDrateVio BuscarMotorista(bool ativo)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaMotoristaRequest requestBody = ObtemBuscaMotoristaRequest(ativo);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarMotorista(request, requestBody);
                TargetComum.SaveXml("BuscarMotorista", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarMotoristaResponse(retorno);
            }
        }

        /// <summary>
        /// Requests page 1 with one item per page, so at most the first matching driver comes back.
        /// The CPF is PEF.Motorista.Codigo, not a parameter.
        /// </summary>
        private BuscaMotoristaRequest ObtemBuscaMotoristaRequest(bool ativo)
        {
            return new BuscaMotoristaRequest()
            {
                QuantidadeItensPorPagina = 1,
                NumeroPagina = 1,
                CPF = this.PEF.Motorista.Codigo,
                Ativo = ativo
            };
        }

        /// <summary>
        /// Sucesso comes from Erro alone, not from whether a driver was found. VerificaMotorista
        /// registers the driver only when this returns Sucesso false.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarMotoristaResponse(ResultadoPaginadoMotoristaResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Sends the driver's registration. ObtemMotoristaRequest validates the stored driver data
        /// first and throws before any client is opened if required fields are missing.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarMotorista(int instrucao)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            MotoristaRequest requestBody = ObtemMotoristaRequest(instrucao);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CadastrarAtualizarMotorista(request, requestBody);
                TargetComum.SaveXml("CadastrarAtualizarMotorista", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCadastrarAtualizarMotoristaResponse(retorno);
            }
        }

        /// <summary>
        /// Collects every missing driver field into one message before throwing, so a single
        /// exception lists all problems at once. For example, a driver lacking both e-mail and CEP
        /// produces one exception with two lines: "E-mail não informado; " and "Cep não informado;
        /// ".
        /// </summary>
        private MotoristaRequest ObtemMotoristaRequest(int instrucao)
        {
            StringBuilder problemas = new StringBuilder();
            if (string.IsNullOrEmpty(this.PEF.Motorista.Identidade)) problemas.AppendLine("Identidade não informada; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.OrgaoExpedicaoIdentidade)) problemas.AppendLine("Órgão Emissor de Identidade não informado; ");
            // DtNascimento is nullable here; only a null value counts as missing, and no range
            // check is applied to a present date.
            if (this.PEF.Motorista.DtNascimento == null) problemas.AppendLine("Data de Nascimento não informada; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.NomePai)) problemas.AppendLine("Nome do Pai não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.NomeMae)) problemas.AppendLine("Nome da Mãe não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.Email)) problemas.AppendLine("E-mail não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.Fone)) problemas.AppendLine("Telefone não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.Celular)) problemas.AppendLine("Celular não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.PaisNaturalidade)) problemas.AppendLine("País de naturalidade não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.Endereco)) problemas.AppendLine("Endereço não informado; ");
            // Numero and Cep are nullable numbers, so the check is HasValue rather than emptiness.
            // Passing it guarantees the later Numero.Value and Cep.ToString calls have a value.
            if (!this.PEF.Motorista.Numero.HasValue) problemas.AppendLine("Número do endereço não informado; ");
            if (!this.PEF.Motorista.Cep.HasValue) problemas.AppendLine("Cep não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Motorista.Bairro)) problemas.AppendLine("Bairro não informado; ");
            // The IBGE city code is a custom field read as a string. This check only rejects empty
            // values; a non-numeric code passes here and then makes int.Parse throw a
            // FormatException further down.
            if (string.IsNullOrEmpty(this.PEF.Motorista.GetCustomFieldValue<string>("CidadeCodigoIBGE"))) problemas.AppendLine("IBGE da cidade não informado; ");
            // Thrown only when at least one line was appended. The message names the driver by
            // Codigo and by NomeFantasia, falling back to RazaoSocial when the trade name is
            // empty.
            if (!string.IsNullOrEmpty(problemas.ToString())) throw new Exception("O motorista " + this.PEF.Motorista.Codigo + "-" + (string.IsNullOrEmpty(this.PEF.Motorista.NomeFantasia) ? this.PEF.Motorista.RazaoSocial : this.PEF.Motorista.NomeFantasia) + " possui os seguintes problemas em seu cadastro: " + problemas.ToString());
            MotoristaRequest r = new MotoristaRequest();
            r.Instrucao = instrucao;
            r.CPFCNPJTransportador = this.PEF.Contratado.Codigo;
            // Nome uses the trade name when present, otherwise the legal name. The same choice
            // feeds Sobrenome on the next line.
            r.Nome = string.IsNullOrEmpty(this.PEF.Motorista.NomeFantasia) ? this.PEF.Motorista.RazaoSocial : this.PEF.Motorista.NomeFantasia;
            // Sobrenome is the last space-separated token of the chosen name: "Ana Maria Souza"
            // gives "Souza". A one-word name gives the whole name, so Nome and Sobrenome are then
            // equal, and a trailing space yields an empty Sobrenome.
            r.Sobrenome = (string.IsNullOrEmpty(this.PEF.Motorista.NomeFantasia) ? this.PEF.Motorista.RazaoSocial : this.PEF.Motorista.NomeFantasia).Split(' ').Last();
            r.CPF = this.PEF.Motorista.Codigo;
            r.NumeroRG = this.PEF.Motorista.Identidade;
            r.OrgaoEmissorRg = this.PEF.Motorista.OrgaoExpedicaoIdentidade;
            r.DataNascimento = this.PEF.Motorista.DtNascimento;
            // Only Sexo equal to 1 maps to "M"; any other stored value, including 0 or an unset
            // default, is sent as "F".
            r.Sexo = this.PEF.Motorista.Sexo == 1 ? "M" : "F";
            // The internal marital status is translated by TargetComum.ObtemEstadoCivilTarget and
            // sent as the string it returns. The transporter builder parses the same string to
            // int.
            r.EstadoCivil = TargetComum.ObtemEstadoCivilTarget(this.PEF.Motorista.EstadoCivil);
            r.NomePai = this.PEF.Motorista.NomePai;
            r.NomeMae = this.PEF.Motorista.NomeMae;
            r.Email = this.PEF.Motorista.Email;
            r.Telefone = this.PEF.Motorista.Fone;
            r.TelefoneCelular = this.PEF.Motorista.Celular;
            r.Nacionalidade = this.PEF.Motorista.PaisNaturalidade;
            r.Endereco = this.PEF.Motorista.Endereco;
            // Numero was checked above, so in practice this always yields the digits as text; the
            // null branch stays only as a guard.
            r.NumeroEndereco = this.PEF.Motorista.Numero.HasValue ? this.PEF.Motorista.Numero.Value.ToString() : null;
            r.EnderecoComplemento = this.PEF.Motorista.Complemento;
            // The CEP is left-padded with zeros to eight characters.
            r.CEP = this.PEF.Motorista.Cep.ToString().PadLeft(8, '0');
            // Bairro is sent as stored. Validation above rejected only null or empty values, so a
            // whitespace-only value still passes.
            r.Bairro = this.PEF.Motorista.Bairro;
            // Parses the custom IBGE field validated above; a value with letters or spaces throws
            // a FormatException here, after validation has already passed.
            r.CodigoIBGEMunicipio = int.Parse(this.PEF.Motorista.GetCustomFieldValue<string>("CidadeCodigoIBGE"));
            // The deposit bank code is optional: a null BancoDeposito sends null, and otherwise
            // its numeric value goes as text without padding, so bank 1 is sent as "1".
            r.CodigoBanco = this.PEF.Motorista.BancoDeposito.HasValue ? this.PEF.Motorista.BancoDeposito.Value.ToString() : null;
            r.CodigoAgencia = this.PEF.Motorista.AgenciaDeposito;
            r.ContaCorrente = this.PEF.Motorista.ContaDeposito;
            // Only TipoContaBancaria 2 marks a savings account; every other value, including null,
            // is sent as a checking account.
            r.FlagContaPoupanca = (this.PEF.Motorista.TipoContaBancaria == 2);
            r.VariacaoContaPoupanca = null;
            // Drivers are always registered as active, whatever the instrucao value.
            r.Ativo = true;
            
            return r;
        }

        /// <summary>
        /// Maps the driver registration result. VerificaMotorista passes this straight on to
        /// CadastrarAtualizarOperacaoTransporte, where Sucesso false aborts the operation.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarMotoristaResponse(MotoristaResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Queries card payments made separately from an operation. The body comes from the
        /// parameterless ObtemBuscaPagamentoAvulsoCartaoRequest.
        /// </summary>
        public RetornoWSDrateVio BuscarPagamentoAvulsoCartao()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaPagamentoAvulsoCartaoRequest requestBody = ObtemBuscaPagamentoAvulsoCartaoRequest();

            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarPagamentoAvulsoCartao(request, requestBody);
                TargetComum.SaveXml("BuscarPagamentoAvulsoCartao", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessarBuscarPagamentoAvulsoCartaoResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the paged payment query; the list itself stays in DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessarBuscarPagamentoAvulsoCartaoResponse(ResultadoPaginadoBuscaPagamentoAvulsoCartaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Searches a participant by CPF or CNPJ. VerificarContratante and VerificarDestinatario
        /// both use it as the first step of their existence checks.
        /// </summary>
        public RetornoWSDrateVio BuscarParticipante(string cpfcnpj, bool ativo)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaParticipanteRequest requestBody = ObtemBuscaParticipanteRequest(cpfcnpj, ativo);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarParticipante(request, requestBody);
                TargetComum.SaveXml("BuscarParticipante", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarParticipanteResponse(retorno);
            }
        }

        /// <summary>
        /// Page 1 with one item per page: enough for an existence check, since only whether Erro is
        /// set matters to the callers.
        /// </summary>
        private BuscaParticipanteRequest ObtemBuscaParticipanteRequest(string cpfcnpj, bool ativo)
        {
            return new BuscaParticipanteRequest()
            {
                QuantidadeItensPorPagina = 1,
                NumeroPagina = 1,
                CPFCNPJ = cpfcnpj,
                Ativo = ativo
            };
        }

        /// <summary>
        /// As with the driver search, an empty result without Erro still counts as success, so the
        /// participant is registered only when the service reports an error.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarParticipanteResponse(ResultadoPaginadoParticipanteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Takes a fully built ParticipanteRequest instead of building one, so the same remote call
        /// serves both the contracting party and the recipient. The caller's object is what gets
        /// serialised into the log.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarParticipante(ParticipanteRequest participanteRequest)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CadastrarAtualizarParticipante(request, participanteRequest);
                TargetComum.SaveXml("CadastrarAtualizarParticipante", "", Xml.Serializer(participanteRequest), Xml.Serializer(retorno));
                return ProcessaCadastrarAtualizarParticipanteResponse(retorno);
            }
        }

        /// <summary>
        /// Maps the participant registration result used by VerificarContratante and
        /// VerificarDestinatario.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarParticipanteResponse(ParticipanteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete call with no request body: only credentials are sent, so null is passed to
        /// SaveXml as the request XML.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio BuscarTerminaisCarregamentoAutorizados()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarTerminaisCarregamentoAutorizados(request);
                TargetComum.SaveXml("BuscarTerminaisCarregamentoAutorizados", "", null, Xml.Serializer(retorno));
                return ProcessaBuscarTerminaisCarregamentoAutorizadosResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the authorised loading terminals query.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarTerminaisCarregamentoAutorizadosResponse(BuscaTerminaisCarregamentoAutorizadosResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Financial transaction query whose filters all come from the caller rather than from PEF.
        /// The dates are nullable, so either end of the period may be left open.
        /// </summary>
        public RetornoWSDrateVio BuscarTransacoesFinanceiras(int tipoTransacaoFinceira, int tipoBuscaUnitaria, int idEntidadeTransacaoFinanceira, DateTime? dataInicioPeriodo, DateTime? dataFimPeriodo, bool pago)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaTransacoesFinanceirasRequest requestBody = ObtemBuscaTransacoesFinanceirasRequest(tipoTransacaoFinceira, tipoBuscaUnitaria, idEntidadeTransacaoFinanceira, dataInicioPeriodo, dataFimPeriodo, pago);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarTransacoesFinanceiras(request, requestBody);
                TargetComum.SaveXml("BuscarTransacoesFinanceiras", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarTransacoesFinanceirasResponse(retorno);
            }
        }

        /// <summary>
        /// Copies the six filters unchanged into page 1 with one item per page, so only the first
        /// matching transaction is returned.
        /// </summary>
        private BuscaTransacoesFinanceirasRequest ObtemBuscaTransacoesFinanceirasRequest(int tipoTransacaoFinceira, int tipoBuscaUnitaria, int idEntidadeTransacaoFinanceira, DateTime? dataInicioPeriodo, DateTime? dataFimPeriodo, bool pago)
        {
            return new BuscaTransacoesFinanceirasRequest()
            {
                QuantidadeItensPorPagina = 1,
                NumeroPagina = 1,
                TipoTransacaoFinanceira = tipoTransacaoFinceira,
                TipoBuscaUnitaria = tipoBuscaUnitaria,
                IdEntidadeTransacaoFinanceira = idEntidadeTransacaoFinanceira,
                DataInicioPeriodo = dataInicioPeriodo,
                DataFimPeriodo = dataFimPeriodo,
                Pago = pago
            };
        }

        /// <summary>
        /// The single returned transaction, if any, is reachable only through DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarTransacoesFinanceirasResponse(ResultadoPaginadoBuscaTransacoesFinanceirasResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Looks up this payment's contracted party as a transporter. VerificarTransportador uses
        /// it as the existence check run before an operation is registered.
        /// </summary>
        public RetornoWSDrateVio BuscarTransportador()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaTransportadorRequest requestBody = ObtemBuscaTransportadorRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarTransportador(request, requestBody);
                TargetComum.SaveXml("BuscarTransportador", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarTransportadorResponse(retorno);
            }
        }

        /// <summary>
        /// Uses PEF.Contratado.Codigo as the document and asks for page 1 with a single item.
        /// </summary>
        private BuscaTransportadorRequest ObtemBuscaTransportadorRequest()
        {
            return new BuscaTransportadorRequest() { CPFCNPJ = this.PEF.Contratado.Codigo, NumeroPagina = 1, QuantidadeItensPorPagina = 1 };
        }

        /// <summary>
        /// Success means only that Erro is null, so VerificarTransportador registers the
        /// transporter only when the lookup reports an error.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarTransportadorResponse(TransportadorResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Registers or updates the transporter. ObtemTransportadorRequest validates the stored
        /// contracted-party data and throws before any connection is opened if required fields are
        /// missing.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarTransportador(int instrucao)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            TransportadorRequest requestBody = ObtemTransportadorRequest(instrucao);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CadastrarAtualizarTransportador(request, requestBody);
                TargetComum.SaveXml("CadastrarAtualizarTransportador", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCadastrarAtualizarTransportadorResponse(retorno);
            }
        }

        /// <summary>
        /// Validation depends on the document length. A Codigo of 11 characters or fewer, such as
        /// an 11-digit CPF, must have a birth date. A longer one, such as a 14-digit CNPJ, must
        /// have six contact custom fields. Both kinds need RNTRC, address, number, district, CEP,
        /// IBGE code and e-mail.
        /// </summary>
        private TransportadorRequest ObtemTransportadorRequest(int instrucao)
        {
            StringBuilder problemas = new StringBuilder();
            if (string.IsNullOrEmpty(this.PEF.Contratado.NumeroRntrc)) problemas.AppendLine("Número RNTRC não informado; ");
            // For a 14-character CNPJ this condition is false, so a company without a birth date
            // is not flagged. For an 11-character CPF a null DtNascimento is reported.
            if (this.PEF.Contratado.Codigo.Length <= 11 && this.PEF.Contratado.DtNascimento == null) problemas.AppendLine("Data de nascimento não informada; ");
            if (string.IsNullOrEmpty(this.PEF.Contratado.Endereco)) problemas.AppendLine("Endereço não informado; ");
            if (!this.PEF.Contratado.Numero.HasValue) problemas.AppendLine("Número do endereço não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Contratado.Bairro)) problemas.AppendLine("Bairro não informado; ");
            if (!this.PEF.Contratado.Cep.HasValue) problemas.AppendLine("Cep não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Contratado.GetCustomFieldValue<string>("CidadeCodigoIBGE"))) problemas.AppendLine("IBGE da cidade não informado; ");
            if (string.IsNullOrEmpty(this.PEF.Contratado.Email)) problemas.AppendLine("E-mail não informado; ");
            // The contact fields are required only for codes longer than 11 characters, so an
            // individual transporter never needs them.
            if (this.PEF.Contratado.Codigo.Length > 11)
            {
                if (string.IsNullOrEmpty(this.PEF.Contratado.GetCustomFieldValue<string>("NomeContato"))) problemas.AppendLine("Nome do contato não informado; ");
                if (string.IsNullOrEmpty(this.PEF.Contratado.GetCustomFieldValue<string>("CargoContato"))) problemas.AppendLine("Cargo do contato não informado; ");
                if (string.IsNullOrEmpty(this.PEF.Contratado.GetCustomFieldValue<string>("CPFCNPJContato"))) problemas.AppendLine("CPF do contato não informado; ");
                if (string.IsNullOrEmpty(this.PEF.Contratado.GetCustomFieldValue<string>("EmailContato"))) problemas.AppendLine("E -mail do contato não informado; ");
                if (string.IsNullOrEmpty(this.PEF.Contratado.GetCustomFieldValue<string>("IdentidadeContato"))) problemas.AppendLine("Identidade do contato não informado; ");
                if (string.IsNullOrEmpty(this.PEF.Contratado.GetCustomFieldValue<string>("OrgaoExpedicaoIdentidadeContato"))) problemas.AppendLine("Órgão expedidor da identidade do contato não informado; ");
            }
            // One exception lists every collected problem, naming the transporter by Codigo and by
            // trade name, or legal name when the trade name is empty.
            if (!string.IsNullOrEmpty(problemas.ToString())) throw new Exception("O transportador " + this.PEF.Contratado.Codigo + "-" + (string.IsNullOrEmpty(this.PEF.Contratado.NomeFantasia) ? this.PEF.Contratado.RazaoSocial : this.PEF.Contratado.NomeFantasia)  + " possui os seguites problemas de cadastro: " + problemas.ToString());
            TransportadorRequest r = new TransportadorRequest();
            r.Instrucao = instrucao;
            r.RNTRC = this.PEF.Contratado.NumeroRntrc;
            r.CPFCNPJ = this.PEF.Contratado.Codigo;
            // Nome and Sobrenome use the same trade-name fallback and last-token split as the
            // driver builder, so a one-word name fills both fields with that word.
            r.Nome = string.IsNullOrEmpty(this.PEF.Contratado.NomeFantasia) ? this.PEF.Contratado.RazaoSocial : this.PEF.Contratado.NomeFantasia;
            r.Sobrenome = (string.IsNullOrEmpty(this.PEF.Contratado.NomeFantasia) ? this.PEF.Contratado.RazaoSocial : this.PEF.Contratado.NomeFantasia).Split(' ').Last();
            r.RazaoSocial = this.PEF.Contratado.RazaoSocial;
            r.DataNascimento = this.PEF.Contratado.DtNascimento;
            r.RG = this.PEF.Contratado.Identidade;
            r.OrgaoEmissorRg = this.PEF.Contratado.OrgaoExpedicaoIdentidade;
            // As for the driver, only Sexo 1 is "M"; any other value is sent as "F", including for
            // companies where sex does not apply.
            r.Sexo = this.PEF.Contratado.Sexo == 1 ? "M" : "F";
            r.Naturalidade = this.PEF.Contratado.CidadeNaturalidade;
            r.Nacionalidade = this.PEF.Contratado.PaisNaturalidade;
            r.InscricaoEstadual = this.PEF.Contratado.InscricaoEstadual;
            r.InscricaoMunicipal = this.PEF.Contratado.InscricaoMunicipal;
            r.NomeFantasia = this.PEF.Contratado.NomeFantasia;
            // The registration date is always the day before the local clock's current time, not a
            // stored value. A call at 10:00 sends 10:00 of the previous day.
            r.DataInscricao = DateTime.Now.AddDays(-1);
            r.Endereco = this.PEF.Contratado.Endereco;
            r.NumeroEndereco = this.PEF.Contratado.Numero.HasValue ? this.PEF.Contratado.Numero.Value.ToString() : null;
            r.EnderecoComplemento = this.PEF.Contratado.Complemento;
            r.Bairro = this.PEF.Contratado.Bairro;
            // Cep was checked with HasValue, so ToString gives its digits, left-padded with zeros
            // to eight. A stored 1310100 is sent as "01310100".
            r.CEP = this.PEF.Contratado.Cep.ToString().PadLeft(8, '0');
            // Same parse of the custom IBGE code as for the driver; a non-numeric value throws a
            // FormatException even though validation passed.
            r.CodigoIBGEMunicipio = int.Parse(this.PEF.Contratado.GetCustomFieldValue<string>("CidadeCodigoIBGE"));
            // Every transporter address is labelled with the fixed identifier "Padrão".
            r.IdentificadorEndereco = "Padrão";
            // Removes every run of characters other than letters and digits, then converts to a
            // 64-bit integer. "(11) 3456-7890" becomes "1134567890" and then 1134567890. A value
            // that still holds letters makes Convert.ToInt64 throw, and an empty phone sends 0.
            r.TelefoneFixo = !string.IsNullOrEmpty(this.PEF.Contratado.Fone) ? Convert.ToInt64(Regex.Replace(this.PEF.Contratado.Fone, "[^0-9a-zA-Z]+", "")) : 0;
            // Same stripping and conversion for the mobile number; an empty value sends 0.
            r.TelefoneCelular = !string.IsNullOrEmpty(this.PEF.Contratado.Celular) ? Convert.ToInt64(Regex.Replace(this.PEF.Contratado.Celular, "[^0-9a-zA-Z]+", "")) : 0;
            // The marital status string from TargetComum is parsed to int here, whereas the driver
            // request sends it as text. A non-numeric mapping would throw a FormatException.
            r.EstadoCivil = int.Parse(TargetComum.ObtemEstadoCivilTarget(this.PEF.Contratado.EstadoCivil));
            r.Email = this.PEF.Contratado.Email;
            r.ContaCorrente = this.PEF.Contratado.ContaDeposito;
            // Savings flag follows the same rule as for the driver: only TipoContaBancaria 2
            // counts as savings.
            r.FlagContaPoupanca = (this.PEF.Contratado.TipoContaBancaria == 2);
            r.VariacaoContaPoupanca = null;
            r.NomeContato = this.PEF.Contratado.GetCustomFieldValue<string>("NomeContato");
            r.CargoContato = this.PEF.Contratado.GetCustomFieldValue<string>("CargoContato");
            r.CPFCNPJContato = this.PEF.Contratado.GetCustomFieldValue<string>("CPFCNPJContato");
            // The contact landline is parsed with long.Parse without the character stripping used
            // above. It must already be digits only; a formatted number throws a FormatException,
            // and an empty value sends 0.
            r.TelefoneFixoContato = !string.IsNullOrEmpty(this.PEF.Contratado.GetCustomFieldValue<string>("TelefoneFixoContato")) ? long.Parse(this.PEF.Contratado.GetCustomFieldValue<string>("TelefoneFixoContato")) : 0;
            // Read directly as a nullable long, so a missing mobile number for the contact stays
            // null instead of becoming 0.
            r.TelefoneCelularContato = this.PEF.Contratado.GetCustomFieldValue<long?>("CelularContato");
            r.EmailContato = this.PEF.Contratado.GetCustomFieldValue<string>("EmailContato");
            // Read as a nullable DateTime. Validation never checks it, so an individual
            // transporter normally sends null here.
            r.DataNascimentoContato = this.PEF.Contratado.GetCustomFieldValue<DateTime?>("DataNascimentoContato");
            r.RGContato = this.PEF.Contratado.GetCustomFieldValue<string>("IdentidadeContato");
            r.OrgaoEmissorRgContato = this.PEF.Contratado.GetCustomFieldValue<string>("OrgaoExpedicaoIdentidadeContato");
            return r;
        }

        /// <summary>
        /// Maps the transporter registration result. VerificarTransportador returns it as is, and
        /// Sucesso false stops CadastrarAtualizarOperacaoTransporte with an exception.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarTransportadorResponse(TransportadorResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete update of a standalone toll purchase, built by the parameterless
        /// ObtemAtualizaCompraValePedagioRequest.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio AtualizarPedagioAvulso()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            AtualizaCompraValePedagioRequest requestBody = ObtemAtualizaCompraValePedagioRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.AtualizarPedagioAvulso(request, requestBody);
                TargetComum.SaveXml("AtualizarPedagioAvulso", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaAtualizarPedagioAvulsoResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the toll purchase update.
        /// </summary>
        private RetornoWSDrateVio ProcessaAtualizarPedagioAvulsoResponse(AtualizaCompraValePedagioResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete standalone toll voucher purchase, built from instance state only.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio ComprarPedagioAvulso()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            CompraValePedagioRequest requestBody = ObtemCompraValePedagioRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.ComprarPedagioAvulso(request, requestBody);
                TargetComum.SaveXml("ComprarPedagioAvulso", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaComprarPedagioAvulsoResponse(retorno);
            }
        }

        /// <summary>
        /// Any purchase data the service returns stays in DataObject only.
        /// </summary>
        private RetornoWSDrateVio ProcessaComprarPedagioAvulsoResponse(CompraValePedagioResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete paged search of toll voucher purchases.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio BuscarCompraValePedagio()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaCompraValePedagioRequest requestBody = ObtemBuscaCompraValePedagioRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarCompraValePedagio(request, requestBody);
                TargetComum.SaveXml("BuscarCompraValePedagio", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarCompraValePedagioResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the toll purchase search.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarCompraValePedagioResponse(ResultadoPaginadoBuscaCompraValePedagioResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete cancellation of a toll voucher purchase. Unlike CancelarOperacaoTransporte, it
        /// makes no local change afterwards.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio CancelarCompraValePedagio()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            CancelaCompraValePedagioRequest requestBody = ObtemCancelaCompraValePedagioRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CancelarCompraValePedagio(request, requestBody);
                TargetComum.SaveXml("CancelarCompraValePedagio", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCancelarCompraValePedagioResponse(retorno);
            }
        }

        /// <summary>
        /// A successful cancellation here only sets Sucesso; no database record is touched.
        /// </summary>
        private RetornoWSDrateVio ProcessaCancelarCompraValePedagioResponse(CancelaCompraValePedagioResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete route search, built by the parameterless ObtemBuscaRoteiroRequest.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio BuscarRoteiro()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaRoteiroRequest requestBody = ObtemBuscaRoteiroRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarRoteiro(request, requestBody);
                TargetComum.SaveXml("BuscarRoteiro", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarRoteiroResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the route search.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarRoteiroResponse(ResultadoPaginadoRoteiroResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete route registration.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio CadastrarRoteiro()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            RoteiroRequest requestBody = ObtemRoteiroRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CadastrarRoteiro(request, requestBody);
                TargetComum.SaveXml("CadastrarRoteiro", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCadastrarRoteiroResponse(retorno);
            }
        }

        /// <summary>
        /// Any identifier the route registration returns is reachable only through DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarRoteiroResponse(RoteiroResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete custom route registration.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio CadastrarRoteiroCustomizado()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            CadastroRoteiroCustomizadoRequest requestBody = ObtemCadastroRoteiroCustomizadoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CadastrarRoteiroCustomizado(request, requestBody);
                TargetComum.SaveXml("CadastrarRoteiroCustomizado", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCadastrarRoteiroCustomizadoResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the custom route registration.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarRoteiroCustomizadoResponse(CadastroRoteiroCustomizadoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete listing of client routes.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio ListarRotas()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            ListarRotaClienteRequest requestBody = ObtemListarRotaClienteRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.ListarRotas(request, requestBody);
                TargetComum.SaveXml("ListarRotas", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaListarRotasResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the paged route list.
        /// </summary>
        private RetornoWSDrateVio ProcessaListarRotasResponse(ResultadoPaginadoListarRotasClienteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete route cost query.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio ObterCustoRota()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            ObtencaoCustoRotaRequest requestBody = ObtemObtencaoCustoRotaRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.ObterCustoRota(request, requestBody);
                TargetComum.SaveXml("ObterCustoRota", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaObterCustoRotaResponse(retorno);
            }
        }

        /// <summary>
        /// The cost figures stay inside DataObject; nothing is copied into flat fields.
        /// </summary>
        private RetornoWSDrateVio ProcessaObterCustoRotaResponse(ObtencaoCustoRotaResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete confirmation of a tag-based toll.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio ConfirmarPedagioTAG()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            ConfirmacaoPedagioRequest requestBody = ObtemConfirmacaoPedagioRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.ConfirmarPedagioTAG(request, requestBody);
                TargetComum.SaveXml("ConfirmarPedagioTAG", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaConfirmarPedagioTAGResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the toll confirmation.
        /// </summary>
        private RetornoWSDrateVio ProcessaConfirmarPedagioTAGResponse(ConfirmarPedagioResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Obsolete plate change on a tag-based toll purchase.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio TrocarPlacaCompraValePedagioTAG()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            TrocaPlacaCompraValePedagioTAGRequest requestBody = ObtemTrocaPlacaCompraValePedagioTAGRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.TrocarPlacaCompraValePedagioTAG(request, requestBody);
                TargetComum.SaveXml("TrocarPlacaCompraValePedagioTAG", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaTrocarPlacaCompraValePedagioTAGResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the plate change.
        /// </summary>
        private RetornoWSDrateVio ProcessaTrocarPlacaCompraValePedagioTAGResponse(TrocaPlacaCompraValePedagioTAGResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

		/// <summary>
		/// Fetches the current state of this payment's operation. It is one of the few wrappers
		/// whose mapper fills the flat result fields, not just DataObject.
		/// </summary>
		public RetornoWSDrateVio BuscarOperacaoTransporte()
		{
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaOperacaoTransporteRequest requestBody = ObtemBuscaOperacaoTransporteRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarOperacaoTransporte(request, requestBody);
                TargetComum.SaveXml("BuscarOperacaoTransporte", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaBuscarOperacaoTransporteResponse(retorno);
            }
		}

        /// <summary>
        /// Sends both the stored administrator trip id, or null when none is stored, and the stored
        /// CIOT, on page 1 with one item.
        /// </summary>
        private BuscaOperacaoTransporteRequest ObtemBuscaOperacaoTransporteRequest()
        {
            return new BuscaOperacaoTransporteRequest() 
            { 
                QuantidadeItensPorPagina = 1,
                NumeroPagina = 1,
                IdOperacao = this.ObtemIdOperacaoTransporte(),
                CIOT = this.PEF.NumeroCIOT
            };
        }

        /// <summary>
        /// Beyond the Erro mapping, when at least one item comes back, the first item supplies the
        /// CIOT, the raw status, the status converted to the internal situation, the operation id
        /// as text and the service message. With no items and no Erro, Sucesso is true but those
        /// fields stay unset.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarOperacaoTransporteResponse(ResultadoPaginadoOperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
                // Only the first item is ever read, which fits the one-item page requested by the
                // builder.
                if (retorno.Itens.Count() > 0)
                {
                    r.NumeroCIOT = retorno.Itens.FirstOrDefault().CIOT;
                    r.CodigoSituacaoAdministradora = retorno.Itens.FirstOrDefault().StatusOperacao;
                    // The raw status goes to CodigoSituacaoAdministradora unchanged, and its
                    // translation by TargetComum.ConverteSituacaoTarget goes to
                    // CodigoSituacaoDrateVio, so callers get both codes.
                    r.CodigoSituacaoDrateVio = TargetComum.ConverteSituacaoTarget(retorno.Itens.FirstOrDefault().StatusOperacao);
                    r.IdViagemAdministradora = retorno.Itens.FirstOrDefault().IdOperacaoTransporte.ToString();
                    r.MensagemCompleta = retorno.Itens.FirstOrDefault().MensagemRetorno;
                }
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Issues the same card lookup as BuscarCartoesPortador for the given document. It does not
        /// call SaveXml; instead, a failure is written to the payment's return log by the mapper
        /// below.
        /// </summary>
        public RetornoWSDrateVio ConsultarCartaoFavorecido(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            BuscaCartoesRequest requestBody = ObtemBuscaCartoesRequest(pCnpjCpfCodigo);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.BuscarCartoesPortador(request, requestBody);
                return ProcessaConsultarCartaoFavorecido(retorno);
            }
        }

        /// <summary>
        /// On failure, besides the usual mapping, writes the service message to the return log of
        /// this PEF (Grupo, Empresa, SequenciaPEF) under the
        /// TipoProcessamento.ConsultarCartoesFavorecido processing type.
        /// </summary>
        private RetornoWSDrateVio ProcessaConsultarCartaoFavorecido(BuscarCartoesResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
                // Any exception from writing the log is swallowed, so a logging failure never
                // replaces the Sucesso false result that is being returned.
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.ConsultarCartoesFavorecido, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", r.MensagemCompleta));
                }
                catch (Exception)
                { }
                
            }
            return r;
        }

        public RetornoWSDrateVio AssociarSubstituirCartao(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo, string pNumeroCartao)
        {
            return null;
        }

        /// <summary>
        /// Registers the transport operation with the literal instruction 1. The builder makes up
        /// to eight remote calls first to check or register the parties, and any of them can throw
        /// before the main call is made.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarOperacaoTransporte()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            OperacaoTransporteRequest requestBody = ObtemCadastrarAtualizarOperacaoTransporteRequest(1);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CadastrarAtualizarOperacaoTransporte(request, requestBody);
                TargetComum.SaveXml("CadastrarAtualizarOperacaoTransporte", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCadastrarAtualizarOperacaoTransporteResponse(retorno);
            }
        }

        /// <summary>
        /// Runs the four party checks in a fixed order: transporter, driver, recipient, contracting
        /// party. Each failure throws at once, so a driver failure means the recipient and
        /// contracting party are never checked. Only after all four pass does it fill the operation
        /// request from PEF.
        /// </summary>
        private OperacaoTransporteRequest ObtemCadastrarAtualizarOperacaoTransporteRequest(int instrucao)
        {
            // Reused for each check's result. Each Verificar method returns a new object, so
            // nothing carries over between checks.
            RetornoWSDrateVio r = null;
            OperacaoTransporteRequest request = new OperacaoTransporteRequest();
            // TRANSPORTADOR
            r = this.VerificarTransportador();
            // The exception embeds the party's Codigo and the service message, so the caller sees
            // which registration failed and why.
            if (!r.Sucesso) throw new Exception("Ocorreu o seguinte erro no cadastro do Transportador " + this.PEF.Contratado.Codigo + " na Administradora: " + r.MensagemCompleta + ".");
            // VERIFICA MOTORISTA
            r = this.VerificaMotorista();
            if (!r.Sucesso) throw new Exception("Ocorreu o seguinte erro no cadastro do Motorista " + this.PEF.Motorista.Codigo + " na Administradora: " + r.MensagemCompleta + ".");
            // VERIFICA DESTINATÁRIO
            r = this.VerificarDestinatario();
            if (!r.Sucesso) throw new Exception("Ocorreu o seguinte erro no cadastro do Destinatário " + this.PEF.Destinatario.Codigo + " na Administradora: " + r.MensagemCompleta + ".");
            // VERIFICA CONTRATANTE
            r = this.VerificarContratante();
            if (!r.Sucesso) throw new Exception("Ocorreu o seguinte erro no cadastro do Contratante " + this.PEF.Contratante.Codigo + " na Administradora: " + r.MensagemCompleta + ".");
            request.Instrucao = instrucao;
            // Null when no administrator trip id is stored yet, which is the case the first time
            // an operation is sent. Otherwise it is the stored id parsed as int, so the call
            // targets that existing operation.
            request.IdOperacaoTransporte = this.ObtemIdOperacaoTransporte();
            request.CodigoCentroDeCusto = null;
            // NCM comes from the documents' cargo nature: one distinct value is sent as is,
            // otherwise "0001" (see ObtemNCM).
            request.NCM = ObtemNCM();
            request.ProprietarioCarga = (int)ProprietarioCarga.CONTRATADO;
            request.PesoCarga = this.PEF.PesoTotalCarga;
            // An aggregated payment sends operation type 3; any other payment sends 1.
            request.TipoOperacao = this.PEF.Agregado ? 3 : 1;
            request.MunicipioOrigemCodigoIBGE = this.PEF.EnderecoOrigem.CodigoIbgeCidade;
            request.MunicipioDestinoCodigoIBGE = this.PEF.EnderecoDestino.CodigoIbgeCidade;
            request.DataHoraInicio = this.PEF.DtPrevisaoSaida;
            // DtPrevisaoChegada is nullable and read with .Value, so a payment without an expected
            // arrival throws an InvalidOperationException here, after the party checks have
            // already made their remote calls.
            request.DataHoraTermino = this.PEF.DtPrevisaoChegada.Value;
            request.CPFCNPJContratado = this.PEF.Contratado.Codigo;
            request.ValorFrete = this.PEF.ValorTotalFrete;
            // Fuel, other expenses, ICMS/ISSQN and the advance discount are always sent as zero,
            // whatever the payment holds.
            request.ValorCombustivel = 0;
            request.ValorPedagio = this.PEF.ValorTotalPedagio;
            request.ValorDespesas = 0;
            request.ValorImpostoSestSenat = this.PEF.ValorTotalSestSenat;
            request.ValorImpostoIRRF = this.PEF.ValorTotalIRRF;
            request.ValorImpostoINSS = this.PEF.ValorTotalINSS;
            request.ValorImpostoIcmsIssqn = 0;
            request.ModoCompraValePedagio = 4;
            // Throws if the payment's vehicle category has no mapping for this administrator.
            request.CategoriaVeiculo = this.ObtemCategoriaVeiculo();
            request.NomeMotorista = string.IsNullOrEmpty(this.PEF.Motorista.NomeFantasia) ? this.PEF.Motorista.RazaoSocial : this.PEF.Motorista.NomeFantasia;
            request.CPFMotorista = this.PEF.Motorista.Codigo;
            request.RNTRCMotorista = this.PEF.Motorista.NumeroRntrc;
            // The internal sequence number identifies the financial item, so the service can link
            // the operation back to this PEF.
            request.ItemFinanceiro = this.PEF.SequenciaPEF.ToString();
            request.Parcelas = this.ObtemParcelas();
            // True exactly when ObtemParcelas returned one entry. An advance plus a balance gives
            // two entries and therefore false.
            request.ParcelaUnica = request.Parcelas.Count() == 1;
            request.Veiculos = this.ObtemVeiculos();
            request.IdRotaModelo = null;
            request.DeduzirImpostos = false;
            // Bank fees are the sum of the withdrawal and transfer fee totals: 12.50 and 7.50 send
            // 20.00.
            request.TarifasBancarias = this.PEF.ValorTotalTarifaSaque + this.PEF.ValorTotalTarifaTransferencia;
            request.QuantidadeTarifasBancarias = 8;
            // Joins five identifiers with hyphens. Grupo 1, Empresa 2, Filial 3, Unidade 4 and
            // SequenciaPEF 150 give "1-2-3-4-150".
            request.IdIntegrador = string.Format("{0}-{1}-{2}-{3}-{4}", this.PEF.Grupo, this.PEF.Empresa, this.PEF.Filial, this.PEF.Unidade, this.PEF.SequenciaPEF);
            request.ValorDescontoAntecipado = 0;
            // The recipient and contracting-party documents match the participants the checks
            // above have just confirmed or registered.
            request.CPFCNPJParticipanteDestinatario = this.PEF.Destinatario.Codigo;
            request.CPFCNPJParticipanteContratante = this.PEF.Contratante.Codigo;
            // Subcontractor, consignee and seal number are always sent as empty strings.
            request.CPFCNPJParticipanteSubcontratante = "";
            request.CPFCNPJParticipanteConsignatario = "";
            request.NumeroLacreTransporteCombustivel = "";
            request.ListaDestinatariosAdicionais = this.ObtemListaDestinatariosAdicionais();
            request.NumeroCartaoValePedagio = this.PEF.numerocartaovalepedagio;
            request.Quitacao = false;
            // Quitacao is false, and the settlement data comes from ObtemDadosQuitacao.
            request.DadosQuitacao = this.ObtemDadosQuitacao();
            request.DocumentoValePedagio = "";

            return request;
        }

        /// <summary>
        /// Converts the stored administrator trip id to int?. A null or empty value gives null; any
        /// other value is parsed with int.Parse and throws a FormatException if not numeric. The
        /// search, register and cancel requests all depend on it.
        /// </summary>
        private int? ObtemIdOperacaoTransporte()
        {
            if (string.IsNullOrEmpty(this.PEF.IDViagemAdministradora))
                return null;
            return int.Parse(this.PEF.IDViagemAdministradora);
        }

        /// <summary>
        /// On success, copies the operation id, raw status, converted situation and CIOT into the
        /// stored payment record. The in-memory PEF is not changed, so later calls on this instance
        /// still see the old IDViagemAdministradora.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarOperacaoTransporteResponse(OperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
                // Re-reads the payment from the database by Grupo, Empresa and SequenciaPEF
                // instead of changing this.PEF. The update below is applied to that fresh copy.
                DrateVio.Virtual.Types.PagamentoEletronicoFrete pef = new PagamentoEletronicoFrete(this.Conexao).Select(this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF);
                pef.IDViagemAdministradora = retorno.IdOperacaoTransporte.ToString();
                // The same conversion as in the operation search, so both paths write matching
                // internal situations.
                pef.SituacaoPEF = TargetComum.ConverteSituacaoTarget(retorno.StatusOperacao);
                pef.SituacaoAdministradora = retorno.StatusOperacao;
                pef.NumeroCIOT = retorno.CIOT;
                // The update goes through a second PagamentoEletronicoFrete instance on the same
                // connection and only runs when Erro is null; a failed registration writes
                // nothing.
                new PagamentoEletronicoFrete(this.Conexao).Update(pef);
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Cancels the operation remotely with the given reason, and on success also cancels the
        /// payment internally.
        /// </summary>
        public RetornoWSDrateVio CancelarOperacaoTransporte(string motivocancelamento)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            CancelamentoOperacaoRequest requestBody = ObtemCancelamentoOperacaoRequest(motivocancelamento);
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CancelarOperacaoTransporte(request, requestBody);
                TargetComum.SaveXml("CancelarOperacaoTransporte", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCancelarOperacaoTransporteResponse(retorno, motivocancelamento);
            }
        }

        /// <summary>
        /// Reads .Value of the stored trip id, so a payment that was never registered with the
        /// service throws an InvalidOperationException before any connection is opened.
        /// </summary>
        private CancelamentoOperacaoRequest ObtemCancelamentoOperacaoRequest(string motivocancelamento)
        {
            return new CancelamentoOperacaoRequest() { IdOperacao = this.ObtemIdOperacaoTransporte().Value, MotivoCancelamento = motivocancelamento };
        }

        private RetornoWSDrateVio ProcessaCancelarOperacaoTransporteResponse(CancelamentoOperacaoResponse retorno, string pMotivoCancelamento)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                // The internal cancellation runs only on this branch. It receives the reason and
                // the ProtocoloCancelamento returned by the service, so a remote failure leaves
                // the local payment as it was.
                r.Sucesso = true;
                // CANCELA NO DRATEVIO - INTERNAMENTE
                new PagamentoEletronicoFrete(this.Conexao).CancelarIxlaNor(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, 6, pMotivoCancelamento, retorno.ProtocoloCancelamento, (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoPagamentoEletronicoFrete.PROCESSANDO, "", 2);
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Declares the operation. The body is built by the parameterless
        /// ObtemDeclaracaoOperacaoTransporteRequest, so the request content comes from instance
        /// state.
        /// </summary>
        public RetornoWSDrateVio DeclararOperacaoTransporte(string pIDOperacaoTransporte)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            DeclaracaoOperacaoTransporteRequest requestBody = ObtemDeclaracaoOperacaoTransporteRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.DeclararOperacaoTransporte(request, requestBody);
                TargetComum.SaveXml("DeclararOperacaoTransporte", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaDeclararOperacaoTransporteResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the declaration; no local record is updated here.
        /// </summary>
        private RetornoWSDrateVio ProcessaDeclararOperacaoTransporteResponse(DeclaracaoOperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Closes the operation, with the request built by
        /// ObtemEncerramentoOperacaoTransporteRequest.
        /// </summary>
        public RetornoWSDrateVio EncerrarOperacaoTransporte()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            EncerramentoOperacaoTransporteRequest requestBody = ObtemEncerramentoOperacaoTransporteRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.EncerrarOperacaoTransporte(request, requestBody);
                TargetComum.SaveXml("EncerrarOperacaoTransporte", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaEncerrarOperacaoTransporteResponse(retorno);
            }
        }

        /// <summary>
        /// Only sets the result; unlike registration and cancellation, closing makes no database
        /// update here.
        /// </summary>
        private RetornoWSDrateVio ProcessaEncerrarOperacaoTransporteResponse(EncerramentoOperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Finalises the operation, with the request built by
        /// ObtemFinalizacaoOperacaoTransporteRequest.
        /// </summary>
        public RetornoWSDrateVio FinalizarOperacaoTransporte()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            FinalizacaoOperacaoTransporteRequest requestBody = ObtemFinalizacaoOperacaoTransporteRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.FinalizarOperacaoTransporte(request, requestBody);
                TargetComum.SaveXml("FinalizarOperacaoTransporte", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaFinalizarOperacaoTransporteResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the finalisation; no local state changes.
        /// </summary>
        private RetornoWSDrateVio ProcessaFinalizarOperacaoTransporteResponse(FinalizacaoOperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Searches the contracting party as an active participant. Only if that search reports an
        /// error does it register the party with TipoInstrucao.INCLUIR, so it makes one or two
        /// remote calls, and the last result is what the operation builder checks.
        /// </summary>
        private RetornoWSDrateVio VerificarContratante()
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r = this.BuscarParticipante(this.PEF.Contratante.Codigo, true);
            if (!r.Sucesso) r = this.CadastrarAtualizarContratante((int)TipoInstrucao.INCLUIR);
            return r;
        }

        /// <summary>
        /// Same search-then-register sequence for the recipient, using the recipient's Codigo.
        /// </summary>
        private RetornoWSDrateVio VerificarDestinatario()
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r = this.BuscarParticipante(this.PEF.Destinatario.Codigo, true);
            if (!r.Sucesso) r = this.CadastrarAtualizarDestinatario((int)TipoInstrucao.INCLUIR);
            return r;
        }

        /// <summary>
        /// Searches the active driver and, on error, registers it. The registration step can throw
        /// from validation of the driver's data, and that exception reaches the operation builder
        /// unchanged.
        /// </summary>
        private RetornoWSDrateVio VerificaMotorista()
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r = this.BuscarMotorista(true);
            if (!r.Sucesso) r = this.CadastrarAtualizarMotorista((int)TipoInstrucao.INCLUIR);
            return r;
        }

        /// <summary>
        /// Searches the transporter and, on error, registers it. Registration validates the
        /// contracted party's data first and throws if fields are missing.
        /// </summary>
        private RetornoWSDrateVio VerificarTransportador()
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r = this.BuscarTransportador();
            if (!r.Sucesso) r = this.CadastrarAtualizarTransportador((int)TipoInstrucao.INCLUIR);
            return r;
        }

        /// <summary>
        /// Builds the contracting party's participant request and sends it through the shared
        /// participant call.
        /// </summary>
        private RetornoWSDrateVio CadastrarAtualizarContratante(int instrucao)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            ParticipanteRequest participanteRequest = this.ObtemParticipanteContratante(instrucao);
            return this.CadastrarAtualizarParticipante(participanteRequest);
        }

        /// <summary>
        /// Maps the contracting party onto a participant with no required-field validation, unlike
        /// the driver and transporter builders. Empty fields are sent as they are.
        /// </summary>
        private ParticipanteRequest ObtemParticipanteContratante(int instrucao)
        {
            return new ParticipanteRequest()
            {
                Instrucao = instrucao,
                IdDmTipoPessoa = this.PEF.Contratante.Codigo.Length > 11 ? 2 : 1,
                Nome = string.IsNullOrEmpty(this.PEF.Contratante.NomeFantasia) ? this.PEF.Contratante.RazaoSocial : this.PEF.Contratante.NomeFantasia,
                RazaoSocial = this.PEF.Contratante.RazaoSocial,
                CPFCNPJ = this.PEF.Contratante.Codigo,
                Endereco = this.PEF.Contratante.Endereco,
                Bairro = this.PEF.Contratante.Bairro,
                CEP = this.PEF.Contratante.Cep.ToString().PadLeft(8, '0'),
                MunicipioCodigoIBGE = this.PEF.Contratante.GetCustomFieldValue<int>("CidadeCodigoIBGE"),
                Ativo = true,
                Email = this.PEF.Contratante.Email,
                Telefone = this.PEF.Contratante.Fone,
                TelefoneCelular = this.PEF.Contratante.Celular
            };
        }

        /// <summary>
        /// Same flow as CadastrarAtualizarContratante, for the recipient.
        /// </summary>
        private RetornoWSDrateVio CadastrarAtualizarDestinatario(int instrucao)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            ParticipanteRequest participanteRequest = this.ObtemParticipanteDestinatario(instrucao);
            return this.CadastrarAtualizarParticipante(participanteRequest);
        }

        /// <summary>
        /// Recipient mapping, identical to the contracting party's except for the source party,
        /// including the length rule for the person type.
        /// </summary>
        private ParticipanteRequest ObtemParticipanteDestinatario(int instrucao)
        {
            return new ParticipanteRequest()
            {
                Instrucao = instrucao,
                IdDmTipoPessoa = this.PEF.Destinatario.Codigo.Length > 11 ? 2 : 1,
                Nome = string.IsNullOrEmpty(this.PEF.Destinatario.NomeFantasia) ? this.PEF.Destinatario.RazaoSocial : this.PEF.Destinatario.NomeFantasia,
                RazaoSocial = this.PEF.Destinatario.RazaoSocial,
                CPFCNPJ = this.PEF.Destinatario.Codigo,
                Endereco = this.PEF.Destinatario.Endereco,
                Bairro = this.PEF.Destinatario.Bairro,
                CEP = this.PEF.Destinatario.Cep.ToString().PadLeft(8, '0'),
                MunicipioCodigoIBGE = this.PEF.Destinatario.GetCustomFieldValue<int>("CidadeCodigoIBGE"),
                Ativo = true,
                Email = this.PEF.Destinatario.Email,
                Telefone = this.PEF.Destinatario.Fone,
                TelefoneCelular = this.PEF.Destinatario.Celular
            };
        }

        /// <summary>
        /// Takes the distinct NaturezaMercadoria values of all documents. Exactly one distinct
        /// value is returned as is; none or several give "0001". Three documents all with "1006"
        /// send "1006", while "1006" and "2204" send "0001". If every document has a null nature,
        /// the single distinct value is null and null is returned.
        /// </summary>
        private string ObtemNCM()
        {
            IEnumerable<string> naturezaCarga = this.PEF.Documentos.Select(doc => doc.NaturezaMercadoria).Distinct();
            if (naturezaCarga != null && naturezaCarga.Any() && naturezaCarga.Count() <= 1)
                return naturezaCarga.FirstOrDefault();
            else
                return "0001";
        }
        
        /// <summary>
        /// Translates the payment's internal vehicle category into the administrator's code through
        /// the mapping table. A missing mapping throws with the category in the message, and a
        /// mapped value that is not numeric makes int.Parse throw.
        /// </summary>
        private int ObtemCategoriaVeiculo()
        {
            DrateVio.Virtual.Types.AdministradoraPEF_CategoriaVeiculo administradorapefcategoriaveiculo = new DrateVio.Virtual.BLL.AdministradoraPEF_CategoriaVeiculo(this.Conexao).Select((int)EAdministradoraPEF.TARGET, this.PEF.categoriaveiculo);
            if (administradorapefcategoriaveiculo == null) throw new Exception("Não foi possível localizar a categoria de veículo " + this.PEF.categoriaveiculo + " para a administradora TARGET.");
            return int.Parse(administradorapefcategoriaveiculo.CategoriaVeiculo);
        }

        /// <summary>
        /// Builds the instalments in a fixed order. All advance parcels are merged into one entry,
        /// then all balance parcels into one entry, then every other parcel is sent on its own as
        /// an intermediate one. Every entry is sent with NumeroParcela 0 and
        /// ProcessarAutomaticamente false.
        /// </summary>
        private OperacaoTransporteParcelaRequest[] ObtemParcelas()
        {
            List<OperacaoTransporteParcelaRequest> r = new List<OperacaoTransporteParcelaRequest>();
            // ADIANTAMENTO
            if (this.PEF.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.ADIANTAMENTO).Count() > 0)
            {
                // Merges the advances: values are summed and the latest due date is used. Advances
                // of 300 due on the 10th and 200 due on the 15th become one entry of 500 due on
                // the 15th. The payment details come from InformacoesAdiantamentoFrete, where
                // Cheque maps to CHEQUE and any other form to TED.
                r.Add(new OperacaoTransporteParcelaRequest()
                { 
                    DescricaoParcela = "Adiantamento",
                    Valor = this.PEF.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.ADIANTAMENTO).Select(x => x.Valor).Sum(),
                    NumeroParcela = 0,
                    DataVencimento = this.PEF.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.ADIANTAMENTO).Select(x => x.DtVencimento).Max(),
                    TipoDaParcela = (int)TipoParcela.ADIANTAMENTO,
                    FormaPagamento = this.PEF.InformacoesAdiantamentoFrete.FormaPagamento == DrateVio.Virtual.Types.PEF.Enums.FormaPagamento.Cheque ? (int)TipoFormaPagamento.CHEQUE : (int)TipoFormaPagamento.TED,
                    CartaoPagamento = this.PEF.InformacoesAdiantamentoFrete.NumeroCartao,
                    CodigoBanco = this.PEF.InformacoesAdiantamentoFrete.Banco.HasValue ? this.PEF.InformacoesAdiantamentoFrete.Banco.Value.ToString() : null,
                    AgenciaDeposito = this.PEF.InformacoesAdiantamentoFrete.Agencia,
                    ContaDeposito = this.PEF.InformacoesAdiantamentoFrete.Conta,
                    DigitoContaDeposito = this.PEF.InformacoesAdiantamentoFrete.DigitoConta,
                    ProcessarAutomaticamente = false,
                    IdOperacaoTransporteParcela = null,
                    FlagContaPoupanca = this.PEF.InformacoesAdiantamentoFrete.TipoConta == TipoContaDepositoFrete.Poupanca,
                    VariacaoContaPoupanca = null,
                    ItemFinanceiroParcela = null
                });
            }
            // SALDO
            if (this.PEF.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.SALDO).Count() > 0)
            {
                // Same merge for balance parcels, summing values and keeping the latest due date,
                // with payment details from InformacoesSaldoFrete.
                r.Add(new OperacaoTransporteParcelaRequest()
                    {
                        DescricaoParcela = "Saldo",
                        Valor = this.PEF.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.SALDO).Select(x => x.Valor).Sum(),
                        NumeroParcela = 0,
                        DataVencimento = this.PEF.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.SALDO).Select(x => x.DtVencimento).Max(),
                        TipoDaParcela = (int)TipoParcela.SALDO,
                        FormaPagamento = this.PEF.InformacoesSaldoFrete.FormaPagamento == DrateVio.Virtual.Types.PEF.Enums.FormaPagamento.Cheque ? (int)TipoFormaPagamento.CHEQUE : (int)TipoFormaPagamento.TED,
                        CartaoPagamento = this.PEF.InformacoesSaldoFrete.NumeroCartao,
                        CodigoBanco = this.PEF.InformacoesSaldoFrete.Banco.HasValue ? this.PEF.InformacoesSaldoFrete.Banco.Value.ToString() : null,
                        AgenciaDeposito = this.PEF.InformacoesSaldoFrete.Agencia,
                        ContaDeposito = this.PEF.InformacoesSaldoFrete.Conta,
                        DigitoContaDeposito = this.PEF.InformacoesSaldoFrete.DigitoConta,
                        ProcessarAutomaticamente = false,
                        IdOperacaoTransporteParcela = null,
                        FlagContaPoupanca = this.PEF.InformacoesSaldoFrete.TipoConta == TipoContaDepositoFrete.Poupanca,
                        VariacaoContaPoupanca = null,
                        ItemFinanceiroParcela = null
                    });
            }
            // OUTRAS PARCELAS
            foreach (DrateVio.Virtual.Types.PEF.Parcela parcela in this.PEF.Parcelas.Where(x => x.TipoCalculo != TipoCalculo.SALDO && x.TipoCalculo != TipoCalculo.ADIANTAMENTO))
            {
                // Each remaining parcel keeps its own value and due date but borrows the balance's
                // payment details, so it is paid to the same account or card as the balance.
                r.Add(new OperacaoTransporteParcelaRequest()
                {
                    DescricaoParcela = "Intermediária",
                    Valor = parcela.Valor,
                    NumeroParcela = 0,
                    DataVencimento = parcela.DtVencimento,
                    TipoDaParcela = (int)TipoParcela.INTERMEDIARIA,
                    FormaPagamento = this.PEF.InformacoesSaldoFrete.FormaPagamento == DrateVio.Virtual.Types.PEF.Enums.FormaPagamento.Cheque ? (int)TipoFormaPagamento.CHEQUE : (int)TipoFormaPagamento.TED,
                    CartaoPagamento = this.PEF.InformacoesSaldoFrete.NumeroCartao,
                    CodigoBanco = this.PEF.InformacoesSaldoFrete.Banco.HasValue ? this.PEF.InformacoesSaldoFrete.Banco.Value.ToString() : null,
                    AgenciaDeposito = this.PEF.InformacoesSaldoFrete.Agencia,
                    ContaDeposito = this.PEF.InformacoesSaldoFrete.Conta,
                    DigitoContaDeposito = this.PEF.InformacoesSaldoFrete.DigitoConta,
                    ProcessarAutomaticamente = false,
                    IdOperacaoTransporteParcela = null,
                    FlagContaPoupanca = this.PEF.InformacoesSaldoFrete.TipoConta == TipoContaDepositoFrete.Poupanca,
                    VariacaoContaPoupanca = null,
                    ItemFinanceiroParcela = null
                });
            }
            // With only an advance the array has one entry, which makes ParcelaUnica true in the
            // operation request.
            return r.ToArray<OperacaoTransporteParcelaRequest>();
        }

        /// <summary>
        /// Sends up to four plates in order: tractor, then trailers 1 to 3. Null or empty plates
        /// are skipped, so a tractor with one trailer gives two entries. Every vehicle carries the
        /// contracted party's RNTRC, not a per-vehicle one.
        /// </summary>
        private OperacaoTransporteVeiculoRequest[] ObtemVeiculos()
        {
            List<OperacaoTransporteVeiculoRequest> listaVeiculos = new List<OperacaoTransporteVeiculoRequest>();
            List<string> listaPlacas = new List<string>();
            listaPlacas.Add(this.PEF.PlacaVeiculo);
            listaPlacas.Add(this.PEF.PlacaCarreta1);
            listaPlacas.Add(this.PEF.PlacaCarreta2);
            listaPlacas.Add(this.PEF.PlacaCarreta3);
            foreach (var placa in listaPlacas)
            {
                if (!string.IsNullOrEmpty(placa))
                {
                    OperacaoTransporteVeiculoRequest veiculo = new OperacaoTransporteVeiculoRequest { Placa = placa, RNTRC = this.PEF.Contratado.NumeroRntrc };
                    listaVeiculos.Add(veiculo);
                }
            }
            return listaVeiculos.ToArray();
        }

        private ParticipanteDestinatarioAdicionalRequest[] ObtemListaDestinatariosAdicionais()
        {
            return null;
        }

        private DadosQuitacaoFreteRequest ObtemDadosQuitacao()
        {
            return null;
        }

        /// <summary>
        /// Registers or updates the settlement data of the operation, built by
        /// ObtemDadosQuitacaoOperacaoTransporteRequest.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarDadosQuitacaoOperacaoTransporte()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            CadastroAtualizacaoDadosQuitacaoRequest requestBody = ObtemDadosQuitacaoOperacaoTransporteRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CadastrarAtualizarDadosQuitacaoOperacaoTransporte(request, requestBody);
                TargetComum.SaveXml("CadastrarAtualizarDadosQuitacaoOperacaoTransporte", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCadastrarAtualizarDadosQuitacaoOperacaoTransporteResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the settlement data update.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarDadosQuitacaoOperacaoTransporteResponse(CadastroAtualizacaoDadosQuitacaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Pays one instalment of the operation, with the body built by
        /// ObtemPagamentoParcelaRequest.
        /// </summary>
        public RetornoWSDrateVio PagarParcelaIndividual()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            PagamentoParcelaRequest requestBody = ObtemPagamentoParcelaRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.PagarParcelaIndividual(request, requestBody);
                TargetComum.SaveXml("PagarParcelaIndividual", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaPagarParcelaIndividualResponse(retorno);
            }
        }

        /// <summary>
        /// A successful payment only sets Sucesso; the parcel records in PEF are not updated here.
        /// </summary>
        private RetornoWSDrateVio ProcessaPagarParcelaIndividualResponse(PagamentoParcelaIndividualResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Registers an extra instalment on the operation.
        /// </summary>
        public RetornoWSDrateVio RegistrarParcelaAdicional()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            ParcelaAdicionalRequest requestBody = ObtemParcelaAdicionalRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.RegistrarParcelaAdicional(request, requestBody);
                TargetComum.SaveXml("RegistrarParcelaAdicional", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaRegistrarParcelaAdicionalResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the extra instalment; any returned identifier stays in
        /// DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaRegistrarParcelaAdicionalResponse(ParcelaAdicionalResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Sends a rectification of the operation, with the request built by
        /// ObtemRetificacaoOperacaoTransporteRequest.
        /// </summary>
        public RetornoWSDrateVio RetificarOperacaoTransporte()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            RetificacaoOperacaoTransporteRequest requestBody = ObtemRetificacaoOperacaoTransporteRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.RetificarOperacaoTransporte(request, requestBody);
                TargetComum.SaveXml("RetificarOperacaoTransporte", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaRetificarOperacaoTransporteResponse(retorno);
            }
        }

        /// <summary>
        /// Unlike registration, a successful rectification writes nothing back to the payment
        /// record.
        /// </summary>
        private RetornoWSDrateVio ProcessaRetificarOperacaoTransporteResponse(RetificacaoOperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Asks the service to calculate the freight table value.
        /// </summary>
        public RetornoWSDrateVio CalcularValorTabelaFrete()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            CalculoValorTabelaFreteRequest requestBody = ObtemCalculoValorTabelaFreteRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.CalcularValorTabelaFrete(request, requestBody);
                TargetComum.SaveXml("CalcularValorTabelaFrete", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaCalcularValorTabelaFreteResponse(retorno);
            }
        }

        /// <summary>
        /// The calculated values are only in DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaCalcularValorTabelaFreteResponse(CalculoValorTabelaFreteResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Fetches the settlement details of the operation.
        /// </summary>
        public RetornoWSDrateVio ObterDetalhesQuitacao()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            ObterDetalhesQuitacaoRequest requestBody = ObtemObterDetalhesQuitacaoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.ObterDetalhesQuitacao(request, requestBody);
                TargetComum.SaveXml("ObterDetalhesQuitacao", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaObterDetalhesQuitacaoResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the settlement details.
        /// </summary>
        private RetornoWSDrateVio ProcessaObterDetalhesQuitacaoResponse(DetalhesQuitacaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Queries the transporter's status at ANTT. It logs under the name
        /// "ConsultarSituacaoTransportadorANTT", while the remote method spells it "Antt".
        /// </summary>
        public RetornoWSDrateVio ConsultarSituacaoTransportadorANTT()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            ConsultaSituacaoTransportadorAnttRequest requestBody = ObtemConsultaSituacaoTransportadorAnttRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.ConsultarSituacaoTransportadorAntt(request, requestBody);
                TargetComum.SaveXml("ConsultarSituacaoTransportadorANTT", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaConsultarSituacaoTransportadorAnttResponse(retorno);
            }
        }

        /// <summary>
        /// The ANTT status data stays in DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaConsultarSituacaoTransportadorAnttResponse(ConsultaSituacaoTransportadorAnttResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Requests the issue of a document for the operation.
        /// </summary>
        public RetornoWSDrateVio EmitirDocumento()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            EmissaoDocumentoRequest requestBody = ObtemEmissaoDocumentoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.EmitirDocumento(request, requestBody);
                TargetComum.SaveXml("EmitirDocumento", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaEmitirDocumentoResponse(retorno);
            }
        }

        /// <summary>
        /// Any document content returned is reachable only through DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaEmitirDocumentoResponse(EmissaoDocumentoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Requests an access token with credentials only. No body is built, and, unlike most
        /// wrappers, it does not call SaveXml.
        /// </summary>
        public RetornoWSDrateVio GerarTokenParaAcesso()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.GerarTokenParaAcesso(request);
                return ProcessaGerarTokenParaAcessoResponse(retorno);
            }
        }

        /// <summary>
        /// The token is not copied into any named field, so callers read it from DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaGerarTokenParaAcessoResponse(GeraTokenParaAcessoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Makes a card payment outside the operation. The comentario parameter is not passed to
        /// the body builder, which takes no arguments.
        /// </summary>
        public RetornoWSDrateVio RealizarPagamentoAvulsoCartao(string comentario)
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            PagamentoAvulsoCartaoRequest requestBody = ObtemPagamentoAvulsoCartaoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.RealizarPagamentoAvulsoCartao(request, requestBody);
                TargetComum.SaveXml("RealizarPagamentoAvulsoCartao", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaRealizarPagamentoAvulsoCartaoResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the standalone card payment.
        /// </summary>
        private RetornoWSDrateVio ProcessaRealizarPagamentoAvulsoCartaoResponse(PagamentoAvulsoCartaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Makes a standalone fuel payment on a card.
        /// </summary>
        public RetornoWSDrateVio RealizarPagamentoCombustivelAvulsoCartao()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            CombustivelAvulsoCartaoRequest requestBody = ObtemCombustivelAvulsoCartaoRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.RealizarPagamentoCombustivelAvulsoCartao(request, requestBody);
                TargetComum.SaveXml("RealizarPagamentoCombustivelAvulsoCartao", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaRealizarPagamentoCombustivelAvulsoCartaoResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the fuel payment.
        /// </summary>
        private RetornoWSDrateVio ProcessaRealizarPagamentoCombustivelAvulsoCartaoResponse(CombustivelAvulsoCartaoResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Queries the ANTT status of a transport company, as distinct from the transporter query
        /// above.
        /// </summary>
        public RetornoWSDrateVio ConsultarSituacaoEmpresaTransportadorAntt()
        {
            AutenticacaoRequest request = ObtemAutenticacaoRequest();
            ConsultaSituacaoEmpresaTransportadorAnttRequest requestBody = ObtemConsultaSituacaoEmpresaTransportadorAnttRequest();
            using (var service = new BasicHttpBinding_FreteTMSService())
            {
                TargetComum.SetSecurityProtocol();
                var retorno = service.ConsultarSituacaoEmpresaTransportadorAntt(request, requestBody);
                TargetComum.SaveXml("ConsultarSituacaoEmpresaTransportadorAntt", "", Xml.Serializer(requestBody), Xml.Serializer(retorno));
                return ProcessaConsultarSituacaoEmpresaTransportadorAnttResponse(retorno);
            }
        }

        /// <summary>
        /// Erro-driven mapping for the company status query.
        /// </summary>
        private RetornoWSDrateVio ProcessaConsultarSituacaoEmpresaTransportadorAnttResponse(ConsultaSituacaoEmpresaTransportadorAnttResponse retorno)
        {
            RetornoWSDrateVio r = new RetornoWSDrateVio();
            r.DataObject = retorno;
            if (retorno.Erro == null)
            {
                r.Sucesso = true;
            }
            else
            {
                r.Sucesso = false;
                r.MensagemCompleta = retorno.Erro.MensagemErro;
            }
            return r;
        }

        /// <summary>
        /// Reads the web service user and password configured for the TARGET administrator and this
        /// payment's Grupo and Empresa. It runs on every wrapper call, so each remote call costs
        /// one database read first. A missing configuration throws, naming the group and company,
        /// before any client is opened.
        /// </summary>
        private AutenticacaoRequest ObtemAutenticacaoRequest()
        {
            DrateVio.Virtual.Types.AdministradoraPEF_Configuracao c = new DrateVio.Virtual.BLL.AdministradoraPEF_Configuracao(this.Conexao).Select((int)DrateVio.Virtual.Types.PEF.Enums.EAdministradoraPEF.TARGET, this.PEF.Grupo, this.PEF.Empresa);
            if (c == null) throw new Exception(string.Format("Não foi possível localizar as configurações da administradora TARGET para o Grupo {0} e empresa {1}.", this.PEF.Grupo, this.PEF.Empresa));
            return new AutenticacaoRequest() { Senha = c.SenhaWebService, Usuario = c.UsuarioWebService };
        }

    }
}
