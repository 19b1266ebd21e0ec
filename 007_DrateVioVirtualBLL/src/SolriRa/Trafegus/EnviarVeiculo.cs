/*
 * Maps a vehicle row that the caller has already fetched into the Trafegus vehicle payload. No
 * query runs here, so the caller must pass the row that belongs to pVeiculo.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Trafegus
{
    /// <summary>The vehicle that Trafegus is sent (POST veiculo), from the risk manager's vehicle query that the caller has run.</summary>
    public class EnviarVeiculo : BaseBLL
    {
        #region Construtores
        public EnviarVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// placa comes from pVeiculo rather than from the row, so a plate and a row that do not
        /// match would send one plate with another vehicle's data.
        /// </summary>
        public Types.SolriRa.Trafegus.enviarVeiculo GerarEnviarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo, GerenciamentoRiscoSelectVeiculoRetorno pVeiculoRetorno)
        {
            // renavam is null when the stored number is 0, and otherwise that number as text.
            // Vehicle type, body, make, model, colour, plating city and tracking company go out as
            // external codes. tracao is true only when Tracao is 1, so any other value sends
            // false.
            return new Types.SolriRa.Trafegus.enviarVeiculo
            {
                placa = pVeiculo,
                renavam = pVeiculoRetorno.NumeroRenavam == 0 ? null : pVeiculoRetorno.NumeroRenavam.ToString(),
                chassi = pVeiculoRetorno.NumeroChassi,
                ano_fabricacao = pVeiculoRetorno.AnoFabricacao,
                tipo_veiculo = pVeiculoRetorno.CodigoExternoTipoVeiculo,
                tipo_carroceria = pVeiculoRetorno.CodigoExternoTipoCarroceria,
                marca = pVeiculoRetorno.CodigoExternoMarca,
                modelo = pVeiculoRetorno.CodigoExternoModelo,
                cor = pVeiculoRetorno.CodigoExternoCorVeiculo,
                uf_emplacamento = pVeiculoRetorno.UFEmplacamento,
                cidade_emplacamento = pVeiculoRetorno.CodigoExternoCidadeEmplacamento,
                documento_proprietario = pVeiculoRetorno.NumeroCPFprop,
                frota = pVeiculoRetorno.NumeroFrota,
                tecnologia_rastreamento = pVeiculoRetorno.CodigoExternoEmpresaRastreamento,
                numero_antena = pVeiculoRetorno.NumeroAntena,
                tracao = pVeiculoRetorno.Tracao == 1
            };
        }
        #endregion
    }
}
