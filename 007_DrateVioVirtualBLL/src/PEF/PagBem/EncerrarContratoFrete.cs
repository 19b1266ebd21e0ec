namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>The settlement of a trip at PagBem (api/viagens/{id}/quitacao): its final load and freight values.</summary>
    public class EncerrarContratoFrete : BasePagBem
    {
        public object GerarEncerrarContratoFrete(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            return new System.Collections.Generic.Dictionary<string, object>()
            {
                { "pesoCarga", pPef.PesoTotalCarga }, { "valorFrete", pPef.ValorTotalFrete }, { "valorPedagio", pPef.ValorTotalPedagio }
            };
        }
    }
}
