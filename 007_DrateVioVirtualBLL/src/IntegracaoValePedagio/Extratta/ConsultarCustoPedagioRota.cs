namespace DrateVio.Virtual.BLL.IntegracaoValePedagio.Extratta
{
    /// <summary>
    /// The toll cost of the voucher's route at Extratta (Viagem/ConsultarCustoPedagioRota): its
    /// ends and the axles of the whole vehicle; the answer's IdentificadorHistorico names the route.
    /// </summary>
    public class ConsultarCustoPedagioRota : BaseValePedagioExtratta
    {
        public object GerarConsultarCustoPedagioRota(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio, Types.ConfiguracaoIntegracao pConfiguracao)
        {
            var lRequisicao = Requisicao(pValePedagio, pConfiguracao);
            lRequisicao["Localizacoes"] = Localizacoes(pValePedagio);
            lRequisicao["QtdEixos"] = pValePedagio.QtdTotalEixos;
            return lRequisicao;
        }
    }
}
