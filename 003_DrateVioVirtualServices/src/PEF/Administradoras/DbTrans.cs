/*
 * Each public operation goes through one of two paths: Executar for the contract or
 * ExecutarParcela for one instalment. Each path loads the contract and its configuration, opens a
 * Rodocred client, logs in, runs the operation's delegate, stores the exchange, and then applies
 * or only checks the answer. Processar turns every DBTrans answer into a RetornoWSAdministradora,
 * and Preencher or Falhar copies the outcome into the RetornoWSDrateVio the caller gets. The
 * fields Configuracao, tokenAutenticacao and numeroTransacao are filled during the call, so
 * CarregarContrato must run before Chamar, and AutenticarCliente before any request is built with
 * IdentificacaoIntegracao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using Rodocred = DrateVio.Virtual.Services.WS.PEF.DbTrans;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Freight payment through DBTrans/Rodocred (depósito online): the contract is sent as a trip
    /// (ManterViagem), cancelled, looked up and synchronised (DetalharViagem), and its instalments
    /// paid (RegistrarOperacaoViagem) and followed. Each call logs in first (AutenticarCliente) with
    /// the contract's configuration; its address is the administrator's configured one. Failures
    /// come back as Falha results, never as exceptions.
    /// </summary>
    public class DbTrans : BaseObject
    {
        #region Variáveis
        PelvivioConnection pelvivioConnection;
        int grupo;
        int empresa;
        /// <summary>
        /// Token and transaction number from the last successful AutenticarCliente;
        /// IdentificacaoIntegracao copies them into every later request of the same call.
        /// </summary>
        string tokenAutenticacao;
        string numeroTransacao;
        /// <summary>
        /// Set by CarregarContrato for the contract being processed; Chamar, AutenticarCliente,
        /// IdentificacaoIntegracao and Processar all read it.
        /// </summary>
        ConfiguracaoIntegracaoAdministradora Configuracao;
        #endregion

        #region Construtores
        public DbTrans(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            pelvivioConnection = pConexao;
            grupo = pGrupo;
            empresa = pEmpresa;
        }
        #endregion

        #region Contrato de frete
        /// <summary>Sends the contract as a new trip; on success the contract holds the trip number and its CIOT.</summary>
        public RetornoWSDrateVio IncluirContratoFrete(long pSequenciaPEF)
        {
            // pGravar is true, so Executar hands the answer to
            // ContratoFrete.ProcessarRetornoAdministradora once the exchange is stored.
            return Executar(pSequenciaPEF, TipoProcessamento.Viagem, "ManterViagem", true, (webService, pef) =>
            {
                // GerarManterViagem runs inside the delegate, after Chamar has logged in, so its
                // IdentificacaoIntegracao already carries the new token.
                Rodocred.ManterViagemRequest envio = GerarManterViagem(pef);
                Rodocred.ManterViagemResponse resposta = webService.ManterViagem(envio);
                // A null response gives Processar no RetornoMensagem, which yields an Erro
                // message, so the trip fields below are then left unset.
                RetornoWSAdministradora retorno = Processar(envio, resposta, resposta == null ? null : resposta.RetornoMensagem);
                if (resposta != null)
                {
                    retorno.IdViagemAdministradora = resposta.NumeroViagem;
                    retorno.NumeroCIOT = resposta.NumeroCIOT;
                    retorno.NumeroProtocolo = resposta.ProtocoloCIOT;
                }
                return retorno;
            });
        }

        /// <summary>Cancels the contract's trip; on success the contract holds the cancelling protocol.</summary>
        public RetornoWSDrateVio CancelarContratoFrete(long pSequenciaPEF, string pMotivoCancelamento)
        {
            // The trip is identified by the number DBTrans returned when it was created
            // (IDViagemAdministradora).
            return Executar(pSequenciaPEF, TipoProcessamento.CancelarViagem, "CancelarViagem", true, (webService, pef) =>
            {
                Rodocred.CancelarViagemRequest envio = new Rodocred.CancelarViagemRequest()
                {
                    IdentificacaoIntegracao = IdentificacaoIntegracao(),
                    NumeroViagem = pef.IDViagemAdministradora,
                    MotivoCancelamento = pMotivoCancelamento
                };
                Rodocred.CancelarViagemResponse resposta = webService.CancelarViagem(envio);
                RetornoWSAdministradora retorno = Processar(envio, resposta, resposta == null ? null : resposta.RetornoMensagem);
                if (resposta != null)
                    retorno.NumeroProtocoloCancelamento = resposta.ProtocoloCancelamento;
                return retorno;
            });
        }

        /// <summary>Looks the trip up at DBTrans and reports its state; the contract is left as it is.</summary>
        public RetornoWSDrateVio ConsultarContratoFrete(long pSequenciaPEF)
        {
            // pGravar is false: Executar only runs ValidarRetornoAdministradora, and Detalhar's
            // result is reported without changing the contract here.
            return Executar(pSequenciaPEF, TipoProcessamento.ConsultarStatus, "DetalharViagem", false, Detalhar);
        }

        /// <summary>Looks the trip up and writes what DBTrans holds of it (trip number, CIOT, state) on the contract.</summary>
        public RetornoWSDrateVio SincronizarContratoFrete(long pSequenciaPEF)
        {
            return Executar(pSequenciaPEF, TipoProcessamento.ConsultarStatus, "DetalharViagem", true, (webService, pef) =>
            {
                // The lookup runs inside Chamar, so the situation is written on the contract
                // before Executar stores the exchange and processes the answer.
                RetornoWSAdministradora retorno = Detalhar(webService, pef);
                // A null situation leaves the stored SituacaoAdministradora unchanged; the
                // contract row is loaded again so that only that column is replaced.
                if (retorno.StatusViagemConsultada != null)
                    using (Types.PagamentoEletronicoFrete contrato = new DAL.PagamentoEletronicoFrete(pelvivioConnection).Select(pef.Grupo, pef.Empresa, pef.SequenciaPEF))
                    {
                        contrato.SituacaoAdministradora = retorno.StatusViagemConsultada;
                        new BLL.PagamentoEletronicoFrete(pelvivioConnection).Update(contrato);
                    }
                return retorno;
            });
        }

        /// <summary>
        /// Shared by ConsultarContratoFrete and SincronizarContratoFrete; fields are copied only
        /// when DBTrans answered at all.
        /// </summary>
        private RetornoWSAdministradora Detalhar(Rodocred.Rodocred pWebService, Types.PEF.PEF pPef)
        {
            Rodocred.DetalharViagemRequest envio = new Rodocred.DetalharViagemRequest() { IdentificacaoIntegracao = IdentificacaoIntegracao(), NumeroViagem = pPef.IDViagemAdministradora };
            Rodocred.DetalharViagemResponse resposta = pWebService.DetalharViagem(envio);
            RetornoWSAdministradora retorno = Processar(envio, resposta, resposta == null ? null : resposta.RetornoMensagem);
            if (resposta != null)
            {
                retorno.IdViagemAdministradora = resposta.NumeroViagem;
                retorno.NumeroCIOT = resposta.NumeroCIOT;
                retorno.StatusViagemConsultada = resposta.SituacaoViagem;
                // The summary replaces Processar's "Sucesso!" only when no error was recorded and
                // a situation came back, e.g. trip 123 in situation X gives "Situação da viagem
                // 123: X".
                if (retorno.Mensagens.All(m => m.Tipo != TipoMensagemRetorno.Erro) && !string.IsNullOrEmpty(resposta.SituacaoViagem))
                    retorno.MensagemCompleta = string.Format("Situação da viagem {0}: {1}", resposta.NumeroViagem, resposta.SituacaoViagem);
            }
            return retorno;
        }
        #endregion

        #region Parcelas
        /// <summary>Pays the contract's instalment that is the branch's account payable pSequencia; it is then processing at DBTrans.</summary>
        public RetornoWSDrateVio PagarParcela(int pFilial, int pUnidade, int pSequencia)
        {
            // The instalment is addressed inside the trip by its IDParcelaPEF and is paid at its
            // stored Valor.
            RetornoWSDrateVio retorno = ExecutarParcela(pFilial, pUnidade, pSequencia, TipoProcessamento.Pagamento, "RegistrarOperacaoViagem", (webService, pef, parcela) =>
            {
                Rodocred.RegistrarOperacaoViagemRequest envio = new Rodocred.RegistrarOperacaoViagemRequest()
                {
                    IdentificacaoIntegracao = IdentificacaoIntegracao(),
                    NumeroViagem = pef.IDViagemAdministradora,
                    IdParcela = parcela.IDParcelaPEF,
                    Valor = parcela.Valor
                };
                Rodocred.RegistrarOperacaoViagemResponse resposta = webService.RegistrarOperacaoViagem(envio);
                RetornoWSAdministradora retornoAdm = Processar(envio, resposta, resposta == null ? null : resposta.RetornoMensagem);
                if (resposta != null)
                {
                    retornoAdm.NumeroTransacao = resposta.NumeroTransacao;
                    retornoAdm.StatusParcelaConsultada = resposta.SituacaoParcela;
                }
                return retornoAdm;
            });
            // Sucesso stays true unless an exception reached Falhar, so the instalment is marked
            // EmProcessamento even when DBTrans answered with an error message.
            if (retorno.Sucesso)
                BLL.PEF.Parcela.AtualizarSituacaoEnvio(pelvivioConnection, grupo, empresa, pFilial, pUnidade, pSequencia, SituacaoEnvio.EmProcessamento);
            return retorno;
        }

        /// <summary>Reports the state DBTrans holds of the instalment (CodigoSituacaoAdministradora).</summary>
        public RetornoWSDrateVio ConsultarStatusParcela(int pFilial, int pUnidade, int pSequencia)
        {
            // Same lookup as SincronizarSituacaoParcela, without writing anything on the
            // instalment.
            return ExecutarParcela(pFilial, pUnidade, pSequencia, TipoProcessamento.ConsultarStatus, "DetalharViagem", DetalharParcela);
        }

        /// <summary>
        /// Reads the instalment's state at DBTrans and writes it on the instalment: paid (PAGO,
        /// LIQUIDADO) ends its processing (Sucesso); any other state leaves it processing.
        /// </summary>
        public RetornoWSDrateVio SincronizarSituacaoParcela(int pFilial, int pUnidade, int pSequencia)
        {
            RetornoWSDrateVio retorno = ExecutarParcela(pFilial, pUnidade, pSequencia, TipoProcessamento.ConsultarStatus, "DetalharViagem", DetalharParcela);
            // Nothing is written when the call failed or DBTrans returned no situation for the
            // instalment.
            if (retorno.Sucesso && !string.IsNullOrEmpty(retorno.CodigoSituacaoAdministradora))
                BLL.PEF.Parcela.AtualizarSituacaoEnvio(pelvivioConnection, grupo, empresa, pFilial, pUnidade, pSequencia,
                    SituacoesPagas.Contains(retorno.CodigoSituacaoAdministradora.ToUpper()) ? SituacaoEnvio.Sucesso : SituacaoEnvio.EmProcessamento);
            return retorno;
        }

        /// <summary>
        /// Instalment situations, compared in upper case, that SincronizarSituacaoParcela treats as
        /// paid.
        /// </summary>
        private static readonly string[] SituacoesPagas = { "PAGO", "LIQUIDADO" };

        /// <summary>
        /// Fetches the whole trip and picks out the instalment whose IdParcela matches the stored
        /// IDParcelaPEF.
        /// </summary>
        private RetornoWSAdministradora DetalharParcela(Rodocred.Rodocred pWebService, Types.PEF.PEF pPef, Types.PEF.Parcela pParcela)
        {
            Rodocred.DetalharViagemRequest envio = new Rodocred.DetalharViagemRequest() { IdentificacaoIntegracao = IdentificacaoIntegracao(), NumeroViagem = pPef.IDViagemAdministradora };
            Rodocred.DetalharViagemResponse resposta = pWebService.DetalharViagem(envio);
            RetornoWSAdministradora retorno = Processar(envio, resposta, resposta == null ? null : resposta.RetornoMensagem);
            // Null when there was no response, no instalment list, or no instalment with that id.
            Rodocred.ParcelaViagemType parcela = resposta == null || resposta.ParcelasViagem == null ? null : resposta.ParcelasViagem.FirstOrDefault(p => p.IdParcela == pParcela.IDParcelaPEF);
            // When Processar already recorded an error, the instalment is not looked at and
            // MensagemCompleta keeps DBTrans's own error text.
            if (retorno.Mensagens.All(m => m.Tipo != TipoMensagemRetorno.Erro))
            {
                if (parcela == null)
                    retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, string.Format("A parcela {0} não consta da viagem {1} na administradora.", pParcela.IDParcelaPEF, pPef.IDViagemAdministradora)));
                else
                {
                    retorno.StatusParcelaConsultada = parcela.SituacaoParcela;
                    // The payment date is kept as text in year-month-day form, e.g. "2024-03-05"
                    // style, or null when DBTrans sent none.
                    retorno.DataPagamentoParcela = parcela.DataPagamento.HasValue ? parcela.DataPagamento.Value.ToString("yyyy-MM-dd") : null;
                }
                // All descriptions are joined with spaces, e.g. a missing instalment 2 gives
                // "Sucesso! A parcela 2 não consta da viagem 77 na administradora.".
                retorno.MensagemCompleta = string.Join(" ", retorno.Mensagens.Select(m => m.Descricao));
            }
            return retorno;
        }
        #endregion

        #region Execução
        /// <summary>
        /// One call on the contract: its configuration is loaded, the client logged in, pChamar makes
        /// the call and the exchange is stored (file and pagamentoeletronicofrete_arquivo); the answer
        /// is then applied to the contract (pGravar) or only checked.
        /// </summary>
        private RetornoWSDrateVio Executar(long pSequenciaPEF, TipoProcessamento pTipoProcessamento, string pContexto, bool pGravar, Func<Rodocred.Rodocred, Types.PEF.PEF, RetornoWSAdministradora> pChamar)
        {
            // The result starts as a success carrying the contract keys; only Falhar turns it into
            // a failure.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = pSequenciaPEF };
            try
            {
                Types.PEF.PEF pef = CarregarContrato(pSequenciaPEF);
                RetornoWSAdministradora retornoAdm = Chamar(pContexto, pSequenciaPEF.ToString(), webService => pChamar(webService, pef));
                // The last argument tells whether every message was free of Erro. The record is
                // written before the answer is applied, so it is kept even when applying the
                // answer throws.
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, pef.Administradora, pTipoProcessamento, null,
                    retornoAdm.ArquivoEnvio, retornoAdm.ArquivoRetorno, retornoAdm.Mensagens.All(m => m.Tipo != TipoMensagemRetorno.Erro));
                // Contract operations that change data pass true; a plain lookup only validates.
                if (pGravar)
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pSequenciaPEF), pTipoProcessamento, retornoAdm, true);
                else
                    BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retornoAdm, pelvivioConnection, pTipoProcessamento, grupo, empresa, pSequenciaPEF);
                Preencher(retorno, retornoAdm);
            }
            catch (Exception ex)
            {
                // Any exception, from loading, login, the call, the record or the processing, ends
                // up here, so callers never see it thrown.
                Falhar(retorno, ex);
            }
            return retorno;
        }

        /// <summary>One call on the instalment that is the branch's account payable pSequencia (see Executar); the answer is only checked.</summary>
        private RetornoWSDrateVio ExecutarParcela(int pFilial, int pUnidade, int pSequencia, TipoProcessamento pTipoProcessamento, string pContexto, Func<Rodocred.Rodocred, Types.PEF.PEF, Types.PEF.Parcela, RetornoWSAdministradora> pChamar)
        {
            // The result starts with the instalment keys; the contract keys are added once the
            // account payable has been resolved to its contract.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoParcela = grupo, EmpresaParcela = empresa, FilialParcela = pFilial, UnidadeParcela = pUnidade, SequenciaParcela = pSequencia };
            try
            {
                // The account payable (filial, unidade, sequência) leads to its freight payment
                // contract.
                long sequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(pelvivioConnection, grupo, empresa, pFilial, pUnidade, pSequencia);
                retorno.GrupoPEF = grupo;
                retorno.EmpresaPEF = empresa;
                retorno.SequenciaPEF = sequenciaPEF;
                Types.PEF.PEF pef = CarregarContrato(sequenciaPEF);
                // Null instalment lists count as empty, so they fall through to the "não é
                // parcela" error below.
                Types.PEF.Parcela parcela = (pef.Parcelas ?? new List<Types.PEF.Parcela>()).FirstOrDefault(p => p.Filial == pFilial && p.Unidade == pUnidade && p.SequenciaContaAPagar == pSequencia);
                if (parcela == null)
                    throw new Exception(string.Format("A conta a pagar {0} não é parcela do Pagamento Eletrônico de Frete {1}.", pSequencia, sequenciaPEF));
                // Files for an instalment are named after contract and instalment, e.g. contract
                // 35, instalment 2 gives "35-2".
                RetornoWSAdministradora retornoAdm = Chamar(pContexto, sequenciaPEF + "-" + parcela.IDParcelaPEF, webService => pChamar(webService, pef, parcela));
                // The instalment id is stored with the exchange, unlike contract operations, which
                // pass null.
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, grupo, empresa, sequenciaPEF, pef.Administradora, pTipoProcessamento, parcela.IDParcelaPEF.ToString(),
                    retornoAdm.ArquivoEnvio, retornoAdm.ArquivoRetorno, retornoAdm.Mensagens.All(m => m.Tipo != TipoMensagemRetorno.Erro));
                // Instalment answers are never applied to the contract, only validated.
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retornoAdm, pelvivioConnection, pTipoProcessamento, grupo, empresa, sequenciaPEF);
                Preencher(retorno, retornoAdm);
                // Set after Preencher, which does not copy the instalment situation.
                retorno.CodigoSituacaoAdministradora = retornoAdm.StatusParcelaConsultada;
            }
            catch (Exception ex)
            {
                Falhar(retorno, ex);
            }
            return retorno;
        }

        /// <summary>
        /// Throws when the contract is missing; otherwise it loads the contract's configuration,
        /// which all later steps of this call depend on.
        /// </summary>
        private Types.PEF.PEF CarregarContrato(long pSequenciaPEF)
        {
            Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            if (pef == null)
                throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
            // Configuration is read per contract, so the service URL, proxy and login can differ
            // between contracts.
            Configuracao = BLL.PEF.Configuracao.Carregar(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            return pef;
        }

        /// <summary>Logs in and makes the call on the configured address; the exchange is saved under pContexto.</summary>
        private RetornoWSAdministradora Chamar(string pContexto, string pComplementoNome, Func<Rodocred.Rodocred, RetornoWSAdministradora> pChamada)
        {
            // The client is disposed at the end of each call. If pChamada throws, SaveXml is
            // skipped and the exception rises to Executar.
            using (Rodocred.Rodocred webService = new Rodocred.Rodocred())
            {
                // URL and proxy must be set before the first request, which is the login.
                webService.Url = Configuracao.UrlWebService;
                webService.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                AutenticarCliente(webService);
                RetornoWSAdministradora retorno = pChamada(webService);
                SaveXml(pContexto, pComplementoNome, retorno.ArquivoEnvio, retorno.ArquivoRetorno);
                return retorno;
            }
        }

        /// <summary>
        /// Logs in on the same client that makes the call and keeps the token for the requests that
        /// follow.
        /// </summary>
        private void AutenticarCliente(Rodocred.Rodocred pWebService)
        {
            // All three login values must be present; otherwise no request is sent.
            if (string.IsNullOrEmpty(Configuracao.Login.ID) || string.IsNullOrEmpty(Configuracao.Login.Usuario) || string.IsNullOrEmpty(Configuracao.Login.Senha))
                throw new Exception("ID do Cliente, Usuário e senha não definidos.");
            Rodocred.AutenticarClienteRequest envio = new Rodocred.AutenticarClienteRequest()
            {
                IdClienteRodocred = Convert.ToInt32(Configuracao.Login.ID),
                LoginIntegracao = Configuracao.Login.Usuario,
                SenhaIntegracao = Configuracao.Login.Senha
            };
            Rodocred.AutenticarClienteResponse resposta = pWebService.AutenticarCliente(envio);
            // A null response yields an Erro message here, so the code below only runs with a
            // response present.
            RetornoWSAdministradora retorno = Processar(envio, resposta, resposta == null ? null : resposta.RetornoMensagem);
            MensagemRetorno erro = retorno.Mensagens.FirstOrDefault(m => m.Tipo == TipoMensagemRetorno.Erro);
            if (erro != null)
                throw new Exception("Falha na autenticação com a administradora: " + erro.Descricao);
            // The token stays null when DBTrans returns no integration identification.
            tokenAutenticacao = resposta.RetornoMensagem.IdentificacaoIntegracao == null ? null : resposta.RetornoMensagem.IdentificacaoIntegracao.TokenAutenticacao;
            numeroTransacao = resposta.RetornoMensagem.IdentificacaoIntegracao == null ? null : resposta.RetornoMensagem.IdentificacaoIntegracao.NumeroTransacao;
        }

        /// <summary>
        /// Built fresh for each request from the current configuration and the token of the latest
        /// login.
        /// </summary>
        private Rodocred.IdentificacaoIntegracaoType IdentificacaoIntegracao()
        {
            return new Rodocred.IdentificacaoIntegracaoType()
            {
                IdClienteRodocred = Convert.ToInt32(Configuracao.Login.ID),
                TokenAutenticacao = tokenAutenticacao,
                NumeroTransacao = numeroTransacao,
                VersaoServico = Configuracao.Versao
            };
        }

        /// <summary>The trip as DBTrans takes it: the hired carrier, the vehicles, the driver, the values and the instalments.</summary>
        private Rodocred.ManterViagemRequest GerarManterViagem(Types.PEF.PEF pPef)
        {
            // Field values are taken straight from the contract; only the trip type, carrier type
            // and vehicle roles are derived.
            return new Rodocred.ManterViagemRequest()
            {
                IdentificacaoIntegracao = IdentificacaoIntegracao(),
                TipoViagem = pPef.Agregado ? Rodocred.TipoViagemType.AGR : Rodocred.TipoViagemType.FRE,
                CodigoIdentificacaoViagem = string.Format("{0}-{1}-{2}", pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF),
                GerarCIOT = true,
                DataInicioViagem = pPef.DtPrevisaoSaida,
                DataFimViagem = pPef.DtPrevisaoChegada,
                PesoCarga = pPef.PesoTotalCarga,
                Transportador = pPef.Contratado == null ? null : new Rodocred.TransportadorType()
                {
                    TipoTransportador = pPef.Contratado.Codigo != null && pPef.Contratado.Codigo.Length > 11 ? Rodocred.TipoTransportadorType.ETC : Rodocred.TipoTransportadorType.TAC,
                    CNPJCPF = pPef.Contratado.Codigo,
                    RNTRC = pPef.Contratado.NumeroRntrc
                },
                VeiculosViagem = new[] { pPef.PlacaVeiculo, pPef.PlacaCarreta1, pPef.PlacaCarreta2, pPef.PlacaCarreta3 }
                    .Where(p => !string.IsNullOrEmpty(p))
                    .Select((p, i) => new Rodocred.VeiculoType() { Placa = p, TipoTransporteVeiculo = i == 0 ? Rodocred.VeiculoTypeTipoTransporteVeiculo.T : Rodocred.VeiculoTypeTipoTransporteVeiculo.P })
                    .ToArray(),
                CPFMotorista = pPef.Motorista == null ? null : pPef.Motorista.Codigo,
                ValoresViagem = new Rodocred.ValoresViagemType()
                {
                    ValorFrete = pPef.ValorTotalFrete,
                    ValorPedagio = pPef.ValorTotalPedagio,
                    ValorINSS = pPef.ValorTotalINSS,
                    ValorIRRF = pPef.ValorTotalIRRF,
                    ValorSestSenat = pPef.ValorTotalSestSenat
                },
                ParcelasViagem = (pPef.Parcelas ?? new List<Types.PEF.Parcela>())
                    .Select(p => new Rodocred.ParcelaViagemType() { IdParcela = p.IDParcelaPEF, DataVencimento = p.DtVencimento, Valor = p.Valor })
                    .ToArray()
            };
        }

        /// <summary>DBTrans's answer as the contract's integration reads it: StatusRetorno 0 is Sucesso, anything else (or no answer) Erro with DBTrans's exception.</summary>
        private RetornoWSAdministradora Processar(object pEnvio, object pRetorno, Rodocred.RetornoMensagemType pRetornoMensagem)
        {
            // Used for every DBTrans answer, login included; exactly one message is added.
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Adiministradora.DEPOSITO_ONLINE) { AdministradoraPEF = (int)Adiministradora.DEPOSITO_ONLINE };
            MensagemRetorno mensagem = new MensagemRetorno();
            if (pRetornoMensagem == null)
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
                mensagem.Descricao = "Não foi possível obter o retorno da administradora.";
            }
            else if (pRetornoMensagem.StatusRetorno == 0)
            {
                mensagem.Tipo = TipoMensagemRetorno.Sucesso;
                mensagem.Descricao = "Sucesso!";
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
                // Without an exception block the status number becomes the error code, e.g. status
                // 5 gives code "5" and the generic refusal text.
                mensagem.CodigoErroAdministradora = pRetornoMensagem.Excecao == null ? pRetornoMensagem.StatusRetorno.ToString() : pRetornoMensagem.Excecao.CodigoExcecao;
                mensagem.Descricao = pRetornoMensagem.Excecao == null ? "A administradora recusou a operação." : pRetornoMensagem.Excecao.MensagemExcecao;
            }
            retorno.Mensagens.Add(mensagem);
            retorno.MensagemCompleta = mensagem.Descricao;
            // The service URL is written into both serialized documents.
            string[] infLog = new string[] { "URL Web Service: " + Configuracao.UrlWebService };
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, infLog);
            // With no response only the request is kept; ArquivoRetorno stays null.
            retorno.ArquivoRetorno = pRetorno == null ? null : Serializacao.Serialize(pRetorno, infLog);
            return retorno;
        }

        /// <summary>
        /// Copies the outcome into the caller's result; Sucesso and the instalment situation are
        /// left to the caller.
        /// </summary>
        private static void Preencher(RetornoWSDrateVio pRetorno, RetornoWSAdministradora pRetornoAdm)
        {
            // Sucesso here means the exchange completed without exception; DBTrans's own verdict
            // is carried in MensagemCompleta.
            pRetorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
            pRetorno.MensagemCompleta = pRetornoAdm.MensagemCompleta;
            pRetorno.IdViagemAdministradora = pRetornoAdm.IdViagemAdministradora;
            pRetorno.NumeroCIOT = pRetornoAdm.NumeroCIOT;
            pRetorno.NumeroProtocolo = pRetornoAdm.NumeroProtocolo;
            pRetorno.NumeroCancelamento = pRetornoAdm.NumeroProtocoloCancelamento;
        }

        /// <summary>
        /// Turns a caught exception into the Falha result and writes its message to the
        /// connection's log.
        /// </summary>
        private void Falhar(RetornoWSDrateVio pRetorno, Exception pErro)
        {
            pRetorno.Sucesso = false;
            pRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
            pRetorno.CodigoSituacaoDrateVio = 1;
            pRetorno.MensagemCompleta = pErro.Message;
            pelvivioConnection.WriteLineLog(pErro.Message, TipoMensagemLog.Erro);
        }

        /// <summary>
        /// Files are grouped under service PEF, partner DbTrans and the operation name (e.g.
        /// ManterViagem), in year-month folders.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, System.Xml.XmlDocument pXmlEnvio, System.Xml.XmlDocument pXmlRetorno)
        {
            using (FileSystemHelper fileSystemHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.YearMonth,
                ServiceName = "PEF",
                PartnerName = "DbTrans",
                PartnerServiceName = pContext
            })
                fileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
        }
        #endregion
    }
}
