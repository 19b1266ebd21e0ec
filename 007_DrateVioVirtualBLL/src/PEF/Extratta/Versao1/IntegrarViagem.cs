/*
 * Turns a loaded contract into Extratta's trip request. Requisicao gives the application, token
 * and trip id. The contract's parties, plates, ends, dates, weight and totals are added to it, and
 * each instalment becomes one payment event keyed by its own number.
 */
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>
    /// The contract as a trip for Extratta's Viagem/Integrar: its parties, vehicles, ends, load,
    /// values and one payment event per instalment (NumeroControle is the instalment's number, by
    /// which the answer's events come back).
    /// </summary>
    public class IntegrarViagem : BaseExtratta
    {
        public object GerarIntegrarViagem(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            var lRequisicao = Requisicao(pPef, pConfiguracao);
            // The contract's sequence is sent as text, so contract 1234 goes as "1234".
            lRequisicao["NumeroControle"] = pPef.SequenciaPEF.ToString();
            lRequisicao["CNPJFilial"] = pPef.CnpjFilialContratante;
            // When the contract names no vehicle owner, the contracted party is sent as owner;
            // with neither, the field is null.
            lRequisicao["CPFCNPJProprietario"] = pPef.ProprietarioVeiculo == null ? (pPef.Contratado == null ? null : pPef.Contratado.Codigo) : pPef.ProprietarioVeiculo.Codigo;
            lRequisicao["CPFCNPJContratado"] = pPef.Contratado == null ? null : pPef.Contratado.Codigo;
            lRequisicao["RNTRC"] = pPef.Contratado == null ? null : pPef.Contratado.NumeroRntrc;
            lRequisicao["CPFMotorista"] = pPef.Motorista == null ? null : pPef.Motorista.Codigo;
            lRequisicao["CPFCNPJDestinatario"] = pPef.Destinatario == null ? null : pPef.Destinatario.Codigo;
            lRequisicao["Placa"] = pPef.PlacaVeiculo;
            // Empty trailer plates are dropped, so a truck with only the first trailer sends a
            // one-element array.
            lRequisicao["Carretas"] = new[] { pPef.PlacaCarreta1, pPef.PlacaCarreta2, pPef.PlacaCarreta3 }.Where(p => !string.IsNullOrEmpty(p)).ToArray();
            lRequisicao["IBGEOrigem"] = pPef.EnderecoOrigem == null ? null : pPef.EnderecoOrigem.CodigoIbgeCidade;
            lRequisicao["IBGEDestino"] = pPef.EnderecoDestino == null ? null : pPef.EnderecoDestino.CodigoIbgeCidade;
            // Planned departure and arrival carry date and time with no time zone; a missing one
            // is sent as null.
            lRequisicao["DataInicio"] = pPef.DtPrevisaoSaida.HasValue ? pPef.DtPrevisaoSaida.Value.ToString("yyyy-MM-ddTHH:mm:ss") : null;
            lRequisicao["DataFim"] = pPef.DtPrevisaoChegada.HasValue ? pPef.DtPrevisaoChegada.Value.ToString("yyyy-MM-ddTHH:mm:ss") : null;
            lRequisicao["PesoSaida"] = pPef.PesoTotalCarga;
            lRequisicao["ValorFrete"] = pPef.ValorTotalFrete;
            lRequisicao["ValorPedagio"] = pPef.ValorTotalPedagio;
            lRequisicao["ValorINSS"] = pPef.ValorTotalINSS;
            lRequisicao["ValorIRRF"] = pPef.ValorTotalIRRF;
            lRequisicao["ValorSestSenat"] = pPef.ValorTotalSestSenat;
            // With no instalments loaded the events are an empty array, not null. TipoEvento is
            // TipoCalculo as text, and DataValidade is the due date alone, e.g. 2024-05-10.
            lRequisicao["ViagemEventos"] = (pPef.Parcelas ?? new List<Types.PEF.Parcela>()).Select(p => new Dictionary<string, object>()
            {
                { "NumeroControle", p.IDParcelaPEF.ToString() },
                { "TipoEvento", p.TipoCalculo.ToString() },
                { "ValorPagamento", p.Valor },
                { "DataValidade", p.DtVencimento.ToString("yyyy-MM-dd") }
            }).ToArray();
            return lRequisicao;
        }
    }
}
