/*
 * Builds the boarding authorisation of one risk-management request. Plates, driver, origin, route,
 * operation, planned dates and load totals come from the request row, and one document is added
 * per delivery. The request's products are read for the authorisation's summed list, then again
 * per delivery client for each document's products and invoices. Every product list passes through
 * Produtos, which throws if any product lacks the manager's code. Every country field holds the
 * manager's code of Brazil, read once at the start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using OT = DrateVio.Virtual.Types.SolriRa.OpenTech;

namespace DrateVio.Virtual.BLL.SolriRa.OpenTech
{
    /// <summary>
    /// The boarding authorisation (the trip) of a risk management request for OpenTech
    /// (sgrGerarAE): tractor, trailers and driver, origin, route, operation, dates, value and
    /// weight of the load; its products summed by OpenTech's code, and a document per delivery
    /// with the address of its client, its products and their invoices.
    /// </summary>
    public class AutorizacaoEmbarque : BaseOpenTech
    {
        #region Construtores
        public AutorizacaoEmbarque(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public OT.AutorizacaoEmbarque GerarAutorizacaoEmbarque(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            GerenciamentoRisco lGerenciamentoRisco = new GerenciamentoRisco(this.Conexao);
            // Read once and reused for every party. It is 0 when the manager's imported countries
            // do not include Brazil.
            int lPais = this.CodigoPaisBrasil(pGerenciamentoRiscoSelect.IdGerenciadoraRisco);

            OT.AutorizacaoEmbarque lAutorizacao = new OT.AutorizacaoEmbarque();
            lAutorizacao.ChaveAcesso = pConfiguracao.LoginWS.ChaveOpenTech;
            lAutorizacao.CdPas = pConfiguracao.LoginWS.CodigoPasOpentech;
            lAutorizacao.CdCliente = pConfiguracao.LoginWS.CodigoClienteOpentech;
            lAutorizacao.NrPlacaCavalo = pGerenciamentoRiscoSelect.Veiculo;
            lAutorizacao.NrPlacaCarreta1 = pGerenciamentoRiscoSelect.Carreta1;
            lAutorizacao.NrplacaCarreta2 = pGerenciamentoRiscoSelect.Carreta2;
            lAutorizacao.CdPaisOrigemCavalo = lPais;
            // An empty trailer plate gets country 0 instead of Brazil's code.
            lAutorizacao.CdPaisOrigemCarreta1 = string.IsNullOrEmpty(pGerenciamentoRiscoSelect.Carreta1) ? 0 : lPais;
            lAutorizacao.CdPaisOrigemCarreta2 = string.IsNullOrEmpty(pGerenciamentoRiscoSelect.Carreta2) ? 0 : lPais;
            lAutorizacao.CdPaisOrigemMot1 = lPais;
            lAutorizacao.NrDocMotorista1 = pGerenciamentoRiscoSelect.MotoristaCpf;
            lAutorizacao.NomeMot1 = pGerenciamentoRiscoSelect.MotoristaNome;
            lAutorizacao.NrDDDCelMot = pGerenciamentoRiscoSelect.MotoristaDddTelefone;
            lAutorizacao.NrFonecel = pGerenciamentoRiscoSelect.MotoristaTelefone;
            // The manager's codes are turned into numbers. A missing or non-numeric code becomes
            // 0.
            lAutorizacao.CdCidOrigem = Codigo(pGerenciamentoRiscoSelect.CodigoExternoOrigemViagem);
            lAutorizacao.CdRota = Codigo(pGerenciamentoRiscoSelect.CodigoExternoRota);
            lAutorizacao.CdTipooperacao = Codigo(pGerenciamentoRiscoSelect.CodigoExternoTipoOperacao);
            // DataHora gives null for a missing date and for DateTime.MinValue.
            lAutorizacao.DtPrevIni = DataHora(pGerenciamentoRiscoSelect.DataInicioViagem);
            lAutorizacao.DtPrevFim = DataHora(pGerenciamentoRiscoSelect.DataFimViagem);
            lAutorizacao.VlCarga = pGerenciamentoRiscoSelect.ValorTotalMercadoria;
            lAutorizacao.PesoCarga = pGerenciamentoRiscoSelect.PesoTotalMercadoria;
            lAutorizacao.NrControleCarga = pGerenciamentoRiscoSelect.NumeroControleInterno;

            // Collects all products of the request, summed per manager code. This throws if any
            // product lacks a code.
            lAutorizacao.produtos = Produtos(lGerenciamentoRisco.SelectGerenciamentoRiscoProdutos(pGerenciamentoRiscoSelect.Sequencia));
            lAutorizacao.documentos = new List<OT.Documento>();
            foreach (GerenciamentoRiscoSelectEntregasRetorno lEntrega in lGerenciamentoRisco.SelectGerenciamentoRiscoEntregas(pGerenciamentoRiscoSelect.Sequencia))
            {
                // The list is filtered by the delivery's client, so two deliveries to the same
                // client get the same products and invoices.
                List<GerenciamentoRiscoSelectProdutosRetorno> lProdutos = lGerenciamentoRisco.SelectGerenciamentoRiscoProdutos(pGerenciamentoRiscoSelect.Sequencia, -1, lEntrega.CnpjCpfCodigoCliente, true);
                OT.Documento lDocumento = new OT.Documento();
                lDocumento.nrDoc = lEntrega.NumeroDocumento;
                lDocumento.valorDoc = lEntrega.ValorTotalMercadoria;
                // The cast drops the fraction, e.g. 1500.9 gives 1500.
                lDocumento.vlPeso = (int)lEntrega.PesoTotalMercadoria;
                // A delivery without its own planned start takes the trip's start.
                lDocumento.dtPrevista = lEntrega.DtPrevisaoInicio ?? pGerenciamentoRiscoSelect.DataInicioViagem;
                lDocumento.cdCid = Codigo(lEntrega.CodigoExternoCidadeEntrega);
                lDocumento.dsRua = lEntrega.EnderecoEntrega;
                lDocumento.nrRua = lEntrega.NumeroEnderecoEntrega;
                lDocumento.complementoRua = lEntrega.ComplementoEnderecoEntrega;
                lDocumento.dsBairro = lEntrega.BairroEnderecoEntrega;
                lDocumento.nrCep = lEntrega.CepEnderecoEntrega;
                lDocumento.cdPaisOrigemEmitente = lPais;
                lDocumento.nrCnpjCpfEmitente = pGerenciamentoRiscoSelect.CnpjEmbarcador;
                lDocumento.cdPaisOrigemDestinatario = lPais;
                lDocumento.nrCnpjCPFDestinatario = lEntrega.CnpjCpfCodigoCliente;
                lDocumento.dsNome = lEntrega.RazaoSocialCliente;
                // Missing coordinates go as 0.
                lDocumento.Latitude = (float)(lEntrega.LatitudeEnderecoEntrega ?? 0);
                lDocumento.Longitude = (float)(lEntrega.LongitudeEnderecoEntrega ?? 0);
                lDocumento.produtos = Produtos(lProdutos);
                // Products without an invoice number are listed in the document but in no invoice.
                // Rows sharing an invoice number form one invoice whose products are summed by
                // code. For example, two rows on invoice 123 give one invoice "123".
                lDocumento.nfs = lProdutos.Where(p => p.NumeroNotaFiscal.HasValue).GroupBy(p => p.NumeroNotaFiscal.Value)
                    .Select(g => new OT.NotaFiscal { dsNF = g.Key.ToString(), produtos = Produtos(g) }).ToList();
                lAutorizacao.documentos.Add(lDocumento);
                // Each pass overwrites the destination city, so the last delivery's city becomes
                // the trip's destination. With no deliveries, the destination is never set.
                lAutorizacao.CdCidDestino = lDocumento.cdCid;
            }
            return lAutorizacao;
        }
        #endregion

        #region Métodos Privados
        /// <summary>The products summed by OpenTech's code; a product without one stops the authorisation, since OpenTech would refuse it.</summary>
        private static List<OT.Produto> Produtos(IEnumerable<GerenciamentoRiscoSelectProdutosRetorno> pProdutos)
        {
            // The check runs before any grouping, so the first product without a code throws with
            // its own message.
            GerenciamentoRiscoSelectProdutosRetorno lSemCodigo = pProdutos.FirstOrDefault(p => p.Erro);
            if (lSemCodigo != null)
                throw new Exception(lSemCodigo.Mensagem);
            // Products sharing a code are summed, e.g. two of code 7 worth 100 and 50 give one of
            // 150. All non-numeric codes fall into the same group under 0.
            return pProdutos.GroupBy(p => Codigo(p.CodigoExternoProduto))
                .Select(g => new OT.Produto { cdprod = g.Key, valor = g.Sum(p => p.ValorProduto) }).ToList();
        }
        #endregion
    }
}
