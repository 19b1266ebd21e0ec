namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>The contract as a freight trip for PagBem's api/viagens/frete (its CIOT is asked for it).</summary>
    public class AdicionarContratoFrete : BasePagBem
    {
        public object GerarAdicionarContratoFrete(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            return Viagem(pPef);
        }
    }
}
