namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>The contract of an aggregated carrier for PagBem's api/viagens/ciotagregado: the trip with the CIOT's validity.</summary>
    public class AdicionarContratoFreteAgregado : BasePagBem
    {
        public object GerarAdicionarContratoFreteAgregado(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            var lViagem = Viagem(pPef);
            lViagem["dataVencimentoCiot"] = pPef.DtVencimentoCiot.HasValue ? pPef.DtVencimentoCiot.Value.ToString("yyyy-MM-dd") : null;
            return lViagem;
        }
    }
}
