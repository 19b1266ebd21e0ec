/*
 * Turns a risk-management record into Apisul's SMP object. The method first rejects a record that
 * reports an error, then copies the header fields. It adds at most one driver and each filled
 * plate as a vehicle, looking up each vehicle through GerenciamentoRisco on the same connection.
 * It then builds the points: the origin first, then one point per delivery. For each delivery, the
 * products are queried once and summarised twice, as cargo by product code and as invoices by
 * series and number. A failing vehicle lookup throws and aborts the whole SMP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using TiposApisul = DrateVio.Virtual.Types.SolriRa.Apisul;

namespace DrateVio.Virtual.BLL.SolriRa.Apisul
{
    /// <summary>
    /// The SMP (monitoring request) that Apisul's SMP service receives for a risk management
    /// request: its number and year at Apisul (0 for a new one), the route by the name Apisul gave
    /// it, the driver, the tractor and trailers, and the points: the origin's party first, then each
    /// delivery with its cargo and invoices.
    /// </summary>
    public class SMPModeloIntegracao : BaseBLL
    {
        #region Constantes
        /// <summary>
        /// IdTipoPontoSMP value for the origin point, which is always the first point in the list.
        /// </summary>
        private const byte PontoOrigem = 1;
        /// <summary>
        /// IdTipoPontoSMP value given to every delivery point.
        /// </summary>
        private const byte PontoEntrega = 2;
        /// <summary>
        /// IdTipoDocumentoSMP written on every invoice document.
        /// </summary>
        private const long DocumentoNotaFiscal = 1;
        /// <summary>
        /// IdTipoDocumento written on the driver, whose NumeroDocumento is the CPF.
        /// </summary>
        private const short DocumentoCPF = 1;
        #endregion

        #region Construtores
        public SMPModeloIntegracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public TiposApisul.SMPModeloIntegracao GerarSMPModeloIntegracao(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // Fails before any query runs, carrying the record's own message as the exception
            // text.
            if (pGerenciamentoRisco.Erro)
                throw new Exception(pGerenciamentoRisco.Mensagem);

            BLL.GerenciamentoRisco lGerenciamentoRisco = new BLL.GerenciamentoRisco(this.Conexao);
            TiposApisul.SMPModeloIntegracao lSMP = new TiposApisul.SMPModeloIntegracao();
            int lNumero, lRota;
            short lTipoOperacao;
            // A number that does not parse, including an empty one, becomes 0. For example, "4521"
            // becomes 4521 and "" becomes 0.
            lSMP.NumeroSMP = int.TryParse(pGerenciamentoRisco.NumeroGerenciamentoRisco, out lNumero) ? lNumero : 0;
            // Narrowing cast to short; years fit, but a value above 32767 would wrap.
            lSMP.AnoSMP = (short)pGerenciamentoRisco.AnoGerenciamentoRisco;
            lSMP.CNPJEmbarcador = pGerenciamentoRisco.CnpjEmbarcador;
            lSMP.CNPJTransportadora = pGerenciamentoRisco.CnpjTransportadora;
            lSMP.DataInicioViagem = pGerenciamentoRisco.DataInicioViagem;
            lSMP.DocumentoControle = pGerenciamentoRisco.NumeroControleInterno;
            lSMP.Manifesto = pGerenciamentoRisco.NumeroSequenciaDocumentoOrigem.ToString();
            // IdRota is set only when the route code is numeric, while NomeRota always carries the
            // raw code. For example, "37" gives 37 and "37", and "R-SP" gives null and "R-SP".
            lSMP.IdRota = int.TryParse(pGerenciamentoRisco.CodigoExternoRota, out lRota) ? lRota : (int?)null;
            lSMP.NomeRota = pGerenciamentoRisco.CodigoExternoRota;
            // A non-numeric operation type code becomes 0.
            lSMP.IdTipoOperacao = short.TryParse(pGerenciamentoRisco.CodigoExternoTipoOperacao, out lTipoOperacao) ? lTipoOperacao : (short)0;
            // Null when either the configuration or its login is missing, instead of throwing.
            lSMP.NomeSolicitante = pConfiguracao != null && pConfiguracao.LoginWS != null ? pConfiguracao.LoginWS.Usuario : null;
            lSMP.Observacao = pGerenciamentoRisco.Observacao;

            lSMP.Motoristas = new List<TiposApisul.MotoristaModeloIntegracao>();
            // The driver list is always created, and stays empty when there is no CPF.
            if (!string.IsNullOrEmpty(pGerenciamentoRisco.MotoristaCpf))
            {
                // Trimming first means the first space can only sit inside the name. The split is
                // at that first space: "A B C" gives Nome "A" and Sobrenome "B C", and a single
                // word gives an empty Sobrenome.
                string lNome = (pGerenciamentoRisco.MotoristaNome ?? "").Trim();
                int lEspaco = lNome.IndexOf(' ');
                lSMP.Motoristas.Add(new TiposApisul.MotoristaModeloIntegracao
                {
                    NumeroDocumento = pGerenciamentoRisco.MotoristaCpf,
                    IdTipoDocumento = DocumentoCPF,
                    IdTipoMotorista = (short)pGerenciamentoRisco.MotoristaTipo,
                    Nome = lEspaco > 0 ? lNome.Substring(0, lEspaco) : lNome,
                    Sobrenome = lEspaco > 0 ? lNome.Substring(lEspaco + 1) : ""
                });
            }

            lSMP.Veiculos = new List<TiposApisul.VeiculoModeloIntegracao>();
            // Plates go in the order tractor, then trailers 1 to 3, skipping null or empty ones.
            // Each plate triggers one vehicle query.
            foreach (string lPlaca in new[] { pGerenciamentoRisco.Veiculo, pGerenciamentoRisco.Carreta1, pGerenciamentoRisco.Carreta2, pGerenciamentoRisco.Carreta3 }.Where(p => !string.IsNullOrEmpty(p)))
                lSMP.Veiculos.Add(this.Veiculo(lGerenciamentoRisco.SelectGerenciamentoRiscoVeiculo(pGerenciamentoRisco.GrupoDocumentoOrigem, pGerenciamentoRisco.EmpresaDocumentoOrigem, pGerenciamentoRisco.IdGerenciadoraRisco, lPlaca), pGerenciamentoRisco.CnpjTransportadora));

            lSMP.Pontos = new List<TiposApisul.SMPPontoModeloIntegracao>();
            // The origin party is used as both CNPJ and Identificador. Its time window opens at
            // the trip start.
            lSMP.Pontos.Add(new TiposApisul.SMPPontoModeloIntegracao
            {
                IdTipoPontoSMP = PontoOrigem,
                CNPJ = pGerenciamentoRisco.OrigemViagem,
                Identificador = pGerenciamentoRisco.OrigemViagem,
                Pais = pGerenciamentoRisco.PaisOrigem,
                Estado = pGerenciamentoRisco.UfOrigem,
                Cidade = pGerenciamentoRisco.CidadeOrigem,
                CodigoIBGECidade = pGerenciamentoRisco.CodigoIbgeOrigem,
                JanelaInicial = pGerenciamentoRisco.DataInicioViagem
            });
            // Delivery points follow the origin in the order the deliveries query returns them.
            foreach (GerenciamentoRiscoSelectEntregasRetorno lEntrega in lGerenciamentoRisco.SelectGerenciamentoRiscoEntregas(pGerenciamentoRisco.Sequencia))
            {
                // Products are read once per delivery and reused for both the cargo and the
                // invoice summaries.
                List<GerenciamentoRiscoSelectProdutosRetorno> lProdutos = lGerenciamentoRisco.SelectGerenciamentoRiscoProdutos(pGerenciamentoRisco.Sequencia, -1, lEntrega.CnpjCpfCodigoCliente, true);
                TiposApisul.SMPPontoModeloIntegracao lPonto = new TiposApisul.SMPPontoModeloIntegracao
                {
                    IdTipoPontoSMP = PontoEntrega,
                    CNPJ = lEntrega.CnpjCpfCodigoCliente,
                    Identificador = lEntrega.CnpjCpfCodigoCliente,
                    Apelido = lEntrega.RazaoSocialCliente,
                    Endereco = lEntrega.EnderecoEntrega,
                    CEP = lEntrega.CepEnderecoEntrega,
                    Pais = lEntrega.PaisEntrega,
                    Estado = lEntrega.UfEntrega,
                    Cidade = lEntrega.CidadeEntrega,
                    CodigoIBGECidade = lEntrega.CodigoIbgeEntrega,
                    PrevisaoChegada = lEntrega.DtPrevisaoInicio
                };
                // One cargo entry per external product code, with its values summed. For example,
                // A 100, A 50 and B 30 give A 150 and B 30.
                lPonto.Cargas = lProdutos.GroupBy(p => p.CodigoExternoProduto).Select(g => new TiposApisul.SMPPontoCargaModeloIntegracao
                {
                    CNPJRemetente = pGerenciamentoRisco.CnpjEmbarcador,
                    TipoCarga = g.Key,
                    ValorCarga = g.Sum(p => p.ValorProduto)
                }).ToList();
                // Products without an invoice number are skipped. Grouping by series and number
                // keeps same-numbered invoices of different series as separate entries, each with
                // the same Documento text. For example, two products of invoice 10 worth 100 and
                // 20 give one document "10" worth 120.
                lPonto.Documentos = lProdutos.Where(p => p.NumeroNotaFiscal.HasValue).GroupBy(p => new { p.SerieNotaFiscal, p.NumeroNotaFiscal }).Select(g => new TiposApisul.SMPPontoDocumentoSMPModeloIntegracao
                {
                    IdTipoDocumentoSMP = DocumentoNotaFiscal,
                    Documento = g.Key.NumeroNotaFiscal.ToString(),
                    Valor = g.Sum(p => p.ValorProduto)
                }).ToList();
                lSMP.Pontos.Add(lPonto);
            }
            return lSMP;
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Converts one vehicle query result, throwing with its message when the query reported an
        /// error. This stops the plate loop and the whole SMP.
        /// </summary>
        private TiposApisul.VeiculoModeloIntegracao Veiculo(GerenciamentoRiscoSelectVeiculoRetorno pVeiculo, string pCnpjTransportadora)
        {
            if (pVeiculo.Erro)
                throw new Exception(pVeiculo.Mensagem);
            short lCor;
            // IdCor is null when the color code is not numeric. EmitenteCNPJ is the carrier's CNPJ
            // from the request, not from the vehicle.
            return new TiposApisul.VeiculoModeloIntegracao
            {
                Placa = pVeiculo.NumeroPlaca,
                Frota = pVeiculo.NumeroFrota,
                TipoVeiculo = pVeiculo.CodigoExternoTipoVeiculo,
                Marca = pVeiculo.CodigoExternoMarca,
                Modelo = pVeiculo.CodigoExternoModelo,
                IdCor = short.TryParse(pVeiculo.CodigoExternoCorVeiculo, out lCor) ? lCor : (short?)null,
                AnoFabricacao = pVeiculo.AnoFabricacao,
                EmitenteCNPJ = pCnpjTransportadora
            };
        }
        #endregion
    }
}
