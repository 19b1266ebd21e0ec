/*
 * Builds the body of Extratta's trip integration as a dictionary. It starts from the base class's
 * CNPJ and token entries and adds the voucher's fields under Extratta's keys. The nested Pedagio
 * entry reuses the same Localizacoes and QtdEixos values built for the cost query, together with
 * the stored route id and the card number.
 */
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.BLL.IntegracaoValePedagio.Extratta
{
    /// <summary>
    /// The voucher as a trip for Extratta's Viagem/Integrar: its number, parties, vehicles, ends and
    /// the toll to buy on the route quoted before (IdentificadorHistorico) with the card.
    /// </summary>
    public class IntegrarViagem : BaseValePedagioExtratta
    {
        public object GerarIntegrarViagem(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio, Types.ConfiguracaoIntegracao pConfiguracao)
        {
            var lRequisicao = Requisicao(pValePedagio, pConfiguracao);
            lRequisicao["NumeroControle"] = pValePedagio.Sequencia.ToString();
            lRequisicao["CNPJFilial"] = pValePedagio.CnpjFilialContratante;
            lRequisicao["CPFCNPJProprietario"] = pValePedagio.CnpjCpfCodigoProprietarioVeiculo;
            lRequisicao["CPFMotorista"] = pValePedagio.Motorista;
            lRequisicao["CPFCNPJRemetente"] = pValePedagio.CnpjCpfCodigoRemetente;
            lRequisicao["Placa"] = pValePedagio.Veiculo;
            // Only filled trailer plates are sent. For example, Carreta1 set with Carreta2 and
            // Carreta3 empty gives a one-element array, and no trailers give an empty array rather
            // than null.
            lRequisicao["Carretas"] = new[] { pValePedagio.Carreta1, pValePedagio.Carreta2, pValePedagio.Carreta3 }.Where(p => !string.IsNullOrEmpty(p)).ToArray();
            lRequisicao["IBGEOrigem"] = pValePedagio.CodigoIbgeOrigem;
            lRequisicao["IBGEDestino"] = pValePedagio.CodigoIbgeDestino;
            // A missing departure is sent as null. Otherwise it is formatted with a 24-hour clock
            // and no zone offset.
            lRequisicao["DataInicio"] = pValePedagio.DtPartida.HasValue ? pValePedagio.DtPartida.Value.ToString("yyyy-MM-ddTHH:mm:ss") : null;
            lRequisicao["Pedagio"] = new Dictionary<string, object>()
            {
                { "IdentificadorHistorico", pValePedagio.IdRoteirizacaoAdministradora },
                { "Localizacoes", Localizacoes(pValePedagio) },
                { "QtdEixos", pValePedagio.QtdTotalEixos },
                { "NumeroCartao", pValePedagio.NumeroCartao }
            };
            return lRequisicao;
        }
    }
}
