namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>Looks the trip up at Extratta (Consultar/Viagem): the trip's id.</summary>
    public class ConsultarViagem : BaseExtratta
    {
        public object GerarConsultarViagem(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            return Requisicao(pPef, pConfiguracao);
        }
    }
}
