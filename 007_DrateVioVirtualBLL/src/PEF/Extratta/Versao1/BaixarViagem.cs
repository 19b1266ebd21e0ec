namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>Settles (closes) the trip at Extratta (Viagem/BaixarViagem): the trip's id.</summary>
    public class BaixarViagem : BaseExtratta
    {
        public object GerarBaixarViagem(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            return Requisicao(pPef, pConfiguracao);
        }
    }
}
