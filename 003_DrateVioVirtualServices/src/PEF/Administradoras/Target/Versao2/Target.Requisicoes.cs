/*
 * Builds, for each Target operation handled in this part of the class, a request object from the
 * contract held in PEF. Each method reads PEF when it is called, so a request reflects the
 * contract as it stands at that moment. Almost every non-string field is paired with a Specified
 * flag. Fixed values always set the flag. Values read from the contract set it only when they
 * exist, so a missing id, date or municipality is marked as not given. Operation ids come from
 * ObtemIdOperacaoTransporte, called once per request; purchase ids are parsed from
 * IDViagemAdministradora.
 */
using System;
using DrateVio.Virtual.Services.WS.PEF.TARGET2;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
    /// <summary>
    /// The requests of the operations that no other piece of this class builds: lists go page by
    /// page (the first page, of ItensPorPagina items); an operation on the contract's transport
    /// operation names it by its id at Target; a route goes by the contract's origin and
    /// destination; a toll purchase, by the contract's trip id at Target; a card, by the contract's toll card.
    /// </summary>
    public partial class Target
    {
        #region Requisições
        /// <summary>
        /// Page size shared by the five list requests below. Each of them asks for page 1 only, so
        /// one such request covers at most the first 50 items unless NumeroPagina is changed
        /// afterwards.
        /// </summary>
        private const int ItensPorPagina = 50;

        private BuscaCentroDeCustoRequest ObtemBuscaCentroDeCustoRequest()
        {
            return new BuscaCentroDeCustoRequest() { NumeroPagina = 1, NumeroPaginaSpecified = true, QuantidadeItensPorPagina = ItensPorPagina, QuantidadeItensPorPaginaSpecified = true };
        }

        /// <summary>The contracting branch of the company as Target's cost centre.</summary>
        private CentroDeCustoRequest ObtemCentroDeCustoRequest()
        {
            // Descricao joins group, company and branch with hyphens; for example, Grupo 1,
            // Empresa 2 and Filial 3 give "1-2-3".
            return new CentroDeCustoRequest() { Instrucao = 1, InstrucaoSpecified = true, Descricao = string.Format("{0}-{1}-{2}", PEF.Grupo, PEF.Empresa, PEF.Filial) };
        }

        private BuscaCombustivelAvulsoCartaoRequest ObtemBuscaCombustiveAbulsoCartaoRequest()
        {
            return new BuscaCombustivelAvulsoCartaoRequest() { NumeroPagina = 1, NumeroPaginaSpecified = true, QuantidadeItensPorPagina = ItensPorPagina, QuantidadeItensPorPaginaSpecified = true };
        }

        private BuscaPagamentoAvulsoCartaoRequest ObtemBuscaPagamentoAvulsoCartaoRequest()
        {
            return new BuscaPagamentoAvulsoCartaoRequest() { NumeroPagina = 1, NumeroPaginaSpecified = true, QuantidadeItensPorPagina = ItensPorPagina, QuantidadeItensPorPaginaSpecified = true };
        }

        private BuscaRoteiroRequest ObtemBuscaRoteiroRequest()
        {
            return new BuscaRoteiroRequest() { NumeroPagina = 1, NumeroPaginaSpecified = true, QuantidadeItensPorPagina = ItensPorPagina, QuantidadeItensPorPaginaSpecified = true };
        }

        private ListarRotaClienteRequest ObtemListarRotaClienteRequest()
        {
            return new ListarRotaClienteRequest() { NumeroPagina = 1, NumeroPaginaSpecified = true, QuantidadeItensPorPagina = ItensPorPagina, QuantidadeItensPorPaginaSpecified = true };
        }

        private BuscaCompraValePedagioRequest ObtemBuscaCompraValePedagioRequest()
        {
            // The operation id is optional here. When ObtemIdOperacaoTransporte yields null, the
            // flag stays false and the search carries only its paging.
            int? id = ObtemIdOperacaoTransporte();
            return new BuscaCompraValePedagioRequest()
            {
                IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue,
                NumeroPagina = 1, NumeroPaginaSpecified = true, QuantidadeItensPorPagina = ItensPorPagina, QuantidadeItensPorPaginaSpecified = true
            };
        }

        private AtualizaCompraValePedagioRequest ObtemAtualizaCompraValePedagioRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            // Pairs the operation with the contract's current plate. Placa is a string with no
            // flag and is copied as it is.
            return new AtualizaCompraValePedagioRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Placa = PEF.PlacaVeiculo };
        }

        private CompraValePedagioRequest ObtemCompraValePedagioRequest()
        {
            // Fixed values are always flagged. The validity window is flagged only for the
            // forecast dates the contract holds, and a null Motorista leaves both driver fields
            // null. IdIntegrador joins five keys; for example, 1, 2, 3, 4 and 57 give
            // "1-2-3-4-57".
            CompraValePedagioRequest request = new CompraValePedagioRequest()
            {
                IdModoCompraValePedagio = 1, IdModoCompraValePedagioSpecified = true,
                CodigoCategoriaVeiculo = ObtemCategoriaVeiculo(), CodigoCategoriaVeiculoSpecified = true,
                NumeroCartao = PEF.numerocartaovalepedagio,
                Placa = PEF.PlacaVeiculo,
                MotoristaNome = PEF.Motorista == null ? null : PEF.Motorista.RazaoSocial,
                MotoristaCPF = PEF.Motorista == null ? null : PEF.Motorista.Codigo,
                IdIntegrador = string.Format("{0}-{1}-{2}-{3}-{4}", PEF.Grupo, PEF.Empresa, PEF.Filial, PEF.Unidade, PEF.SequenciaPEF),
                InicioVigencia = PEF.DtPrevisaoSaida, InicioVigenciaSpecified = PEF.DtPrevisaoSaida.HasValue,
                FimVigencia = PEF.DtPrevisaoChegada, FimVigenciaSpecified = PEF.DtPrevisaoChegada.HasValue,
                CompraSimples = false, CompraSimplesSpecified = true
            };
            // Each municipality is assigned after the initializer so that its flag can read the
            // value just stored. A missing address and a missing IBGE code both leave the flag
            // false.
            request.MunicipioOrigemCodigoIBGE = PEF.EnderecoOrigem == null ? null : PEF.EnderecoOrigem.CodigoIbgeCidade;
            request.MunicipioOrigemCodigoIBGESpecified = request.MunicipioOrigemCodigoIBGE.HasValue;
            request.MunicipioDestinoCodigoIBGE = PEF.EnderecoDestino == null ? null : PEF.EnderecoDestino.CodigoIbgeCidade;
            request.MunicipioDestinoCodigoIBGESpecified = request.MunicipioDestinoCodigoIBGE.HasValue;
            return request;
        }

        /// <summary>The contract's toll purchase (its id at Target is the contract's trip id there).</summary>
        private CancelaCompraValePedagioRequest ObtemCancelaCompraValePedagioRequest()
        {
            int id;
            // TryParse leaves id at 0 when the trip id is null, empty or not a whole number. temId
            // is then false, so the request holds 0 marked as not given. "123" gives 123 with the
            // flag set.
            bool temId = int.TryParse(PEF.IDViagemAdministradora, out id);
            // ViaFacil is a fixed false that is still flagged as given.
            return new CancelaCompraValePedagioRequest() { IdCompraValePedagio = id, IdCompraValePedagioSpecified = temId, ViaFacil = false, ViaFacilSpecified = true };
        }

        private TrocaPlacaCompraValePedagioTAGRequest ObtemTrocaPlacaCompraValePedagioTAGRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            // Same id-and-plate pair as the update request, here for the TAG purchase.
            return new TrocaPlacaCompraValePedagioTAGRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Placa = PEF.PlacaVeiculo };
        }

        private ConfirmacaoPedagioRequest ObtemConfirmacaoPedagioRequest()
        {
            int id;
            // Same parsing as the cancellation: the trip id at Target also serves as the ViaFacil
            // purchase id, and an unparsable value leaves 0 with the flag false.
            bool temId = int.TryParse(PEF.IDViagemAdministradora, out id);
            return new ConfirmacaoPedagioRequest() { IdCompraValePedagioViaFacil = id, IdCompraValePedagioViaFacilSpecified = temId };
        }

        private FinalizacaoOperacaoTransporteRequest ObtemFinalizacaoOperacaoTransporteRequest()
        {
            // Finalisation, settlement details, document issue and instalment payment each carry
            // only the operation id, fetched by its own call to ObtemIdOperacaoTransporte.
            int? id = ObtemIdOperacaoTransporte();
            return new FinalizacaoOperacaoTransporteRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue };
        }

        private ObterDetalhesQuitacaoRequest ObtemObterDetalhesQuitacaoRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new ObterDetalhesQuitacaoRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue };
        }

        private EmissaoDocumentoRequest ObtemEmissaoDocumentoRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new EmissaoDocumentoRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue };
        }

        private PagamentoParcelaRequest ObtemPagamentoParcelaRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new PagamentoParcelaRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue };
        }

        private CadastroAtualizacaoDadosQuitacaoRequest ObtemDadosQuitacaoOperacaoTransporteRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            // Settlement data is built by ObtemDadosQuitacao at the time of the call and sent with
            // the operation id.
            return new CadastroAtualizacaoDadosQuitacaoRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, DadosQuitacao = ObtemDadosQuitacao() };
        }

        /// <summary>The contract's instalments, sent as additional instalments of its operation.</summary>
        private ParcelaAdicionalRequest ObtemParcelaAdicionalRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            // Uses what ObtemParcelas returns at call time, the same source the rectification
            // request uses for its instalments.
            return new ParcelaAdicionalRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Parcelas = ObtemParcelas() };
        }

        /// <summary>The operation's instalments and vehicles as the contract now holds them.</summary>
        private RetificacaoOperacaoTransporteRequest ObtemRetificacaoOperacaoTransporteRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            // Instalments and vehicles are each rebuilt here, so the request holds the contract's
            // state when it is made.
            return new RetificacaoOperacaoTransporteRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Parcelas = ObtemParcelas(), Veiculos = ObtemVeiculos() };
        }

        private RoteiroRequest ObtemRoteiroRequest()
        {
            RoteiroRequest request = new RoteiroRequest() { NomeRoteiro = PEF.extensaotrajeto };
            int? origem = PEF.EnderecoOrigem == null ? null : PEF.EnderecoOrigem.CodigoIbgeCidade;
            int? destino = PEF.EnderecoDestino == null ? null : PEF.EnderecoDestino.CodigoIbgeCidade;
            // The IBGE fields are plain ints, so a missing origin or destination becomes 0 with
            // its flag false. For example, origin 1234567 with no destination address gives
            // 1234567 flagged and 0 unflagged.
            request.CodigoIBGEMunicipioOrigem = origem ?? 0;
            request.CodigoIBGEMunicipioOrigemSpecified = origem.HasValue;
            request.CodigoIBGEMunicipioDestino = destino ?? 0;
            request.CodigoIBGEMunicipioDestinoSpecified = destino.HasValue;
            // The vehicle category is always flagged, unlike the municipalities.
            request.CategoriaVeiculo = ObtemCategoriaVeiculo();
            request.CategoriaVeiculoSpecified = true;
            return request;
        }

        private CadastroRoteiroCustomizadoRequest ObtemCadastroRoteiroCustomizadoRequest()
        {
            // Same route fields as ObtemRoteiroRequest, but without a vehicle category.
            CadastroRoteiroCustomizadoRequest request = new CadastroRoteiroCustomizadoRequest() { NomeRoteiro = PEF.extensaotrajeto };
            int? origem = PEF.EnderecoOrigem == null ? null : PEF.EnderecoOrigem.CodigoIbgeCidade;
            int? destino = PEF.EnderecoDestino == null ? null : PEF.EnderecoDestino.CodigoIbgeCidade;
            request.CodigoIBGEMunicipioOrigem = origem ?? 0;
            request.CodigoIBGEMunicipioOrigemSpecified = origem.HasValue;
            request.CodigoIBGEMunicipioDestino = destino ?? 0;
            request.CodigoIBGEMunicipioDestinoSpecified = destino.HasValue;
            return request;
        }

        /// <summary>The toll cost at Target of the route for the contract's vehicle category, paid by card.</summary>
        private ObtencaoCustoRotaRequest ObtemObtencaoCustoRotaRequest()
        {
            // Nothing in this request names the route; it carries only the payment mode and the
            // vehicle category.
            return new ObtencaoCustoRotaRequest() { ModoPagamentoRota = 1, ModoPagamentoRotaSpecified = true, CategoriaVeiculo = ObtemCategoriaVeiculo(), CategoriaVeiculoSpecified = true };
        }

        /// <summary>The freight of the contract's route, vehicle category and load by the ANTT table.</summary>
        private CalculoValorTabelaFreteRequest ObtemCalculoValorTabelaFreteRequest()
        {
            // The load weight is flagged as given whatever its value, zero included, while each
            // municipality is flagged only when present.
            CalculoValorTabelaFreteRequest request = new CalculoValorTabelaFreteRequest()
            {
                CategoriaVeiculo = ObtemCategoriaVeiculo(), CategoriaVeiculoSpecified = true,
                PesoCarga = PEF.PesoTotalCarga, PesoCargaSpecified = true
            };
            request.MunicipioOrigemCodigoIBGE = PEF.EnderecoOrigem == null ? null : PEF.EnderecoOrigem.CodigoIbgeCidade;
            request.MunicipioOrigemCodigoIBGESpecified = request.MunicipioOrigemCodigoIBGE.HasValue;
            request.MunicipioDestinoCodigoIBGE = PEF.EnderecoDestino == null ? null : PEF.EnderecoDestino.CodigoIbgeCidade;
            request.MunicipioDestinoCodigoIBGESpecified = request.MunicipioDestinoCodigoIBGE.HasValue;
            return request;
        }

        /// <summary>
        /// Both ANTT checks send the contracted party's document and RNTRC. The two requests differ
        /// only in their type.
        /// </summary>
        private ConsultaSituacaoTransportadorAnttRequest ObtemConsultaSituacaoTransportadorAnttRequest()
        {
            return new ConsultaSituacaoTransportadorAnttRequest() { CPFCNPJ = PEF.Contratado.Codigo, RNTRC = PEF.Contratado.NumeroRntrc };
        }

        private ConsultaSituacaoEmpresaTransportadorAnttRequest ObtemConsultaSituacaoEmpresaTransportadorAnttRequest()
        {
            return new ConsultaSituacaoEmpresaTransportadorAnttRequest() { CPFCNPJ = PEF.Contratado.Codigo, RNTRC = PEF.Contratado.NumeroRntrc };
        }

        private CombustivelAvulsoCartaoRequest ObtemCombustivelAvulsoCartaoRequest()
        {
            // Reads the card number from the same toll card field that the toll purchase request
            // uses.
            return new CombustivelAvulsoCartaoRequest() { NumeroCartao = PEF.numerocartaovalepedagio };
        }
        #endregion
    }
}
