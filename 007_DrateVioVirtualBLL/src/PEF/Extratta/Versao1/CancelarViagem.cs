namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>Cancels the trip at Extratta (Viagem/Cancelar): the trip's id.</summary>
    public class CancelarViagem : BaseExtratta
    {
        public object GerarCancelarViagem(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            return Requisicao(pPef, pConfiguracao);
        }
    }
}
