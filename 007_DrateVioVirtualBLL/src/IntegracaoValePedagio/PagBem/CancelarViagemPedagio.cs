namespace DrateVio.Virtual.BLL.IntegracaoValePedagio.PagBem
{
    /// <summary>The reason of a toll trip's cancellation at PagBem (the trip's id goes in the path).</summary>
    public class CancelarViagemPedagio : BaseBLL
    {
        public object GerarCancelarViagemPedagio(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio, Types.ConfiguracaoIntegracao pConfiguracao, string pMotivoCancelamento)
        {
            return new System.Collections.Generic.Dictionary<string, object>() { { "motivo", pMotivoCancelamento } };
        }
    }
}
