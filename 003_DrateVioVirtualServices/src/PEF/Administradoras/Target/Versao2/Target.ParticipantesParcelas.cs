/*
 * Builds requests for a freight electronic payment held in this.PEF and exchanges them with the
 * administrator's SOAP web service. The participant checks look up a contratante, destinatário,
 * motorista or transportador first, and register it only when that lookup is not successful. The
 * Obtem… builders turn PEF data (parties, parcels, plates, NCM, vehicle category) into request
 * objects and fill each XmlSerializer …Specified flag. Each public operation builds authentication
 * and payload, sets the client URL and security protocol, calls the service, saves the XML,
 * archives request and response in the database, and then hands the response to a matching
 * Processa… method that turns the response's Erro into a RetornoWSDrateVio.
 */
using DrateVio.Virtual.Services.WS.PEF.TARGET2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using BLL = DrateVio.Virtual.BLL;
using Util = DrateVio.Virtual.Util;
using Request = DrateVio.Virtual.Services.WS.PEF.TARGET2.Request;
using Requisicao = DrateVio.Virtual.Services.WS.PEF.TARGET2.Requisicao;
using TargetBase = DrateVio.Virtual.Services.PEF.Administradoras.Target.Target;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
    public partial class Target : ITarget
    {
        #region METODOS PRIVADOS

        #region CADASTRAR, ATUALIZAR E VERIFICAR PARTICIPANTE

        /// <summary>
        /// Maps a finalization response to RetornoWSDrateVio. A null Erro means success; otherwise
        /// Sucesso is false, MensagemCompleta takes the service's error text, and that text is
        /// logged against the PEF's Grupo, Empresa and SequenciaPEF. The raw response is kept in
        /// DataObject in both cases, so callers can still read any fields the service returned.
        /// </summary>
        RetornoWSDrateVio ProcessaFinalizarOperacaoTransporteResponse(FinalizacaoOperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio result = new RetornoWSDrateVio();
            result.DataObject = retorno;

            if (retorno.Erro == null)
                result.Sucesso = true;
            else
            {
                result.Sucesso = false;
                result.MensagemCompleta = retorno.Erro.MensagemErro;

                // Logging the error is best effort: any exception from the write is swallowed, so
                // a database failure cannot replace the service's error result returned below.
                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, 0, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", result.MensagemCompleta));
                }
                catch { }
            }

            // Returns the same object whether the call succeeded or failed; callers must check
            // Sucesso rather than expect an exception.
            return result;
        }

        /// <summary>
        /// Método responsável por verificar se o contratante está cadastro na administradora.
        /// </summary>
        /// <returns>Objeto com o resultado do evento.</returns>
        private RetornoWSDrateVio VerificarContratante()
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            // Looks up the contratante by its CPF/CNPJ code. Any unsuccessful lookup, whether the
            // party is missing or the query itself failed, leads to a registration call with
            // instrucao 2, and that call's result replaces the lookup result.
            retorno = this.BuscarParticipante(this.PEF.Contratante.Codigo, true);

            if (!retorno.Sucesso)
                retorno = CadastrarAtualizarContratante(2);

            return retorno;
        }

        /// <summary>
        /// Método responsável por verificar se o destinatário está cadastro na administradora.
        /// </summary>
        /// <returns>Objeto com o resultado do evento.</returns>
        private RetornoWSDrateVio VerificarDestinatario()
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            // Same check-then-register pattern for the destinatário: a successful lookup is
            // returned as is, otherwise the registration result is returned.
            retorno = this.BuscarParticipante(this.PEF.Destinatario.Codigo, true);

            if (!retorno.Sucesso)
                retorno = CadastrarAtualizarDestinatario(2);

            return retorno;
        }

        /// <summary>
        /// Same check-then-register pattern for the driver: BuscarMotorista(true) runs first, and
        /// CadastrarAtualizarMotorista with instrucao 2 runs only when that lookup does not
        /// succeed.
        /// </summary>
        private RetornoWSDrateVio VerificaMotorista()
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            retorno = this.BuscarMotorista(true);

            if (!retorno.Sucesso)
                retorno = CadastrarAtualizarMotorista(2);

            return retorno;
        }

        /// <summary>
        /// Transporter variant of the pattern. Unlike the other three checks, it calls
        /// BuscarTransportador without an argument and registers with instrucao 1 instead of 2.
        /// </summary>
        private RetornoWSDrateVio VerificarTransportador()
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            retorno = BuscarTransportador();

            if (!retorno.Sucesso)
                retorno = CadastrarAtualizarTransportador(1);

            return retorno;
        }

        /// <summary>
        /// Builds the contratante participant request with the given instrucao and sends it through
        /// CadastrarAtualizarParticipante, returning that call's result unchanged.
        /// </summary>
        private RetornoWSDrateVio CadastrarAtualizarContratante(int instrucao)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            ParticipanteRequest participante = ObtemParticipanteContratante(instrucao);
            retorno = this.CadastrarAtualizarParticipante(participante);
            return retorno;
        }

        /// <summary>
        /// Copies the contratante's registration data into a ParticipanteRequest. The destinatário
        /// builder below does the same field by field, so a change to one mapping usually needs the
        /// same change in the other.
        /// </summary>
        private ParticipanteRequest ObtemParticipanteContratante(int instrucao)
        {
            var retorno = new ParticipanteRequest
            {
                Instrucao = instrucao
            };

            // Codes longer than 11 characters are treated as companies: a 14-digit CNPJ gives
            // IdDmTipoPessoa 2 and an 11-digit CPF gives 1.
            retorno.IdDmTipoPessoa = this.PEF.Contratante.Codigo.Length > 11 ? 2 : 1;
            // Nome prefers the trade name and falls back to the legal name when NomeFantasia is
            // null or empty.
            retorno.Nome = !string.IsNullOrEmpty(this.PEF.Contratante.NomeFantasia) ? this.PEF.Contratante.NomeFantasia : this.PEF.Contratante.RazaoSocial;
            retorno.RazaoSocial = this.PEF.Contratante.RazaoSocial;
            retorno.CPFCNPJ = this.PEF.Contratante.Codigo;
            retorno.Endereco = this.PEF.Contratante.Endereco;
            retorno.Bairro = this.PEF.Contratante.Bairro;
            // Left-pads the CEP with zeros and cuts it to eight characters with Right(8). A
            // numeric CEP that lost its leading zero, such as 1234567, becomes 0000000012345678…
            // trimmed to 01234567.
            retorno.CEP = ("00000000" + this.PEF.Contratante.Cep.ToString()).Right(8);
            // The IBGE municipality code is read from a custom field, not from a typed property of
            // the party.
            retorno.MunicipioCodigoIBGE = this.PEF.Contratante.GetCustomFieldValue<int>("CidadeCodigoIBGE");
            retorno.Ativo = true;
            retorno.Email = this.PEF.Contratante.Email;
            retorno.Telefone = TargetBase.ObtemFoneCadastro(this.PEF.Contratante);
            retorno.TelefoneCelular = TargetBase.ObtemCelularCadastro(this.PEF.Contratante);

            // XmlSerializer writes an optional value only when its matching …Specified flag is
            // true, so each flag mirrors whether the value was set. IdParticipante is never
            // assigned here and is therefore left out, while Instrucao is always sent.
            retorno.AtivoSpecified = retorno.Ativo.HasValue;
            retorno.IdDmTipoPessoaSpecified = retorno.IdDmTipoPessoa.HasValue;
            retorno.IdParticipanteSpecified = retorno.IdParticipante.HasValue;
            retorno.InstrucaoSpecified = true;
            retorno.MunicipioCodigoIBGESpecified = retorno.MunicipioCodigoIBGE.HasValue;

            return retorno;
        }

        /// <summary>
        /// Destinatário counterpart of CadastrarAtualizarContratante: it builds the request with
        /// the given instrucao and returns the registration result unchanged.
        /// </summary>
        private RetornoWSDrateVio CadastrarAtualizarDestinatario(int instrucao)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            ParticipanteRequest participante = ObtemParticipanteDestinatario(instrucao);

            retorno = CadastrarAtualizarParticipante(participante);

            return retorno;
        }

        private ParticipanteRequest ObtemParticipanteDestinatario(int instrucao)
        {
            var retorno = new ParticipanteRequest
            {
                Instrucao = instrucao
            };

            // Same person-type rule as for the contratante: more than 11 characters in Codigo
            // gives 2, otherwise 1.
            retorno.IdDmTipoPessoa = this.PEF.Destinatario.Codigo.Length > 11 ? 2 : 1;
            retorno.Nome = !string.IsNullOrEmpty(this.PEF.Destinatario.NomeFantasia) ? this.PEF.Destinatario.NomeFantasia : this.PEF.Destinatario.RazaoSocial;
            retorno.RazaoSocial = this.PEF.Destinatario.RazaoSocial;
            retorno.CPFCNPJ = this.PEF.Destinatario.Codigo;
            retorno.Endereco = this.PEF.Destinatario.Endereco;
            retorno.Bairro = this.PEF.Destinatario.Bairro;
            // Same zero-padding to eight characters as the contratante CEP.
            retorno.CEP = ("00000000" + this.PEF.Destinatario.Cep.ToString()).Right(8);
            retorno.MunicipioCodigoIBGE = this.PEF.Destinatario.GetCustomFieldValue<int>("CidadeCodigoIBGE");
            retorno.Ativo = true;
            retorno.Email = this.PEF.Destinatario.Email;
            retorno.Telefone = TargetBase.ObtemFoneCadastro(this.PEF.Destinatario);
            retorno.TelefoneCelular = TargetBase.ObtemCelularCadastro(this.PEF.Destinatario);

            // Specified flags follow the same rule as in ObtemParticipanteContratante; a null IBGE
            // code leaves MunicipioCodigoIBGE out of the XML.
            retorno.AtivoSpecified = retorno.Ativo.HasValue;
            retorno.IdDmTipoPessoaSpecified = retorno.IdDmTipoPessoa.HasValue;
            retorno.IdParticipanteSpecified = retorno.IdParticipante.HasValue;
            retorno.InstrucaoSpecified = true;
            retorno.MunicipioCodigoIBGESpecified = retorno.MunicipioCodigoIBGE.HasValue;

            return retorno;
        }

        /// <summary>
        /// Returns the merchandise nature (NCM) shared by all PEF documents, or the literal "0001"
        /// when there is none or more than one.
        /// </summary>
        private string ObtemNCM()
        {
            // Projecting into an anonymous type lets Distinct compare by value, so documents with
            // the same NaturezaMercadoria collapse into one entry. For example, three documents
            // carrying two different NCMs give two entries.
            var naturezas = this.PEF.Documentos.Select(doc => new
            {
                NCM = doc.NaturezaMercadoria
            }).Distinct();

            // A single distinct value is returned as is, even when it is null. An empty document
            // list, or two or more distinct values, falls back to "0001". The deferred query is
            // enumerated again by Any, Count and FirstOrDefault.
            return (naturezas != null && naturezas.Any() && naturezas.Count() <= 1) ? naturezas.FirstOrDefault().NCM : "0001";
        }

        /// <summary>
        /// Translates the PEF's own vehicle category into the administrator's numeric category
        /// through the AdministradoraPEF_CategoriaVeiculo mapping.
        /// </summary>
        private int ObtemCategoriaVeiculo()
        {
            // A missing category is an error rather than a default, and the message identifies the
            // PEF by Grupo, Empresa and SequenciaPEF.
            if (string.IsNullOrEmpty(this.PEF.categoriaveiculo))
                throw new Exception(String.Format("O Pagamento Eletrônico de Frete Grupo: {0}, Empresa: {1} e Sequência: {2}, não possui Categoria de Veículo informada.", this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF));

            // The lookup is keyed by the fixed value 173 together with the PEF's category code. No
            // matching row gives null, which is turned into an exception just below.
            var categoriaVeiculo = new BLL.AdministradoraPEF_CategoriaVeiculo(Conexao).Select(173, this.PEF.categoriaveiculo);

            if (categoriaVeiculo == null)
                throw new Exception("Não foi possível localizar a categoria de veículo " + this.PEF.categoriaveiculo + " para a administradora TARGET.");

            // int.Parse throws FormatException if the mapped category is not a whole number, and
            // that exception reaches the caller unchanged.
            return int.Parse(categoriaVeiculo.CategoriaVeiculo);
        }

        /// <summary>
        /// Converts every PEF parcel into an OperacaoTransporteParcelaRequest, keeping the order of
        /// PEF.Parcelas; an empty list yields an empty array.
        /// </summary>
        private OperacaoTransporteParcelaRequest[] ObtemParcelas()
        {
            List<OperacaoTransporteParcelaRequest> retorno = new List<OperacaoTransporteParcelaRequest>();

            foreach (Types.PEF.Parcela parcela in PEF.Parcelas)
            {
                var parcelaRequest = new OperacaoTransporteParcelaRequest();

                // Advance parcels are type 1 and the remaining-value parcel is type 3. Every other
                // calculation type is sent as an intermediate parcel of type 2.
                if (parcela.TipoCalculo == DrateVio.Virtual.Types.Enums.TipoCalculo.Adiantamento)
                {
                    parcelaRequest.DescricaoParcela = "Adiantamento";
                    parcelaRequest.TipoDaParcela = 1;
                }
                else if (parcela.TipoCalculo == DrateVio.Virtual.Types.Enums.TipoCalculo.ValorRestante)
                {
                    parcelaRequest.DescricaoParcela = "Saldo";
                    parcelaRequest.TipoDaParcela = 3;
                }
                else
                {
                    parcelaRequest.DescricaoParcela = "Intermediária";
                    parcelaRequest.TipoDaParcela = 2;
                }

                parcelaRequest.Valor = parcela.Valor;
                // NumeroParcela is always 0 and IdOperacaoTransporteParcela is null, so parcels
                // carry no numbering or existing identifier from this side.
                parcelaRequest.NumeroParcela = 0;
                parcelaRequest.DataVencimento = parcela.DtVencimento;

                // Only ContaBancariaAssociada gives FormaPagamento 1; everything else gives 2. For
                // example, a parcel with InformacoesPagto null gets FormaPagamento 2,
                // FlagContaPoupanca false, and null card, bank, branch and account.
                parcelaRequest.FormaPagamento = parcela.InformacoesPagto != null && parcela.InformacoesPagto.FormaPagamento == Types.PEF.Enums.FormaPagamento.ContaBancariaAssociada ? 1 : 2;
                parcelaRequest.CartaoPagamento = parcela.InformacoesPagto == null ? null : parcela.InformacoesPagto.NumeroCartao;
                // The bank number is sent as text, and only when it has a value.
                parcelaRequest.CodigoBanco = parcela.InformacoesPagto == null || !parcela.InformacoesPagto.Banco.HasValue ? null : parcela.InformacoesPagto.Banco.Value.ToString();
                parcelaRequest.FlagContaPoupanca = parcela.InformacoesPagto != null && parcela.InformacoesPagto.TipoConta == Types.PEF.Enums.TipoContaDepositoFrete.ContaPoupanca ? true : false;
                parcelaRequest.AgenciaDeposito = parcela.InformacoesPagto == null ? null : parcela.InformacoesPagto.Agencia;
                parcelaRequest.ContaDeposito = parcela.InformacoesPagto == null ? null : parcela.InformacoesPagto.Conta;
                parcelaRequest.DigitoContaDeposito = parcela.InformacoesPagto == null ? null : parcela.InformacoesPagto.DigitoConta;
                parcelaRequest.IdOperacaoTransporteParcela = null;
                parcelaRequest.ProcessarAutomaticamente = false;
                parcelaRequest.VariacaoContaPoupanca = null;
                parcelaRequest.ItemFinanceiroParcela = null;

                // Each flag is derived from its value, so the serializer emits exactly the fields
                // that were set. With NumeroParcela 0 and IdOperacaoTransporteParcela null, the
                // number is sent and the identifier is omitted.
                parcelaRequest.DataVencimentoSpecified = parcelaRequest.DataVencimento != null;
                parcelaRequest.FlagContaPoupancaSpecified = parcelaRequest.FlagContaPoupanca != null;
                parcelaRequest.FormaPagamentoSpecified = parcelaRequest.FormaPagamento != null;
                parcelaRequest.IdOperacaoTransporteParcelaSpecified = parcelaRequest.IdOperacaoTransporteParcela != null;
                parcelaRequest.NumeroParcelaSpecified = parcelaRequest.NumeroParcela != null;
                parcelaRequest.ProcessarAutomaticamenteSpecified = parcelaRequest.ProcessarAutomaticamente != null;
                parcelaRequest.TipoDaParcelaSpecified = parcelaRequest.TipoDaParcela != null;
                parcelaRequest.ValorSpecified = parcelaRequest.Valor != null;

                retorno.Add(parcelaRequest);
            }

            return retorno.ToArray();
        }

        /// <summary>
        /// Builds the vehicle list from the tractor plate and up to three trailer plates, in that
        /// order, pairing each plate with its owner's RNTRC.
        /// </summary>
        private OperacaoTransporteVeiculoRequest[] ObtemVeiculos()
        {

            List<OperacaoTransporteVeiculoRequest> retorno = new List<OperacaoTransporteVeiculoRequest>();

            List<string> placas = new List<string>();
            placas.Add(PEF.PlacaVeiculo);
            placas.Add(PEF.PlacaCarreta1);
            placas.Add(PEF.PlacaCarreta2);
            placas.Add(PEF.PlacaCarreta3);

            foreach (var placa in placas)
            {
                // Null or empty plates are skipped, so a PEF with only the tractor plate yields
                // one entry; duplicate plates are not merged.
                if (!string.IsNullOrEmpty(placa))
                {
                    // Each plate must resolve to a registered vehicle, that vehicle must have an
                    // owner, and the owner must exist and have an RNTRC. The first check that
                    // fails throws, and no partial list is returned.
                    var veiculo = new BLL.Veiculo(this.Conexao).Select(placa);

                    if (veiculo == null)
                        throw new Exception("Não foi possível localizar o cadastro de um veículo com a placa " + placa + ".");

                    if (string.IsNullOrEmpty(veiculo.Proprietario))
                        throw new Exception("O veículo " + placa + " não possui proprietário vinculado.");

                    // The RNTRC is taken from each vehicle's owner, not from the PEF's
                    // transporter, so trailers owned by different parties can carry different
                    // RNTRCs.
                    var proprietario = new BLL.Cadastro(this.Conexao).Select(veiculo.Proprietario);

                    if (proprietario == null)
                        throw new Exception("Não foi possível localizar o cadastro do proprietário do veículo " + placa + " com o código " + veiculo.Proprietario + ".");

                    if (string.IsNullOrEmpty(proprietario.NumeroRntrc))
                        throw new Exception("O Proprietário do veículo " + placa + ", não possuir número de RNTRC cadastrado.");

                    retorno.Add(new OperacaoTransporteVeiculoRequest() { Placa = placa, RNTRC = proprietario.NumeroRntrc });
                }
            }


            return retorno.ToArray();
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
        /// Sends the settlement (quitação) data of the transport operation. The call order below is
        /// shared by the other public operations in this file, and the exchange is archived under
        /// TipoProcessamento.Geracao.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarDadosQuitacaoOperacaoTransporte()
        {
            //Obtendo informações básicas para requisição.
            DrateVio.Virtual.Services.WS.PEF.TARGET2.AutenticacaoRequest request = this.ObtemAutenticacaoRequest();
            // The settlement payload is built before the client is created, so a failure while
            // building it opens no connection and archives nothing.
            CadastroAtualizacaoDadosQuitacaoRequest dados = this.ObtemDadosQuitacaoOperacaoTransporteRequest();

            //Instanciando cliente de webservice.
            using (DrateVio.Virtual.Services.WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService cliente = new BasicHttpBinding_FreteTMSService())
            {
                //Instanciando serviço e carregando endereços.
                cliente.Url = this.Configuracao.UrlWebService;
                // Set before the service call so that the protocol is in effect when the request
                // is sent.
                TargetBase.SetSecurityProtocol();

                // If the service call throws, the exception leaves this method before anything is
                // saved or archived; the using block still disposes the client.
                CadastroAtualizacaoDadosQuitacaoResponse resultado = cliente.CadastrarAtualizarDadosQuitacaoOperacaoTransporte(request, dados);

                //Salvar XML WS
                TargetBase.SaveXml("CadastrarAtualizarDadosQuitacaoOperacaoTransporte", "", Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado));

                //Gravar request e response no banco
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Targer, Types.PEF.Enums.TipoProcessamento.Geracao, null, Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado), true);

                //Processando retorno.
                return this.ProcessaCadastrarAtualizarDadosQuitacaoOperacaoTransporteResponse(resultado);
            }
        }

        /// <summary>
        /// Same mapping as the finalization response: a null Erro is success; otherwise the error
        /// text is returned and logged with the fixed value 0, and logging failures are ignored.
        /// </summary>
        RetornoWSDrateVio ProcessaCadastrarAtualizarDadosQuitacaoOperacaoTransporteResponse(CadastroAtualizacaoDadosQuitacaoResponse retorno)
        {
            RetornoWSDrateVio result = new RetornoWSDrateVio();
            result.DataObject = retorno;

            if (retorno.Erro == null)
                result.Sucesso = true;
            else
            {
                result.Sucesso = false;
                result.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, 0, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", result.MensagemCompleta));
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Pays a single parcel. The exchange is archived under
        /// TipoProcessamento.PagarParcelaIndividual, unlike the settlement call, which uses
        /// Geracao.
        /// </summary>
        public RetornoWSDrateVio PagarParcelaIndividual()
        {
            //Obtendo informações básicas para requisição.
            DrateVio.Virtual.Services.WS.PEF.TARGET2.AutenticacaoRequest request = this.ObtemAutenticacaoRequest();
            // The payment payload comes from ObtemPagamentoParcelaRequest; any exception while
            // building it surfaces before the client exists.
            PagamentoParcelaRequest dados = this.ObtemPagamentoParcelaRequest();

            //Instanciando cliente de webservice.
            using (DrateVio.Virtual.Services.WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService cliente = new BasicHttpBinding_FreteTMSService())
            {
                //Instanciando serviço e carregando endereços.
                cliente.Url = this.Configuracao.UrlWebService;
                TargetBase.SetSecurityProtocol();

                // The response is saved and archived even when it carries an error, so failed
                // payments are recorded too.
                PagamentoParcelaIndividualResponse resultado = cliente.PagarParcelaIndividual(request, dados);

                //Salvar XML WS
                TargetBase.SaveXml("PagarParcelaIndividual", "", Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado));

                //Gravar request e response no banco
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Targer, Types.PEF.Enums.TipoProcessamento.PagarParcelaIndividual, null, Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado), true);

                //Processando retorno.
                return this.ProcessaPagarParcelaIndividualResponse(resultado);
            }
        }

        /// <summary>
        /// Maps the individual payment response with the same success and logging rule as the other
        /// Processa methods.
        /// </summary>
        RetornoWSDrateVio ProcessaPagarParcelaIndividualResponse(PagamentoParcelaIndividualResponse retorno)
        {
            RetornoWSDrateVio result = new RetornoWSDrateVio();
            result.DataObject = retorno;

            if (retorno.Erro == null)
                result.Sucesso = true;
            else
            {
                result.Sucesso = false;
                result.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, 0, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", result.MensagemCompleta));
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Registers an additional parcel and archives the exchange under
        /// TipoProcessamento.RegistrarParcelaAdicional.
        /// </summary>
        public RetornoWSDrateVio RegistrarParcelaAdicional()
        {
            //Obtendo informações básicas para requisição.
            DrateVio.Virtual.Services.WS.PEF.TARGET2.AutenticacaoRequest request = this.ObtemAutenticacaoRequest();
            ParcelaAdicionalRequest dados = this.ObtemParcelaAdicionalRequest();

            //Instanciando cliente de webservice.
            using (DrateVio.Virtual.Services.WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService cliente = new BasicHttpBinding_FreteTMSService())
            {
                //Instanciando serviço e carregando endereços.
                cliente.Url = this.Configuracao.UrlWebService;
                TargetBase.SetSecurityProtocol();

                // Request and response are serialized once for the XML file and again for the
                // database record below.
                ParcelaAdicionalResponse resultado = cliente.RegistrarParcelaAdicional(request, dados);

                //Salvar XML WS
                TargetBase.SaveXml("RegistrarParcelaAdicional", "", Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado));

                //Gravar request e response no banco
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Targer, Types.PEF.Enums.TipoProcessamento.RegistrarParcelaAdicional, null, Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado), true);

                //Processando retorno.
                return this.ProcessaRegistrarParcelaAdicionalResponse(resultado);
            }
        }

        /// <summary>
        /// Same Erro-to-result mapping for the additional-parcel response; the raw response stays
        /// available in DataObject.
        /// </summary>
        RetornoWSDrateVio ProcessaRegistrarParcelaAdicionalResponse(ParcelaAdicionalResponse retorno)
        {
            RetornoWSDrateVio result = new RetornoWSDrateVio();
            result.DataObject = retorno;

            if (retorno.Erro == null)
                result.Sucesso = true;
            else
            {
                result.Sucesso = false;
                result.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, 0, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", result.MensagemCompleta));
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Rectifies a transport operation. Its archive entry uses TipoProcessamento.Geracao, the
        /// same kind as the settlement call.
        /// </summary>
        public RetornoWSDrateVio RetificarOperacaoTransporte()
        {
            //Obtendo informações básicas para requisição.
            DrateVio.Virtual.Services.WS.PEF.TARGET2.AutenticacaoRequest request = this.ObtemAutenticacaoRequest();
            RetificacaoOperacaoTransporteRequest dados = this.ObtemRetificacaoOperacaoTransporteRequest();

            //Instanciando cliente de webservice.
            using (DrateVio.Virtual.Services.WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService cliente = new BasicHttpBinding_FreteTMSService())
            {
                //Instanciando serviço e carregando endereços.
                cliente.Url = this.Configuracao.UrlWebService;
                TargetBase.SetSecurityProtocol();

                // SaveXml and the database archive run only after a response is received, whatever
                // that response contains.
                RetificacaoOperacaoTransporteResponse resultado = cliente.RetificarOperacaoTransporte(request, dados);

                //Salvar XML WS
                TargetBase.SaveXml("RetificarOperacaoTransporte", "", Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado));

                //Gravar request e response no banco
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Targer, Types.PEF.Enums.TipoProcessamento.Geracao, null, Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado), true);

                //Processando retorno.
                return this.ProcessaRetificarOperacaoTransporteResponse(resultado);
            }
        }

        /// <summary>
        /// Same Erro-to-result mapping for the rectification response; logging failures are ignored
        /// here too.
        /// </summary>
        RetornoWSDrateVio ProcessaRetificarOperacaoTransporteResponse(RetificacaoOperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio result = new RetornoWSDrateVio();
            result.DataObject = retorno;

            if (retorno.Erro == null)
                result.Sucesso = true;
            else
            {
                result.Sucesso = false;
                result.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, 0, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", result.MensagemCompleta));
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Asks the service to compute the freight table value for the PEF. The exchange is
        /// archived like the other calls, and the response is then interpreted by
        /// ProcessaCalcularValorTabelaFreteResponse.
        /// </summary>
        public RetornoWSDrateVio CalcularValorTabelaFrete()
        {
            //Obtendo informações básicas para requisição.
            DrateVio.Virtual.Services.WS.PEF.TARGET2.AutenticacaoRequest request = this.ObtemAutenticacaoRequest();
            CalculoValorTabelaFreteRequest dados = this.ObtemCalculoValorTabelaFreteRequest();

            //Instanciando cliente de webservice.
            using (DrateVio.Virtual.Services.WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService cliente = new BasicHttpBinding_FreteTMSService())
            {
                //Instanciando serviço e carregando endereços.
                cliente.Url = this.Configuracao.UrlWebService;
                TargetBase.SetSecurityProtocol();

                // The response is saved and archived even when it carries an error, so failed
                // calculations are also recorded.
                CalculoValorTabelaFreteResponse resultado = cliente.CalcularValorTabelaFrete(request, dados);
                //Salvar XML WS
                TargetBase.SaveXml("CalcularValorTabelaFrete", "", Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado));

                //Gravar request e response no banco
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Targer, Types.PEF.Enums.TipoProcessamento.Geracao, null, Util.Helpers.Xml.Serializer(dados), Util.Helpers.Xml.Serializer(resultado), true);

                //Processando retorno.
                return this.ProcessaCalcularValorTabelaFreteResponse(resultado);
            }
        }

        #endregion 

        #endregion

    }
}
