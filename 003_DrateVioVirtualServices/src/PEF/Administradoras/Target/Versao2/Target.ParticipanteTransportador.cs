/*
 * Wraps the second-generation service client BasicHttpBinding_FreteTMSService for driver,
 * participant, transporter, card-payment and financial-transaction operations. Each public
 * operation follows the same path: it builds an authentication request with
 * ObtemAutenticacaoRequest and an operation request, points a new client at
 * Configuracao.UrlWebService, calls SetSecurityProtocol, and then invokes the remote method. The
 * request and response are then serialized to XML twice, once for SaveXml and once for
 * PagamentoEletronicoFrete_Arquivo.Gravar, before a matching Processa method turns the response
 * into a RetornoWSDrateVio. All of them read the shared PEF, Conexao and Configuracao state of the
 * partial class, so these must be set before any call.
 */
using Newtonsoft.Json;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.TARGET2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using System;
using System.Linq;
using TargetVersao1 = DrateVio.Virtual.Services.PEF.Administradoras.Target.Target;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
    public partial class Target : ITarget
    {
        #region MOTORISTA REQUEST
        /// <summary>
        /// Builds the driver request from PEF.Motorista, linking it to the transporter through
        /// PEF.Contratado.Codigo; instrucao is copied unchanged into Instrucao. Several fields use
        /// helpers from the version 1 class so both versions map marital status and phone numbers
        /// the same way.
        /// </summary>
        private WS.PEF.TARGET2.MotoristaRequest ObtemMotoristaRequest(int instrucao)
        {
            var request = new WS.PEF.TARGET2.MotoristaRequest();
            request.Ativo = true;
            request.Bairro = this.PEF.Motorista.Bairro;
            request.CPF = this.PEF.Motorista.Codigo;
            // Eight zeros are put in front of the postal code so the string has at least eight
            // characters before Right(8) is applied; a short code still produces an
            // eight-character value.
            request.CEP = ("00000000" + this.PEF.Motorista.Cep.ToString()).Right(8);
            request.CodigoAgencia = this.PEF.Motorista.AgenciaDeposito;
            // The null-conditional keeps CodigoBanco null when no deposit bank is set, instead of
            // throwing.
            request.CodigoBanco = this.PEF.Motorista.BancoDeposito?.ToString();
            // The IBGE city code comes from a custom field read as a string. int.Parse throws on a
            // null, empty or non-numeric value, and nothing here catches that exception, so the
            // whole request build fails.
            request.CodigoIBGEMunicipio = int.Parse(((BaseTypes)PEF.Motorista).GetCustomFieldValue<string>("CidadeCodigoIBGE"));
            request.ContaCorrente = this.PEF.Motorista.ContaDeposito;
            request.CPFCNPJTransportador = this.PEF.Contratado.Codigo;
            request.DataNascimento = this.PEF.Motorista.DtNascimento;
            request.EnderecoComplemento = this.PEF.Motorista.Complemento;
            request.Endereco = this.PEF.Motorista.Endereco;
            request.EstadoCivil = TargetVersao1.ObtemEstadoCivilTarget(this.PEF.Motorista.EstadoCivil);

            // Only TipoContaBancaria equal to 2 sets the flag to true; every other value gives
            // false. VariacaoContaPoupanca is always sent as null either way.
            request.FlagContaPoupanca = this.PEF.Motorista.TipoContaBancaria == 2;
            request.Instrucao = instrucao;
            request.VariacaoContaPoupanca = null;

            request.Nacionalidade = this.PEF.Motorista.PaisNaturalidade;

            // NomeFantasia is used when it has text. If it is null or empty, the name falls back
            // to RazaoSocial.
            request.Nome = string.IsNullOrEmpty(this.PEF.Motorista.NomeFantasia) ? this.PEF.Motorista.RazaoSocial : this.PEF.Motorista.NomeFantasia;
            request.NomeMae = this.PEF.Motorista.NomeMae;
            request.NomePai = this.PEF.Motorista.NomePai;
            request.NumeroEndereco = this.PEF.Motorista.Numero?.ToString();
            request.NumeroRG = this.PEF.Motorista.Identidade;
            request.OrgaoEmissorRg = this.PEF.Motorista.OrgaoExpedicaoIdentidade;
            // Only Sexo equal to 1 maps to "M"; every other value maps to "F".
            request.Sexo = this.PEF.Motorista.Sexo == 1 ? "M" : "F";
            // The surname is the last space-separated token of the same name chosen for Nome, so
            // "Ana Maria Souza" gives "Souza" and a single word such as "Ana" gives "Ana". A
            // trailing space yields an empty last token. If the fallback RazaoSocial is null,
            // Split throws.
            request.Sobrenome = (string.IsNullOrEmpty(this.PEF.Motorista.NomeFantasia) ? this.PEF.Motorista.RazaoSocial : this.PEF.Motorista.NomeFantasia).Split(' ').Last();
            request.Telefone = TargetVersao1.ObtemFoneCadastro(this.PEF.Motorista);
            request.TelefoneCelular = TargetVersao1.ObtemCelularCadastro(this.PEF.Motorista);
            request.Email = this.PEF.Motorista.Email;

            // In the XmlSerializer convention these proxy types follow, an optional value-type
            // field is only written when its matching Specified flag is true, so each flag mirrors
            // whether the value is present. IdMotorista is never assigned here, so its flag
            // follows whatever the new object holds. Instrucao is always sent.
            request.AtivoSpecified = request.Ativo.HasValue;
            request.DataNascimentoSpecified = request.DataNascimento.HasValue;
            request.CodigoIBGEMunicipioSpecified = request.CodigoIBGEMunicipio.HasValue;
            request.FlagContaPoupancaSpecified = request.FlagContaPoupanca.HasValue;
            request.IdMotoristaSpecified = request.IdMotorista.HasValue;
            request.InstrucaoSpecified = true;

            return request;
        }
        #endregion

        #region CADASTRAR ATUALIZAR MOTORISTA RESPONSE
        /// <summary>
        /// Wraps a driver create/update response: DataObject always carries the raw response. A
        /// non-null Erro marks the result as failed and copies MensagemErro; a null Erro means
        /// success. A null response throws at the Erro check.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarMotoristaResponse(MotoristaResponse retorno)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            retornoWSDrateVio.DataObject = retorno;

            if (retorno.Erro != null)
            {
                retornoWSDrateVio.Sucesso = false;
                retornoWSDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                // The failure is also recorded through PagamentoEletronicoFrete_Retorno.Gravar
                // under this PEF's group, company and sequence. The empty catch means a logging
                // failure never hides the service error from the caller.
                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(
                                this.Conexao,
                                this.PEF.Grupo,
                                this.PEF.Empresa,
                                this.PEF.SequenciaPEF,
                                TipoProcessamento.OperacaoGeral,
                                $"ProcessaCadastrarAtualizarMotoristaResponse: {retornoWSDrateVio.MensagemCompleta}"
                    );
                }
                catch { }

            }
            else
            {
                retornoWSDrateVio.Sucesso = true;
            }

            return retornoWSDrateVio;
        }
        #endregion

        #region BUSCAR PAGAMENTO AVULSO CARTÃO
        /// <summary>
        /// Queries card payments with a request from ObtemBuscaPagamentoAvulsoCartaoRequest. Any
        /// exception from the remote call propagates before anything is saved, and the using block
        /// disposes the client on both paths.
        /// </summary>
        public RetornoWSDrateVio BuscarPagamentoAvulsoCartao()
        {
            var autenticacaoRequest = this.ObtemAutenticacaoRequest();

            var buscaPagamentoAvulsoCartaoRequest = ObtemBuscaPagamentoAvulsoCartaoRequest();

            using (var target = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
            {
                target.Url = this.Configuracao.UrlWebService;
                // The version 1 helper is called on every request, before the remote call, so the
                // transport settings it applies are in place when the client connects.
                TargetVersao1.SetSecurityProtocol();

                var retorno = target.BuscarPagamentoAvulsoCartao(autenticacaoRequest, buscaPagamentoAvulsoCartaoRequest);

                // The exchange is archived before the response is inspected, so failed answers
                // carrying Erro are stored the same way as successful ones.
                TargetVersao1.SaveXml("BuscarPagamentoAvulsoCartao", "", DrateVio.Virtual.Util.Helpers.Xml.Serializer(buscaPagamentoAvulsoCartaoRequest), DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno));

                // This stores the same serialized request and response against the PEF record in
                // the database, alongside the copy written by SaveXml.
                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Adiministradora.Target, TipoProcessamento.OperacaoGeral, null,
                   
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(buscaPagamentoAvulsoCartaoRequest), 
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno),
                    true
                    );

                // Returning inside the using block means the client is disposed only after the
                // response has been processed.
                return this.ProcessarBuscarPagamentoAvulsoCartaoResponse(retorno);
            }
        }
        #endregion

        #region PROCESSA BUSCAR PAGAMENTO AVULSO CARTÃO RESPONSE
        /// <summary>
        /// Same success/failure mapping as the driver processor, applied to the paged card-payment
        /// search result; the raw paged object is kept in DataObject for the caller to read.
        /// </summary>
        private RetornoWSDrateVio ProcessarBuscarPagamentoAvulsoCartaoResponse(ResultadoPaginadoBuscaPagamentoAvulsoCartaoResponse retorno)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            retornoWSDrateVio.DataObject = retorno;

            if (retorno.Erro != null)
            {
                retornoWSDrateVio.Sucesso = false;
                retornoWSDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(
                                this.Conexao,
                                this.PEF.Grupo,
                                this.PEF.Empresa,
                                this.PEF.SequenciaPEF,
                                TipoProcessamento.OperacaoGeral,
                                $"ProcessarBuscarPagamentoAvulsoCartaoResponse: {retornoWSDrateVio.MensagemCompleta}"
                    );
                }
                catch { }
            }
            else
            {
                retornoWSDrateVio.Sucesso = true;
            }

            return retornoWSDrateVio;
        }
        #endregion

        #region BUSCAR PARTICIPANTE
        /// <summary>
        /// Looks up one participant by CPF/CNPJ and active state, following the same call, archive
        /// and process sequence as the other operations.
        /// </summary>
        public RetornoWSDrateVio BuscarParticipante(string cpfcnpj, bool ativo)
        {
            var autenticacaoRequest = this.ObtemAutenticacaoRequest();

            var buscaParticipanteRequest = ObtemBuscaParticipanteRequest(cpfcnpj, ativo);

            using (var target = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
            {
                target.Url = this.Configuracao.UrlWebService;
                TargetVersao1.SetSecurityProtocol();

                var retorno = target.BuscarParticipante(autenticacaoRequest, buscaParticipanteRequest);

                TargetVersao1.SaveXml("BuscarParticipante", "", DrateVio.Virtual.Util.Helpers.Xml.Serializer(buscaParticipanteRequest), DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno));

                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Adiministradora.Target, TipoProcessamento.OperacaoGeral, null,
                   
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(buscaParticipanteRequest), 
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno),
                    true
                    );

                return this.ProcessaBuscarParticipanteResponse(retorno);
            }
        }
        #endregion

        #region OBTEM BUSCAR PARTICIPANTE REQUEST
        /// <summary>
        /// Asks for page 1 with one item per page, so at most the first matching participant comes
        /// back. Because Ativo is filled from a non-nullable bool, AtivoSpecified is always true
        /// here. IdParticipante is not set, so its flag follows the new object's default.
        /// </summary>
        WS.PEF.TARGET2.BuscaParticipanteRequest ObtemBuscaParticipanteRequest(string cpfcnpj, bool ativo)
        {
            var request = new WS.PEF.TARGET2.BuscaParticipanteRequest
            {
                QuantidadeItensPorPagina = 1,
                NumeroPagina = 1,
                CPFCNPJ = cpfcnpj,
                Ativo = ativo,
            };

            request.AtivoSpecified = request.Ativo.HasValue;
            request.IdParticipanteSpecified = request.IdParticipante.HasValue;
            request.NumeroPaginaSpecified = true;
            request.QuantidadeItensPorPaginaSpecified = true;

            return request;
        }
        #endregion

        #region PROCESSA BUSCAR PARTICIPANTE RESPONSE
        /// <summary>
        /// Turns the participant search result into a RetornoWSDrateVio: success when Erro is null,
        /// otherwise failure with MensagemErro logged and returned.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarParticipanteResponse(ResultadoPaginadoParticipanteResponse retorno)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            retornoWSDrateVio.DataObject = retorno;

            if (retorno.Erro != null)
            {
                retornoWSDrateVio.Sucesso = false;
                retornoWSDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(
                                this.Conexao,
                                this.PEF.Grupo,
                                this.PEF.Empresa,
                                this.PEF.SequenciaPEF,
                                TipoProcessamento.OperacaoGeral,
                                $"ProcessaBuscarParticipanteResponse: {retornoWSDrateVio.MensagemCompleta}"
                    );
                }
                catch { }
            }
            else
            {
                retornoWSDrateVio.Sucesso = true;
            }

            return retornoWSDrateVio;
        }
        #endregion

        #region CADASTRAR ATUALIZAR PARTICIPANTE
        /// <summary>
        /// Sends a request built entirely by the caller; unlike the other operations, no request
        /// builder runs and no Specified flags are touched here, so whatever the caller set is what
        /// gets serialized.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarParticipante(WS.PEF.TARGET2.ParticipanteRequest participanteRequest)
        {
            var autenticacaoRequest = this.ObtemAutenticacaoRequest();

            using (var target = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
            {
                target.Url = this.Configuracao.UrlWebService;
                TargetVersao1.SetSecurityProtocol();

                var retorno = target.CadastrarAtualizarParticipante(autenticacaoRequest, participanteRequest);

                TargetVersao1.SaveXml("CadastrarAtualizarParticipante", "", DrateVio.Virtual.Util.Helpers.Xml.Serializer(participanteRequest), DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno));

                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Adiministradora.Target, TipoProcessamento.OperacaoGeral, null,
                   
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(participanteRequest), 
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno),
                    true
                    );

                return this.ProcessaCadastrarAtualizarParticipanteResponse(retorno);
            }
        }
        #endregion

        #region PROCESSA CADASTRAR ATUALIZAR PARTICIPANTE RESPONSE
        /// <summary>
        /// Maps the participant create/update response; a logging failure inside the error branch
        /// is swallowed so the failed result is still returned.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarParticipanteResponse(ParticipanteResponse retorno)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            retornoWSDrateVio.DataObject = retorno;

            if (retorno.Erro != null)
            {
                retornoWSDrateVio.Sucesso = false;
                retornoWSDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(
                                this.Conexao,
                                this.PEF.Grupo,
                                this.PEF.Empresa,
                                this.PEF.SequenciaPEF,
                                TipoProcessamento.OperacaoGeral,
                                $"ProcessaCadastrarAtualizarParticipanteResponse: {retornoWSDrateVio.MensagemCompleta}"
                    );
                }
                catch { }
            }
            else
            {
                retornoWSDrateVio.Sucesso = true;
            }

            return retornoWSDrateVio;
        }
        #endregion

        #region BUSCAR TERMINAIS CARREGAMENTO AUTORIZADOS
        /// <summary>
        /// Marked Obsolete, so callers get a compiler warning. The operation sends only the
        /// authentication data, which is why null is passed as the request XML to both SaveXml and
        /// Gravar.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio BuscarTerminaisCarregamentoAutorizados()
        {
            var autenticacaoRequest = this.ObtemAutenticacaoRequest();

            using (var target = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
            {
                target.Url = this.Configuracao.UrlWebService;
                TargetVersao1.SetSecurityProtocol();

                var retorno = target.BuscarTerminaisCarregamentoAutorizados(autenticacaoRequest);

                TargetVersao1.SaveXml("BuscarTerminaisCarregamentoAutorizados", "", null, DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno));

                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Adiministradora.Target, TipoProcessamento.OperacaoGeral, null,
                   null, DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno), true
                    );

                return this.ProcessaBuscarTerminaisCarregamentoAutorizadosResponse(retorno);
            }
        }
        #endregion

        #region PROCESSA BUSCAR TERMINAIS CARREGAMENTOS AUTORIZADOS RESPONSE
        /// <summary>
        /// Same Erro-driven mapping as the other processors, applied to the authorized
        /// loading-terminal list.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarTerminaisCarregamentoAutorizadosResponse(BuscaTerminaisCarregamentoAutorizadosResponse retorno)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            retornoWSDrateVio.DataObject = retorno;

            if (retorno.Erro != null)
            {
                retornoWSDrateVio.Sucesso = false;
                retornoWSDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(
                                this.Conexao,
                                this.PEF.Grupo,
                                this.PEF.Empresa,
                                this.PEF.SequenciaPEF,
                                TipoProcessamento.OperacaoGeral,
                                $"ProcessaCadastrarAtualizarParticipanteResponse: {retornoWSDrateVio.MensagemCompleta}"
                    );
                }
                catch { }
            }
            else
            {
                retornoWSDrateVio.Sucesso = true;
            }

            return retornoWSDrateVio;
        }
        #endregion

        #region BUSCAR TRANSAÇÕES FINANCEIRAS
        /// <summary>
        /// Searches financial transactions by type, unit search kind, entity id, optional period
        /// and paid state. The period bounds may be null; every other argument is always sent.
        /// </summary>
        public RetornoWSDrateVio BuscarTransacoesFinanceiras(int tipoTransacaoFinceira, int tipoBuscaUnitaria, int idEntidadeTransacaoFinanceira, DateTime? dataInicioPeriodo
            , DateTime? dataFimPeriodo, bool pago)
        {
            var autenticacaoRequest = this.ObtemAutenticacaoRequest();

            var buscaTransacoesFinanceirasRequest = this.ObtemBuscaTransacoesFinanceirasRequest(tipoTransacaoFinceira, tipoBuscaUnitaria, idEntidadeTransacaoFinanceira, dataInicioPeriodo, dataFimPeriodo, pago);

            using (var target = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
            {
                target.Url = this.Configuracao.UrlWebService;
                TargetVersao1.SetSecurityProtocol();

                var retorno = target.BuscarTransacoesFinanceiras(autenticacaoRequest, buscaTransacoesFinanceirasRequest);

                TargetVersao1.SaveXml("BuscarTransacoesFinanceiras", "", DrateVio.Virtual.Util.Helpers.Xml.Serializer(buscaTransacoesFinanceirasRequest), DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno));

                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Adiministradora.Target, TipoProcessamento.OperacaoGeral, null,
                   
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(buscaTransacoesFinanceirasRequest), 
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno),
                    true
                    );

                return this.ProcessaBuscarTransacoesFinanceirasResponse(retorno);
            }
        }
        #endregion

        #region OBTEM BUSCAR TRANSAÇÕES FINANCEIRAS REQUEST
        private WS.PEF.TARGET2.BuscaTransacoesFinanceirasRequest ObtemBuscaTransacoesFinanceirasRequest(int tipoTransacaoFinceira, int tipoBuscaUnitaria, int idEntidadeTransacaoFinanceira, DateTime? dataInicioPeriodo
            , DateTime? dataFimPeriodo, bool pago)
        {
            // Fixed at page 1 with one item per page, so only the first matching transaction is
            // returned.
            var request = new WS.PEF.TARGET2.BuscaTransacoesFinanceirasRequest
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

            // The three flags computed from HasValue on values that came from non-nullable
            // parameters are always true. Only the two dates can switch off: for example, a null
            // dataInicioPeriodo gives DataInicioPeriodoSpecified false, and that bound is left out
            // of the message.
            request.DataFimPeriodoSpecified = request.DataFimPeriodo.HasValue;
            request.DataInicioPeriodoSpecified = request.DataInicioPeriodo.HasValue;
            request.IdEntidadeTransacaoFinanceiraSpecified = request.IdEntidadeTransacaoFinanceira.HasValue;
            request.NumeroPaginaSpecified = true;
            request.PagoSpecified = request.Pago.HasValue;
            request.QuantidadeItensPorPaginaSpecified = true;
            request.TipoBuscaUnitariaSpecified = request.TipoBuscaUnitaria.HasValue;
            request.TipoTransacaoFinanceiraSpecified = true;


            return request;
        }
        #endregion

        #region PROCESSA BUSCAR TRANSAÇÕES FINANCEIRAS RESPONSE
        /// <summary>
        /// Wraps the paged transaction result; a non-null Erro gives Sucesso false, logs the
        /// message through PagamentoEletronicoFrete_Retorno, and keeps the raw response in
        /// DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarTransacoesFinanceirasResponse(ResultadoPaginadoBuscaTransacoesFinanceirasResponse retorno)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            retornoWSDrateVio.DataObject = retorno;

            if (retorno.Erro != null)
            {
                retornoWSDrateVio.Sucesso = false;
                retornoWSDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(
                                this.Conexao,
                                this.PEF.Grupo,
                                this.PEF.Empresa,
                                this.PEF.SequenciaPEF,
                                TipoProcessamento.OperacaoGeral,
                                $"ProcessaCadastrarAtualizarParticipanteResponse: {retornoWSDrateVio.MensagemCompleta}"
                    );
                }
                catch { }
            }
            else
            {
                retornoWSDrateVio.Sucesso = true;
            }

            return retornoWSDrateVio;
        }
        #endregion

        #region BUSCAR TRANSPORTADOR
        /// <summary>
        /// Fetches the transporter registered under the current PEF's contracted party, using the
        /// same call, archive and process sequence as the other operations.
        /// </summary>
        public RetornoWSDrateVio BuscarTransportador()
        {
            var autenticacaoRequest = this.ObtemAutenticacaoRequest();

            var buscaTransportadorRequest = this.ObtemBuscaTransportadorRequest();

            using (var target = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
            {
                target.Url = this.Configuracao.UrlWebService;
                TargetVersao1.SetSecurityProtocol();

                var retorno = target.BuscarTransportador(autenticacaoRequest, buscaTransportadorRequest);

                TargetVersao1.SaveXml("BuscarTransportador", "", DrateVio.Virtual.Util.Helpers.Xml.Serializer(buscaTransportadorRequest), DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno));

                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Adiministradora.Target, TipoProcessamento.OperacaoGeral, null,
                   
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(buscaTransportadorRequest), 
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno),
                    true
                    );

                return this.ProcessaBuscarTransportadorResponse(retorno);
            }
        }
        #endregion

        #region OBTEM BUSCAR TRANSPORTADOR REQUEST
        /// <summary>
        /// Uses PEF.Contratado.Codigo, the same value ObtemMotoristaRequest sends as
        /// CPFCNPJTransportador, so this search targets the transporter that drivers from this PEF
        /// are linked to. It asks for page 1 with one item per page.
        /// </summary>
        private WS.PEF.TARGET2.BuscaTransportadorRequest ObtemBuscaTransportadorRequest()
        {
            var request = new WS.PEF.TARGET2.BuscaTransportadorRequest
            {
                CPFCNPJ = this.PEF.Contratado.Codigo,
                NumeroPagina = 1,
                QuantidadeItensPorPagina = 1,
            };

            request.NumeroPaginaSpecified = true;
            request.QuantidadeItensPorPaginaSpecified = true;

            return request;
        }
        #endregion

        #region PROCESSA BUSCAR TRANSPORTADOR RESPONSE
        /// <summary>
        /// Maps the transporter search response to success or failure by checking Erro, logging the
        /// message on failure and ignoring any error raised while logging.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarTransportadorResponse(TransportadorResponse retorno)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            retornoWSDrateVio.DataObject = retorno;

            if (retorno.Erro != null)
            {
                retornoWSDrateVio.Sucesso = false;
                retornoWSDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno.Gravar(
                                this.Conexao,
                                this.PEF.Grupo,
                                this.PEF.Empresa,
                                this.PEF.SequenciaPEF,
                                TipoProcessamento.OperacaoGeral,
                                $"ProcessaCadastrarAtualizarParticipanteResponse: {retornoWSDrateVio.MensagemCompleta}"
                    );
                }
                catch { }
            }
            else
            {
                retornoWSDrateVio.Sucesso = true;
            }

            return retornoWSDrateVio;
        }
        #endregion

        #region CADASTRAR ATUALIZAR TRANSPORTADOR
        /// <summary>
        /// Creates or updates the transporter using a request built from instrucao by
        /// ObtemTransportadorRequest, then archives the exchange and processes the response in the
        /// same order as the other operations.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarTransportador(int instrucao)
        {
            var autenticacaoRequest = this.ObtemAutenticacaoRequest();

            var transportadorRequest = ObtemTransportadorRequest(instrucao);

            using (var target = new WS.PEF.TARGET2.BasicHttpBinding_FreteTMSService())
            {
                target.Url = this.Configuracao.UrlWebService;
                TargetVersao1.SetSecurityProtocol();

                var retorno = target.CadastrarAtualizarTransportador(autenticacaoRequest, transportadorRequest);

                TargetVersao1.SaveXml("CadastrarAtualizarTransportador", "", DrateVio.Virtual.Util.Helpers.Xml.Serializer(transportadorRequest), DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno));

                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, Adiministradora.Target, TipoProcessamento.OperacaoGeral, null,
                   
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(transportadorRequest), 
                    DrateVio.Virtual.Util.Helpers.Xml.Serializer(retorno),
                    true
                    );

                return this.ProcessaCadastrarAtualizarTransportadorResponse(retorno);
            }
        }
        #endregion
    }
}
