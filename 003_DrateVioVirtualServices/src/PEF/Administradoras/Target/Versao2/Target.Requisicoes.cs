using System;
using DrateVio.Virtual.Services.WS.PEF.TARGET2;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
    /// <summary>
    /// The requests of the operations that no other piece of this class builds: lists go page by
    /// page (the first page, of ItensPorPagina items); an operation on the contract's transport
    /// operation names it by its id at Target; a route goes by the contract's origin and
    /// destination; a card, by the contract's toll card.
    /// </summary>
    public partial class Target
    {
        #region Requisições
        private const int ItensPorPagina = 50;

        private BuscaCentroDeCustoRequest ObtemBuscaCentroDeCustoRequest()
        {
            return new BuscaCentroDeCustoRequest() { NumeroPagina = 1, NumeroPaginaSpecified = true, QuantidadeItensPorPagina = ItensPorPagina, QuantidadeItensPorPaginaSpecified = true };
        }

        /// <summary>The contracting branch of the company as Target's cost centre.</summary>
        private CentroDeCustoRequest ObtemCentroDeCustoRequest()
        {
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
            return new AtualizaCompraValePedagioRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Placa = PEF.PlacaVeiculo };
        }

        private CompraValePedagioRequest ObtemCompraValePedagioRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new CompraValePedagioRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Placa = PEF.PlacaVeiculo };
        }

        private CancelaCompraValePedagioRequest ObtemCancelaCompraValePedagioRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new CancelaCompraValePedagioRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue };
        }

        private TrocaPlacaCompraValePedagioTAGRequest ObtemTrocaPlacaCompraValePedagioTAGRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new TrocaPlacaCompraValePedagioTAGRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Placa = PEF.PlacaVeiculo };
        }

        private ConfirmacaoPedagioRequest ObtemConfirmacaoPedagioRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new ConfirmacaoPedagioRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue };
        }

        private FinalizacaoOperacaoTransporteRequest ObtemFinalizacaoOperacaoTransporteRequest()
        {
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
            return new CadastroAtualizacaoDadosQuitacaoRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, DadosQuitacao = ObtemDadosQuitacao() };
        }

        /// <summary>The contract's instalments, sent as additional instalments of its operation.</summary>
        private ParcelaAdicionalRequest ObtemParcelaAdicionalRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new ParcelaAdicionalRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Parcelas = ObtemParcelas() };
        }

        /// <summary>The operation's instalments and vehicles as the contract now holds them.</summary>
        private RetificacaoOperacaoTransporteRequest ObtemRetificacaoOperacaoTransporteRequest()
        {
            int? id = ObtemIdOperacaoTransporte();
            return new RetificacaoOperacaoTransporteRequest() { IdOperacaoTransporte = id, IdOperacaoTransporteSpecified = id.HasValue, Parcelas = ObtemParcelas(), Veiculos = ObtemVeiculos() };
        }

        private RoteiroRequest ObtemRoteiroRequest()
        {
            RoteiroRequest request = new RoteiroRequest() { Nome = PEF.extensaotrajeto };
            request.MunicipioOrigemCodigoIBGE = PEF.EnderecoOrigem == null ? null : PEF.EnderecoOrigem.CodigoIbgeCidade;
            request.MunicipioOrigemCodigoIBGESpecified = request.MunicipioOrigemCodigoIBGE.HasValue;
            request.MunicipioDestinoCodigoIBGE = PEF.EnderecoDestino == null ? null : PEF.EnderecoDestino.CodigoIbgeCidade;
            request.MunicipioDestinoCodigoIBGESpecified = request.MunicipioDestinoCodigoIBGE.HasValue;
            return request;
        }

        private CadastroRoteiroCustomizadoRequest ObtemCadastroRoteiroCustomizadoRequest()
        {
            CadastroRoteiroCustomizadoRequest request = new CadastroRoteiroCustomizadoRequest() { Nome = PEF.extensaotrajeto };
            request.MunicipioOrigemCodigoIBGE = PEF.EnderecoOrigem == null ? null : PEF.EnderecoOrigem.CodigoIbgeCidade;
            request.MunicipioOrigemCodigoIBGESpecified = request.MunicipioOrigemCodigoIBGE.HasValue;
            request.MunicipioDestinoCodigoIBGE = PEF.EnderecoDestino == null ? null : PEF.EnderecoDestino.CodigoIbgeCidade;
            request.MunicipioDestinoCodigoIBGESpecified = request.MunicipioDestinoCodigoIBGE.HasValue;
            return request;
        }

        /// <summary>The toll cost of the contract's route for its vehicle's category at Target.</summary>
        private ObtencaoCustoRotaRequest ObtemObtencaoCustoRotaRequest()
        {
            ObtencaoCustoRotaRequest request = new ObtencaoCustoRotaRequest() { CategoriaVeiculo = ObtemCategoriaVeiculo(), CategoriaVeiculoSpecified = true };
            request.MunicipioOrigemCodigoIBGE = PEF.EnderecoOrigem == null ? null : PEF.EnderecoOrigem.CodigoIbgeCidade;
            request.MunicipioOrigemCodigoIBGESpecified = request.MunicipioOrigemCodigoIBGE.HasValue;
            request.MunicipioDestinoCodigoIBGE = PEF.EnderecoDestino == null ? null : PEF.EnderecoDestino.CodigoIbgeCidade;
            request.MunicipioDestinoCodigoIBGESpecified = request.MunicipioDestinoCodigoIBGE.HasValue;
            return request;
        }

        /// <summary>The freight of the contract's route, vehicle category and load by the ANTT table.</summary>
        private CalculoValorTabelaFreteRequest ObtemCalculoValorTabelaFreteRequest()
        {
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
            return new CombustivelAvulsoCartaoRequest() { NumeroCartao = PEF.numerocartaovalepedagio };
        }
        #endregion
    }
}
