/*
 * Runs freight-payment operations against the Pamcary service for one group and company fixed at
 * construction. Contract and trip operations go through ExecutarContrato and instalment operations
 * through ExecutarParcela. Both load the contract with CarregarContrato, build a Dados request
 * through a delegate, and send it with the first Transmitir, which opens a Pamcard session for
 * that contract and stores the exchange. Route, RNTRC and tag operations go through
 * ExecutarPedagio, which opens a session from the company configuration instead. Exceptions raised
 * inside these executors become a failed result through Falhar, or an Erro flag in ExecutarTag,
 * and the message is written to the connection's log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Shared;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using Context = DrateVio.Virtual.Types.PEF.GPSPamcary.Enums.Context;
using Dados = DrateVio.Virtual.Types.PEF.GPSPamcary;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Freight payment through GPS Pamcary (Pamcard's transactional service, Services.Shared.Pamcard):
    /// contracts and trips sent, changed, cancelled, closed, looked up and synchronised; their
    /// instalments paid and followed; toll prices, routes, RNTRC and toll tags. Each operation
    /// builds its request (Types.PEF.GPSPamcary), transmits it, saves the exchange and applies
    /// Pamcary's answer; failures come back as results (Falha, or Erro on the toll answers).
    /// </summary>
    public class GPSPamcary : BaseObject
    {
        #region Variáveis
        /// <summary>
        /// Connection used for the BLL and DAL calls, the Pamcard sessions and the error log of
        /// this class.
        /// </summary>
        PelvivioConnection conexao;
        /// <summary>
        /// Group and company that the contract, instalment, route and configuration lookups are
        /// keyed on, set once by the constructor.
        /// </summary>
        int grupo;
        int empresa;
        #endregion

        #region Construtores
        public GPSPamcary(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            conexao = pConexao;
            grupo = pGrupo;
            empresa = pEmpresa;
        }
        #endregion

        #region Contrato de frete e viagem
        /// <summary>
        /// Sends the whole contract built by MontarContrato. pGravar is true, so Pamcary's answer
        /// is handed to ProcessarRetornoAdministradora as a Viagem processing.
        /// </summary>
        public RetornoWSDrateVio InserirContratoFrete(long pSequenciaPEF)
        {
            return ExecutarContrato(pSequenciaPEF, Context.InsertFreightContract, TipoProcessamento.Viagem, true, MontarContrato);
        }

        /// <summary>
        /// Same request and processing as InserirContratoFrete; only the Pamcary context
        /// (InsertTrip) differs.
        /// </summary>
        public RetornoWSDrateVio InserirViagem(long pSequenciaPEF)
        {
            return ExecutarContrato(pSequenciaPEF, Context.InsertTrip, TipoProcessamento.Viagem, true, MontarContrato);
        }

        /// <summary>
        /// Identificar adds Pamcary's id to the full contract, so the update fails before anything
        /// is sent when the contract has no IDViagemAdministradora yet.
        /// </summary>
        public RetornoWSDrateVio AlterarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return ExecutarContrato(pSequenciaPEF, Context.UpdateFreightContract, TipoProcessamento.Viagem, true, pef => Identificar(MontarContrato(pef), pef));
        }

        /// <summary>
        /// Trip counterpart of AlterarContratoFrete, differing only in Context.UpdateTrip.
        /// </summary>
        public RetornoWSDrateVio AlterarViagem(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return ExecutarContrato(pSequenciaPEF, Context.UpdateTrip, TipoProcessamento.Viagem, true, pef => Identificar(MontarContrato(pef), pef));
        }

        /// <summary>Sends only the contract's values and instalments (the rest stays as Pamcary holds it).</summary>
        public RetornoWSDrateVio AlterarValoresContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return ExecutarContrato(pSequenciaPEF, Context.UpdateFreightContract, TipoProcessamento.Viagem, true, pef =>
            {
                // Starting from an empty ContratoFrete keeps parties, dates and vehicles out of
                // the request; only Id and the fields MontarValores sets are filled.
                Dados.ContratoFrete dados = Identificar(new Dados.ContratoFrete(), pef);
                MontarValores(dados, pef);
                return dados;
            });
        }

        /// <summary>
        /// Only Pamcary's id and the reason go out. The answer is processed as CancelarViagem, so
        /// it is applied to the contract as a cancellation.
        /// </summary>
        public RetornoWSDrateVio CancelarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
        {
            return ExecutarContrato(pSequenciaPEF, Context.CancelFreightContract, TipoProcessamento.CancelarViagem, true, pef =>
            {
                Dados.ContratoFrete dados = Identificar(new Dados.ContratoFrete(), pef);
                dados.CancelamentoMotivo = pMotivoCancelamento;
                return dados;
            });
        }

        /// <summary>
        /// Sends only the id; the answer is applied as FinalizarFrete.
        /// </summary>
        public RetornoWSDrateVio EncerrarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return ExecutarContrato(pSequenciaPEF, Context.CloseFreightContract, TipoProcessamento.FinalizarFrete, true, pef => Identificar(new Dados.ContratoFrete(), pef));
        }

        /// <summary>Looks the contract up and reports its state at Pamcary (CodigoSituacaoAdministradora); the contract is left as it is.</summary>
        public RetornoWSDrateVio ConsultarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // pGravar false sends the answer through ValidarRetornoAdministradora instead of
            // ProcessarRetornoAdministradora, so the status reaches only the returned result.
            return ExecutarContrato(pSequenciaPEF, Context.FindFreightContract, TipoProcessamento.ConsultarStatus, false, pef => Identificar(new Dados.ContratoFrete(), pef));
        }

        /// <summary>
        /// Trip counterpart of ConsultarContratoFrete, differing only in Context.FindTrip.
        /// </summary>
        public RetornoWSDrateVio ConsultarViagem(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return ExecutarContrato(pSequenciaPEF, Context.FindTrip, TipoProcessamento.ConsultarStatus, false, pef => Identificar(new Dados.ContratoFrete(), pef));
        }

        /// <summary>Looks the contract up and writes what Pamcary holds of it (id, CIOT, protocols, state) on the contract.</summary>
        public RetornoWSDrateVio SincronizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Sincronizar(pSequenciaPEF, Context.FindFreightContract);
        }

        public RetornoWSDrateVio SincronizarViagem(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Sincronizar(pSequenciaPEF, Context.FindTrip);
        }

        /// <summary>
        /// The lookup runs with pGravar true, so ProcessarRetornoAdministradora handles the answer
        /// first. The returned status is then copied onto the contract's SituacaoAdministradora
        /// through a separate select and update. That copy is skipped when the lookup failed or
        /// returned no status. It runs outside ExecutarContrato's try, so an exception in the
        /// select or update reaches the caller instead of becoming a failed result.
        /// </summary>
        private RetornoWSDrateVio Sincronizar(long pSequenciaPEF, Context pContexto)
        {
            RetornoWSDrateVio retorno = ExecutarContrato(pSequenciaPEF, pContexto, TipoProcessamento.ConsultarStatus, true, pef => Identificar(new Dados.ContratoFrete(), pef));
            if (retorno.Sucesso && retorno.CodigoSituacaoAdministradora != null)
                using (Types.PagamentoEletronicoFrete contrato = new DAL.PagamentoEletronicoFrete(conexao).Select(grupo, empresa, pSequenciaPEF))
                {
                    contrato.SituacaoAdministradora = retorno.CodigoSituacaoAdministradora;
                    new BLL.PagamentoEletronicoFrete(conexao).Update(contrato);
                }
            return retorno;
        }
        #endregion

        #region Parcelas
        /// <summary>Pays the instalment that is the branch's account payable pSequencia; it is then processing at Pamcary.</summary>
        public RetornoWSDrateVio PagarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // The request carries only the instalment number (IDParcelaPEF) and its value. After
            // an accepted answer the account payable is marked EmProcessamento, not Sucesso;
            // AtualizarSituacaoParcela moves it on once Pamcary reports a payment date.
            RetornoWSDrateVio retorno = ExecutarParcela(pFilial, pUnidade, pSequencia, Context.PayParcel, TipoProcessamento.Pagamento,
                (pef, parcela) => new Dados.ContratoFreteParcela() { Numero = parcela.IDParcelaPEF, Valor = parcela.Valor });
            if (retorno.Sucesso)
                BLL.PEF.Parcela.AtualizarSituacaoEnvio(conexao, grupo, empresa, pFilial, pUnidade, pSequencia, SituacaoEnvio.EmProcessamento);
            return retorno;
        }

        /// <summary>Sets the instalment's state at Pamcary to pSituacaoParcela (Pamcary's status id).</summary>
        public RetornoWSDrateVio AlterarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, int pSituacaoParcela)
        {
            // Processed as ConsultarStatus, so the answer is only validated and nothing is written
            // on the local instalment.
            return ExecutarParcela(pFilial, pUnidade, pSequencia, Context.UpdateParcelStatus, TipoProcessamento.ConsultarStatus,
                (pef, parcela) => new Dados.ContratoFreteParcela() { Numero = parcela.IDParcelaPEF, StatusId = pSituacaoParcela });
        }

        /// <summary>Reports the instalment's state at Pamcary (CodigoSituacaoAdministradora).</summary>
        public RetornoWSDrateVio ConsultarStatusParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // Same request as AtualizarSituacaoParcela, but the local instalment is left
            // untouched.
            return ExecutarParcela(pFilial, pUnidade, pSequencia, Context.FindParcel, TipoProcessamento.ConsultarStatus,
                (pef, parcela) => new Dados.ContratoFreteParcela() { Numero = parcela.IDParcelaPEF });
        }

        /// <summary>Reads the instalment's state at Pamcary and writes it on the instalment: paid (a payment date came back) ends its processing.</summary>
        public RetornoWSDrateVio AtualizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // Filled through ExecutarParcela's pLer callback, which runs only after the answer
            // passed validation; it stays null when the call failed.
            string dataPagamento = null;
            RetornoWSDrateVio retorno = ExecutarParcela(pFilial, pUnidade, pSequencia, Context.FindParcel, TipoProcessamento.ConsultarStatus,
                (pef, parcela) => new Dados.ContratoFreteParcela() { Numero = parcela.IDParcelaPEF }, r => dataPagamento = r.DataPagamentoParcela);
            // Example: an answer with DataPagamentoParcela filled gives Sucesso, while a null or
            // empty date keeps the instalment EmProcessamento. A failed call writes nothing.
            if (retorno.Sucesso)
                BLL.PEF.Parcela.AtualizarSituacaoEnvio(conexao, grupo, empresa, pFilial, pUnidade, pSequencia,
                    string.IsNullOrEmpty(dataPagamento) ? SituacaoEnvio.EmProcessamento : SituacaoEnvio.Sucesso);
            return retorno;
        }
        #endregion

        #region Pedágio
        /// <summary>Prices the tolls of the company's route pTrajeto for the vehicle category (pIdaVolta 1: there and back).</summary>
        public RetornoWSRoterizacao BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCategoriaVeiculo, int pTrajeto, int pIdaVolta, string pCaminho)
        {
            RetornoWSRoterizacao retorno = new RetornoWSRoterizacao();
            try
            {
                // MontarRota reads origin, destination and description from the company's Trajeto;
                // vehicle category, round trip and pCaminho are then set on top.
                Dados.Router router = MontarRota(pTrajeto);
                router.VeiculoCategoria = pCategoriaVeiculo;
                // Any value other than 1 means one way; for example 0 and 2 both give IdaVolta
                // false.
                router.IdaVolta = pIdaVolta == 1;
                router.Caminho = pCaminho;
                // ExecutarPedagio throws on an Erro message, so id, value and km are copied only
                // from an accepted answer. pTrajeto is passed as the complement of the saved
                // exchange.
                RetornoWSAdministradora retornoAdm = ExecutarPedagio(router, Context.Router, true, pTrajeto.ToString(), retorno);
                retorno.IdRota = retornoAdm.RotaID;
                retorno.PedagioValor = retornoAdm.PedagioValor;
                retorno.PedagioKm = retornoAdm.PedagioKm;
            }
            catch (Exception ex)
            {
                Falhar(retorno, ex);
            }
            return retorno;
        }

        /// <summary>Registers the company's route pTrajeto at Pamcary and keeps the id Pamcary gave it (trajeto_administradorapef).</summary>
        public RetornoWSRoterizacao IncluirRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTrajeto)
        {
            RetornoWSRoterizacao retorno = new RetornoWSRoterizacao();
            try
            {
                // RotaID is required. An accepted answer without it still fails the call, and then
                // no trajeto_administradorapef row is written.
                RetornoWSAdministradora retornoAdm = ExecutarPedagio(MontarRota(pTrajeto), Context.InsertRoute, true, pTrajeto.ToString(), retorno);
                if (string.IsNullOrEmpty(retornoAdm.RotaID))
                    throw new Exception("A administradora não retornou o código da rota.");
                // The row links the local route to Pamcary's code for GPSPamcary; DtInc and DtAlt
                // both get the local time of the insert.
                using (var trajetoAdministradora = new BLL.Trajeto_AdministradoraPEF(conexao))
                    trajetoAdministradora.Insert(new Types.Trajeto_AdministradoraPEF()
                    {
                        Grupo = pGrupo, Empresa = pEmpresa, Trajeto = pTrajeto, AdministradoraPEF = (int)Adiministradora.GPSPamcary,
                        Codigoexterno = retornoAdm.RotaID, DtInc = DateTime.Now, DtAlt = DateTime.Now
                    });
                retorno.IdRota = retornoAdm.RotaID;
            }
            catch (Exception ex)
            {
                Falhar(retorno, ex);
            }
            return retorno;
        }

        /// <summary>The carrier's RNTRC as the ANTT holds it (name, situation, type, validity, TAC equivalence).</summary>
        public RetornoWSRoterizacao ConsultarRNTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro)
        {
            RetornoWSRoterizacao retorno = new RetornoWSRoterizacao();
            try
            {
                // Only ContratadoDocumento is set on an otherwise empty contract; the same
                // document is the complement of the saved exchange.
                RetornoWSAdministradora retornoAdm = ExecutarPedagio(new Dados.ContratoFrete() { ContratadoDocumento = pCodigoCadastro }, Context.FindRntrc, true, pCodigoCadastro, retorno);
                retorno.AnttNome = retornoAdm.AnttNome;
                retorno.AnttRntrcSituacao = retornoAdm.AnttRntrcSituacao;
                retorno.AnttRntrcTipo = retornoAdm.AnttRntrcTipo;
                retorno.AnttRntrcValidade = retornoAdm.AnttRntrcValidade;
                retorno.AnttRntrcEquiparadoTac = retornoAdm.AnttRntrcEquiparadoTac;
            }
            catch (Exception ex)
            {
                Falhar(retorno, ex);
            }
            return retorno;
        }

        /// <summary>The toll tags Pamcary finds by number, plate or holder, with their holder.</summary>
        public RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastro)
        {
            // The complement is the first non-null of tag number, plate and holder document; for
            // example, with pNumeroTag null and a plate given, the plate is used.
            return ExecutarTag(new Dados.FindTag() { TagNumero = pNumeroTag, TagPlaca = pPlaca, FavorecidoDocumento = pCodigoCadastro }, Context.ConsultarCartao,
                pNumeroTag ?? pPlaca ?? pCodigoCadastro);
        }

        /// <summary>Adheres (or pre-adheres, with no tag number) the vehicle to a toll tag of its holder.</summary>
        public RetornoWSTag IncluirAdesaoTagPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, string pPlaca, string pCategoriaVeiculo, string pNumeroTAG)
        {
            Dados.FindTag adesao = new Dados.FindTag() { FavorecidoDocumento = pCodigoCadastro, TagPlaca = pPlaca, VeiculoCategoria = pCategoriaVeiculo };
            if (!string.IsNullOrEmpty(pNumeroTAG))
                adesao.TagNumero = pNumeroTAG;
            // The plate is the complement whether or not a tag number was given.
            return ExecutarTag(adesao, Context.InsertTagAdhesion, pPlaca);
        }

        /// <summary>
        /// ExecutarPedagio reports through a RetornoWSRoterizacao, so a scratch one collects the
        /// messages and code, which are then copied to the tag result. On a refusal the exception
        /// is thrown before that copy, so MensagemCompleta ends up holding only the first Erro
        /// description.
        /// </summary>
        private RetornoWSTag ExecutarTag(Dados.FindTag pDados, Context pContexto, string pComplemento)
        {
            RetornoWSTag retorno = new RetornoWSTag();
            try
            {
                RetornoWSRoterizacao mensagens = new RetornoWSRoterizacao();
                RetornoWSAdministradora retornoAdm = ExecutarPedagio(pDados, pContexto, false, pComplemento, mensagens);
                retorno.MensagemCompleta = mensagens.MensagemCompleta;
                retorno.CodigoMensagemAdministradora = mensagens.CodigoMensagemAdministradora;
                retorno.FavorecidoNome = retornoAdm.FavorecidoNome;
                retorno.FavorecidoDocumentoNumero = retornoAdm.FavorecidoDocumentoNumero;
                retorno.Tag = retornoAdm.TagRetorno;
            }
            catch (Exception ex)
            {
                retorno.Erro = true;
                retorno.MensagemCompleta = ex.Message;
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
            }
            return retorno;
        }
        #endregion

        #region Montagem
        /// <summary>The contract as Pamcary takes it: parties, dates, load, values, vehicles and instalments.</summary>
        private Dados.ContratoFrete MontarContrato(Types.PEF.PEF pPef)
        {
            // DocumentoIntegracao is group-company-sequence; for example grupo 1, empresa 2,
            // SequenciaPEF 350 gives "1-2-350". A missing Contratado or Motorista leaves its
            // documents null instead of throwing.
            Dados.ContratoFrete dados = new Dados.ContratoFrete()
            {
                DocumentoIntegracao = string.Format("{0}-{1}-{2}", pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF),
                ContratanteDocumento = pPef.CnpjFilialContratante,
                ContratadoDocumento = pPef.Contratado == null ? null : pPef.Contratado.Codigo,
                ContratadoRntrc = pPef.Contratado == null ? null : pPef.Contratado.NumeroRntrc,
                MotoristaDocumento = pPef.Motorista == null ? null : pPef.Motorista.Codigo,
                DataPartida = pPef.DtPrevisaoSaida,
                DataTermino = pPef.DtPrevisaoChegada,
                CargaPeso = pPef.PesoTotalCarga
            };
            // Tractor plate first, then up to three trailers, with null or empty plates dropped. A
            // truck with one trailer gives two vehicles and VeiculoQuantidade 2, so the count
            // always matches the list.
            List<Dados.ContratoFreteVeiculo> veiculos = new[] { pPef.PlacaVeiculo, pPef.PlacaCarreta1, pPef.PlacaCarreta2, pPef.PlacaCarreta3 }
                .Where(p => !string.IsNullOrEmpty(p)).Select(p => new Dados.ContratoFreteVeiculo() { Placa = p }).ToList();
            dados.VeiculoQuantidade = veiculos.Count;
            dados.Veiculos = veiculos;
            MontarValores(dados, pPef);
            return dados;
        }

        /// <summary>
        /// Shared by the full contract and the values-only update, so both send the same totals and
        /// instalment list.
        /// </summary>
        private static void MontarValores(Dados.ContratoFrete pDados, Types.PEF.PEF pPef)
        {
            pDados.FreteValor = pPef.ValorTotalFrete;
            pDados.PedagioValor = pPef.ValorTotalPedagio;
            pDados.InssValor = pPef.ValorTotalINSS;
            pDados.IrrfValor = pPef.ValorTotalIRRF;
            pDados.SestSenatValor = pPef.ValorTotalSestSenat;
            // A null Parcelas list sends no instalments and ParcelaQuantidade 0 rather than
            // failing.
            List<Dados.ContratoFreteParcela> parcelas = (pPef.Parcelas ?? new List<Types.PEF.Parcela>())
                .Select(p => new Dados.ContratoFreteParcela() { Numero = p.IDParcelaPEF, Valor = p.Valor, Data = p.DtVencimento, EfetivacaoTipo = p.TipoEfetivacaoParcela })
                .ToList();
            pDados.ParcelaQuantidade = parcelas.Count;
            pDados.Parcelas = parcelas;
        }

        /// <summary>The contract's id at Pamcary; a contract Pamcary does not know yet cannot be acted on.</summary>
        private static Dados.ContratoFrete Identificar(Dados.ContratoFrete pDados, Types.PEF.PEF pPef)
        {
            // Checked before any transmission. Update, cancel, close, lookup, sync and every
            // instalment call therefore stop here for a contract Pamcary has not been sent.
            if (string.IsNullOrEmpty(pPef.IDViagemAdministradora))
                throw new Exception(string.Format("O Pagamento Eletrônico de Frete {0} ainda não foi enviado à administradora.", pPef.SequenciaPEF));
            pDados.Id = pPef.IDViagemAdministradora;
            return pDados;
        }

        private Dados.Router MontarRota(int pTrajeto)
        {
            // Looks the route up under the instance's grupo and empresa. A missing row fails the
            // caller before anything reaches Pamcary.
            Types.Trajeto trajeto = new BLL.Trajeto(conexao).Select(grupo, empresa, pTrajeto);
            if (!trajeto.HasRow)
                throw new Exception(string.Format("Trajeto {0} não encontrado.", pTrajeto));
            return new Dados.Router()
            {
                RotaNome = trajeto.Descricao,
                OrigemCidade = trajeto.CidadeOrigem,
                OrigemUf = trajeto.UfOrigem,
                DestinoCidade = trajeto.CidadeDestino,
                DestinoUf = trajeto.UfDestino
            };
        }
        #endregion

        #region Execução
        /// <summary>
        /// One operation on the contract: the request pMontar builds is transmitted with the
        /// contract's configuration, the exchange stored (file and pagamentoeletronicofrete_arquivo)
        /// and Pamcary's answer applied to the contract (pGravar) or only checked.
        /// </summary>
        private RetornoWSDrateVio ExecutarContrato(long pSequenciaPEF, Context pContexto, TipoProcessamento pTipoProcessamento, bool pGravar, Func<Types.PEF.PEF, Dados.ContratoFrete> pMontar)
        {
            // The result starts as a success keyed by the contract; Falhar overturns it on any
            // exception below.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = pSequenciaPEF };
            try
            {
                Types.PEF.PEF pef = CarregarContrato(pSequenciaPEF);
                // pMontar runs only after the contract was found, so the builders and Identificar
                // can rely on a non-null PEF.
                RetornoWSAdministradora retornoAdm = Transmitir(pef, pMontar(pef), pContexto, pTipoProcessamento, null);
                // pGravar chooses between applying the answer to the contract and only validating
                // it; both receive the same TipoProcessamento.
                if (pGravar)
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(conexao, new ArgumentContainter(grupo, empresa, pSequenciaPEF), pTipoProcessamento, retornoAdm, true);
                else
                    BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retornoAdm, conexao, pTipoProcessamento, grupo, empresa, pSequenciaPEF);
                // Reached only when transmission and the handling of the answer did not throw, so
                // the result then reports SituacaoEnvio Sucesso.
                Preencher(retorno, retornoAdm);
                // StatusViagemConsultada is copied on every contract operation, lookups or not;
                // Sincronizar relies on this field.
                retorno.CodigoSituacaoAdministradora = retornoAdm.StatusViagemConsultada;
            }
            catch (Exception ex)
            {
                Falhar(retorno, ex);
            }
            return retorno;
        }

        /// <summary>One operation on the instalment that is the branch's account payable pSequencia (see ExecutarContrato); the answer is only checked.</summary>
        private RetornoWSDrateVio ExecutarParcela(int pFilial, int pUnidade, int pSequencia, Context pContexto, TipoProcessamento pTipoProcessamento,
            Func<Types.PEF.PEF, Types.PEF.Parcela, Dados.ContratoFreteParcela> pMontar, Action<RetornoWSAdministradora> pLer = null)
        {
            // The result is first keyed only by the account payable; the contract keys are filled
            // once its sequence is found, so a failed lookup leaves them unset.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoParcela = grupo, EmpresaParcela = empresa, FilialParcela = pFilial, UnidadeParcela = pUnidade, SequenciaParcela = pSequencia };
            try
            {
                long sequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(conexao, grupo, empresa, pFilial, pUnidade, pSequencia);
                retorno.GrupoPEF = grupo;
                retorno.EmpresaPEF = empresa;
                retorno.SequenciaPEF = sequenciaPEF;
                Types.PEF.PEF pef = CarregarContrato(sequenciaPEF);
                // The instalment must belong to that contract and match branch, unit and
                // account-payable sequence. A null Parcelas list counts as no match.
                Types.PEF.Parcela parcela = (pef.Parcelas ?? new List<Types.PEF.Parcela>()).FirstOrDefault(p => p.Filial == pFilial && p.Unidade == pUnidade && p.SequenciaContaAPagar == pSequencia);
                if (parcela == null)
                    throw new Exception(string.Format("A conta a pagar {0} não é parcela do Pagamento Eletrônico de Frete {1}.", pSequencia, sequenciaPEF));
                // The instalment travels inside a contract request that carries Pamcary's id, so
                // an instalment of an unsent contract fails here.
                Dados.ContratoFrete dados = Identificar(new Dados.ContratoFrete(), pef);
                dados.Parcela = pMontar(pef, parcela);
                // IDParcelaPEF is the complement, so each instalment's exchange is stored under
                // its own name; for example contract 350, instalment 2 gives "350-2".
                RetornoWSAdministradora retornoAdm = Transmitir(pef, dados, pContexto, pTipoProcessamento, parcela.IDParcelaPEF.ToString());
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retornoAdm, conexao, pTipoProcessamento, grupo, empresa, sequenciaPEF);
                Preencher(retorno, retornoAdm);
                // The instalment status is reported, not the trip status; pLer then receives the
                // whole answer.
                retorno.CodigoSituacaoAdministradora = retornoAdm.StatusParcelaConsultada;
                if (pLer != null)
                    pLer(retornoAdm);
            }
            catch (Exception ex)
            {
                Falhar(retorno, ex);
            }
            return retorno;
        }

        private Types.PEF.PEF CarregarContrato(long pSequenciaPEF)
        {
            // A null load becomes an exception so the callers' catch blocks report it as a
            // failure.
            Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, grupo, empresa, pSequenciaPEF);
            if (pef == null)
                throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
            return pef;
        }

        private RetornoWSAdministradora Transmitir(Types.PEF.PEF pPef, Dados.DadosPamcary pDados, Context pContexto, TipoProcessamento pTipoProcessamento, string pComplemento)
        {
            // The session is keyed by the contract's sequence and disposed after the call. A null
            // pComplemento gives the bare sequence as the file-name complement. The file record is
            // marked successful when no message has Tipo Erro, so an answer with no messages also
            // counts as successful.
            using (Pamcard pamcard = new Pamcard(conexao, Shared.Enums.TipoIntegracao.PEF, grupo, empresa, pPef.SequenciaPEF))
            {
                RetornoWSAdministradora retornoAdm = Transmitir(pamcard, pDados, pContexto, true, pPef.SequenciaPEF + (pComplemento == null ? "" : "-" + pComplemento));
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(conexao, grupo, empresa, pPef.SequenciaPEF, Adiministradora.GPSPamcary, pTipoProcessamento, pComplemento,
                    retornoAdm.ArquivoEnvio, retornoAdm.ArquivoRetorno, retornoAdm.Mensagens.All(m => m.Tipo != TipoMensagemRetorno.Erro));
                return retornoAdm;
            }
        }

        private RetornoWSAdministradora Transmitir(Pamcard pPamcard, Dados.DadosPamcary pDados, Context pContexto, bool pIncluirTagViagem, string pComplemento)
        {
            ConfiguracaoIntegracaoAdministradora configuracao = pPamcard.Configuracao as ConfiguracaoIntegracaoAdministradora;
            // The resolution flag is true only when the session's Configuracao is a
            // ConfiguracaoIntegracaoAdministradora with AtivarResolucao58672019 set; any other
            // configuration sends false.
            RetornoWSAdministradora retornoAdm = pPamcard.TransmiteArquivoPEF(grupo, empresa, pDados, pContexto, pIncluirTagViagem, configuracao != null && configuracao.AtivarResolucao58672019);
            pPamcard.SaveXmlPEF(pContexto, pComplemento, retornoAdm.ArquivoEnvio, retornoAdm.ArquivoRetorno);
            retornoAdm.AdministradoraPEF = (int)Adiministradora.GPSPamcary;
            // Non-empty descriptions are joined with single spaces; for example "A", an empty one
            // and "B" give "A B".
            retornoAdm.MensagemCompleta = string.Join(" ", retornoAdm.Mensagens.Select(m => m.Descricao).Where(d => !string.IsNullOrEmpty(d)));
            return retornoAdm;
        }

        /// <summary>A toll call with the company's Pamcary configuration; Pamcary's refusal (a non-zero code) fails it with Pamcary's message.</summary>
        private RetornoWSAdministradora ExecutarPedagio(Dados.DadosPamcary pDados, Context pContexto, bool pIncluirTagViagem, string pComplemento, RetornoWSRoterizacao pRetorno)
        {
            // Unlike contract calls, the session comes from the company's configuration with no
            // contract, and no pagamentoeletronicofrete_arquivo row is written; only SaveXmlPEF
            // keeps the exchange.
            ConfiguracaoIntegracaoAdministradora configuracao = BLL.PEF.Configuracao.Carregar(conexao, grupo, empresa, (int)Adiministradora.GPSPamcary);
            using (Pamcard pamcard = new Pamcard(conexao, Shared.Enums.TipoIntegracao.PEF, configuracao))
            {
                RetornoWSAdministradora retornoAdm = Transmitir(pamcard, pDados, pContexto, pIncluirTagViagem, pComplemento);
                // Messages and codes are copied before the error check, so the caller's result
                // still holds them when this throws. Codes are concatenated with no separator; for
                // example "12" and "7" give "127".
                pRetorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                pRetorno.CodigoMensagemAdministradora = string.Concat(retornoAdm.Mensagens.Select(m => m.CodigoErroAdministradora));
                // Only the first Erro message becomes the exception text; later errors stay only
                // in MensagemCompleta.
                MensagemRetorno erro = retornoAdm.Mensagens.FirstOrDefault(m => m.Tipo == TipoMensagemRetorno.Erro);
                if (erro != null)
                    throw new Exception(erro.Descricao);
                return retornoAdm;
            }
        }

        private static void Preencher(RetornoWSDrateVio pRetorno, RetornoWSAdministradora pRetornoAdm)
        {
            // Sets Sucesso without checking the answer; callers reach this only after the answer
            // was handled without an exception.
            pRetorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
            pRetorno.MensagemCompleta = pRetornoAdm.MensagemCompleta;
            pRetorno.IdViagemAdministradora = pRetornoAdm.IdViagemAdministradora;
            pRetorno.NumeroCIOT = pRetornoAdm.NumeroCIOT;
            pRetorno.NumeroProtocolo = pRetornoAdm.NumeroProtocolo;
        }

        private void Falhar(RetornoWSDrateVio pRetorno, Exception pErro)
        {
            // Overturns the success the result was created with and writes the same message to the
            // connection's log.
            pRetorno.Sucesso = false;
            pRetorno.SituacaoEnvio = SituacaoEnvio.Falha;
            pRetorno.CodigoSituacaoDrateVio = 1;
            pRetorno.MensagemCompleta = pErro.Message;
            conexao.WriteLineLog(pErro.Message, TipoMensagemLog.Erro);
        }

        private void Falhar(RetornoWSRoterizacao pRetorno, Exception pErro)
        {
            // Toll counterpart: RetornoWSRoterizacao carries only the Erro flag and the message.
            pRetorno.Erro = true;
            pRetorno.MensagemCompleta = pErro.Message;
            conexao.WriteLineLog(pErro.Message, TipoMensagemLog.Erro);
        }
        #endregion
    }
}
