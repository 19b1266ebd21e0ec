/*
 * Builds the AtlasConnect vehicle payload (parametrosVeiculo) from the vehicle's risk-management
 * record, which is loaded by plate through BLL.GerenciamentoRisco on the stored connection. Code
 * fields fall back to "0" when empty. Several fields are always fixed placeholders: consultation
 * data, maximum speed, plate validity and the restriction time window. The configuration decides
 * only the production or homologation flag.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect;
using DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect.Enum;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.Services.SolriRa.AtlasConnectXml
{
    public class SendVeiculo
    {
        private PelvivioConnection conexao;
        public SendVeiculo(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        public parametrosVeiculo GerarSendVeiculo(
            Configuracao pConfiguracao,
            int pGrupo,
            int pEmpresa,
            int pIdGerenciadoraRisco,
            string pVeiculo)
        {
            parametrosVeiculo ve = new parametrosVeiculo();
            GerenciamentoRiscoSelectVeiculoRetorno gerenciamentoRisco = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);

            if (pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                ve.prod_homolog = ProdHomologEnum.P.ToString();
            else
                ve.prod_homolog = ProdHomologEnum.H.ToString();
            // cod_operacao is set only when the external operation-type code parses as an int.
            if (int.TryParse(gerenciamentoRisco.CodigoExternoTipoOperacao, out int codigoTipoOperacao))
                ve.cod_operacao = codigoTipoOperacao;
            ve.placa = gerenciamentoRisco.NumeroPlaca;
            // The contractual-link code is the record's fleet type, copied without a default.
            ve.cod_vinculo_contratual = gerenciamentoRisco.TipoFrota;
            // Each external code for make, type, model and body falls back to "0" when null or
            // empty.
            ve.cod_marca = !string.IsNullOrEmpty(gerenciamentoRisco.CodigoExternoMarca) ? gerenciamentoRisco.CodigoExternoMarca : "0";
            ve.cod_tipo = !string.IsNullOrEmpty(gerenciamentoRisco.CodigoExternoTipoVeiculo) ? gerenciamentoRisco.CodigoExternoTipoVeiculo : "0";
            ve.cod_modelo = !string.IsNullOrEmpty(gerenciamentoRisco.CodigoExternoModelo) ? gerenciamentoRisco.CodigoExternoModelo : "0";
            ve.cod_carroceria = !string.IsNullOrEmpty(gerenciamentoRisco.CodigoExternoTipoCarroceria) ? gerenciamentoRisco.CodigoExternoTipoCarroceria : "0";
            // The fields from here to fim_horario_restr never come from the record. Consultation
            // data is "0", "01/01/1900" and "NSA", and the restriction window is "00:00" to
            // "00:00".
            ve.cod_empresa_consulta = "0";
            ve.data_consulta = "01/01/1900";
            ve.num_autorizacao_consulta = "NSA";
            ve.num_frota = !string.IsNullOrEmpty(gerenciamentoRisco.NumeroFrota) ? gerenciamentoRisco.NumeroFrota : "NSA";
            ve.velocidade_maxima = "0";
            ve.cod_cor = !string.IsNullOrEmpty(gerenciamentoRisco.CodigoExternoCorVeiculo) ? gerenciamentoRisco.CodigoExternoCorVeiculo : "0";
            ve.validade_placa = "01/01/1900";
            ve.inicio_horario_restr = "00:00";
            ve.fim_horario_restr = "00:00";
            ve.ano_fabricacao = gerenciamentoRisco.AnoFabricacao.ToString();
            // Unlike the other defaults, a missing plate state is sent as a single space.
            ve.uf_placa = !string.IsNullOrEmpty(gerenciamentoRisco.UFEmplacamento) ? gerenciamentoRisco.UFEmplacamento : " ";
            // A null IBGE code for the plate's city is sent as "0".
            ve.cod_ibge_placa = gerenciamentoRisco.CidadeEmplacamentoCodigoIbge.HasValue ? gerenciamentoRisco.CidadeEmplacamentoCodigoIbge.ToString() : "0";

            return ve;
        }
    }
}
