/*
 * Builds the XML string for AngelLira's trip scheduling from a risk-management record that has
 * already been read. The method queries the record's deliveries once, then queries each delivery's
 * products to list them as invoices under that delivery. The result is a single Viagens element
 * holding one Viagem, written unindented and without an XML declaration. Dates use the pattern
 * yyyy-MM-ddTHH:mm:ss. Amounts and weights use the invariant culture so the decimal separator is
 * always a dot.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa
{
    /// <summary>
    /// The trip that AngelLira's AgendarViagem receives (_Viagens): one Viagem named by the load
    /// (V_Carga, the trip's internal control number) and its boarding procedure, as the
    /// cancellation names it, with the vehicle, the driver, the origin's party, the route and each
    /// delivery with its invoices.
    /// </summary>
    public class Agendamento : BaseBLL
    {
        #region Construtores
        public Agendamento(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public string GerarXmlGerenciamentoRisco(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // Shares this object's connection, so its queries run on the same database connection.
            BLL.GerenciamentoRisco lGerenciamentoRisco = new BLL.GerenciamentoRisco(this.Conexao);
            // The deliveries are read once by the request's Sequencia, and their order becomes the
            // order of the Entrega elements.
            List<GerenciamentoRiscoSelectEntregasRetorno> lEntregas = lGerenciamentoRisco.SelectGerenciamentoRiscoEntregas(pGerenciamentoRisco.Sequencia);

            // A null value, such as an unused trailer, yields an empty element rather than being
            // left out. Example: a value of 1234.5 is written as 1234.50, and a weight of 12.3456
            // is written as 12.346.
            XElement lViagem = new XElement("Viagem",
                new XElement("V_Carga", pGerenciamentoRisco.NumeroControleInterno),
                new XElement("V_ProcedimentoEmbarque", pGerenciamentoRisco.CodigoProcedimentoEmbarque),
                new XElement("V_Placa", pGerenciamentoRisco.Veiculo),
                new XElement("V_Carreta1", pGerenciamentoRisco.Carreta1),
                new XElement("V_Carreta2", pGerenciamentoRisco.Carreta2),
                new XElement("V_Carreta3", pGerenciamentoRisco.Carreta3),
                new XElement("V_Motorista", pGerenciamentoRisco.MotoristaCpf),
                new XElement("V_ClienteOrigem", pGerenciamentoRisco.OrigemViagem),
                new XElement("V_ClienteDestino", pGerenciamentoRisco.DestinoViagem),
                new XElement("V_Rota", pGerenciamentoRisco.CodigoExternoRota),
                new XElement("V_DataInicio", pGerenciamentoRisco.DataInicioViagem.ToString("yyyy-MM-ddTHH:mm:ss")),
                new XElement("V_DataFim", pGerenciamentoRisco.DataFimViagem.HasValue ? pGerenciamentoRisco.DataFimViagem.Value.ToString("yyyy-MM-ddTHH:mm:ss") : ""),
                new XElement("V_Valor", pGerenciamentoRisco.ValorTotalMercadoria.ToString("0.00", CultureInfo.InvariantCulture)),
                new XElement("V_Peso", pGerenciamentoRisco.PesoTotalMercadoria.ToString("0.000", CultureInfo.InvariantCulture)),
                new XElement("V_Observacao", pGerenciamentoRisco.Observacao));

            // Container for all deliveries; it is added to Viagem only after the loop has filled
            // it.
            XElement lListaEntregas = new XElement("Entregas");
            for (int i = 0; i < lEntregas.Count; i++)
            {
                // E_Previsao is written as an empty element text when the delivery has no forecast
                // date.
                XElement lEntrega = new XElement("Entrega",
                    new XElement("E_Cliente", lEntregas[i].CnpjCpfCodigoCliente),
                    new XElement("E_Previsao", lEntregas[i].DtPrevisaoInicio.HasValue ? lEntregas[i].DtPrevisaoInicio.Value.ToString("yyyy-MM-ddTHH:mm:ss") : ""),
                    new XElement("E_Valor", lEntregas[i].ValorTotalMercadoria.ToString("0.00", CultureInfo.InvariantCulture)));

                // Each delivery gets its own NotasFiscais element, which is added even when no
                // products come back.
                XElement lNotas = new XElement("NotasFiscais");
                // One products query runs per delivery, filtered by that delivery's client code,
                // so n deliveries cost n extra queries.
                foreach (GerenciamentoRiscoSelectProdutosRetorno lProduto in lGerenciamentoRisco.SelectGerenciamentoRiscoProdutos(pGerenciamentoRisco.Sequencia, -1, lEntregas[i].CnpjCpfCodigoCliente, true))
                {
                    // Each product becomes its own NotaFiscal, so two products of the same invoice
                    // appear as two entries with the same number and series.
                    lNotas.Add(new XElement("NotaFiscal",
                        new XElement("N_Numero", lProduto.NumeroNotaFiscal),
                        new XElement("N_Serie", lProduto.SerieNotaFiscal),
                        new XElement("N_Produto", lProduto.CodigoExternoProduto),
                        new XElement("N_Valor", lProduto.ValorProduto.ToString("0.00", CultureInfo.InvariantCulture))));
                }
                lEntrega.Add(lNotas);
                lListaEntregas.Add(lEntrega);
            }
            lViagem.Add(lListaEntregas);

            // The Viagens root wraps the single trip. DisableFormatting produces the whole
            // document on one line with no whitespace between elements.
            return new XElement("Viagens", lViagem).ToString(SaveOptions.DisableFormatting);
        }
        #endregion
    }
}
