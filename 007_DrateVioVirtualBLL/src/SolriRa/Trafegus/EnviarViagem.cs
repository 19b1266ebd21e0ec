/*
 * Builds the Trafegus trip payload from a risk-manager request row, plus a query of that request's
 * deliveries keyed by the row's Sequencia.
 */
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Trafegus
{
    /// <summary>The trip that Trafegus is sent (POST viagem): the request with its vehicles, in order, and its deliveries.</summary>
    public class EnviarViagem : BaseBLL
    {
        #region Construtores
        public EnviarViagem(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Dates use a 24-hour clock. A trip with no end date, or a delivery with no forecast
        /// start, sends null instead of a formatted value. origem falls back to OrigemViagem only
        /// when CidadeOrigem is null, not when it is empty.
        /// </summary>
        public Types.SolriRa.Trafegus.enviarViagem GerarEnviarViagem(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // placas keeps the tractor first, then Carreta1 to Carreta3 in that order, and drops
            // null or empty plates. For example, Veiculo "ABC1234", Carreta1 null and Carreta2
            // "DEF5678" give a list of two plates with no gap. entregas runs its query while the
            // payload is built, and each returned delivery becomes one entry.
            return new Types.SolriRa.Trafegus.enviarViagem
            {
                cnpj_embarcador = pGerenciamentoRisco.CnpjEmbarcador,
                cnpj_transportador = pGerenciamentoRisco.CnpjTransportadora,
                cpf_motorista = pGerenciamentoRisco.MotoristaCpf,
                placas = new[] { pGerenciamentoRisco.Veiculo, pGerenciamentoRisco.Carreta1, pGerenciamentoRisco.Carreta2, pGerenciamentoRisco.Carreta3 }.Where(p => !string.IsNullOrEmpty(p)).ToList(),
                data_inicio = pGerenciamentoRisco.DataInicioViagem.ToString("yyyy-MM-dd HH:mm:ss"),
                data_fim = pGerenciamentoRisco.DataFimViagem.HasValue ? pGerenciamentoRisco.DataFimViagem.Value.ToString("yyyy-MM-dd HH:mm:ss") : null,
                origem = pGerenciamentoRisco.CidadeOrigem ?? pGerenciamentoRisco.OrigemViagem,
                uf_origem = pGerenciamentoRisco.UfOrigem,
                destino = pGerenciamentoRisco.DestinoViagem,
                rota = pGerenciamentoRisco.CodigoExternoRota,
                tipo_operacao = pGerenciamentoRisco.CodigoExternoTipoOperacao,
                valor_carga = pGerenciamentoRisco.ValorTotalMercadoria,
                peso_carga = pGerenciamentoRisco.PesoTotalMercadoria,
                documento = pGerenciamentoRisco.NumeroControleInterno,
                observacao = pGerenciamentoRisco.Observacao,
                entregas = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoEntregas(pGerenciamentoRisco.Sequencia)
                    .Select(e => new Types.SolriRa.Trafegus.enviarViagemEntrega
                    {
                        documento_cliente = e.CnpjCpfCodigoCliente,
                        data_previsao = e.DtPrevisaoInicio.HasValue ? e.DtPrevisaoInicio.Value.ToString("yyyy-MM-dd HH:mm:ss") : null,
                        valor = e.ValorTotalMercadoria
                    }).ToList()
            };
        }
        #endregion
    }
}
