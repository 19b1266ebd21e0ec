/*
 * Builds PagBem's cancellation body, which holds only the reason pMotivoCancelamento as given, so
 * a null reason becomes a null motivo entry.
 */
namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>The reason of a trip's cancellation at PagBem.</summary>
    public class CancelarContratoFrete : BasePagBem
    {
        public object GerarCancelarContratoFrete(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao, string pMotivoCancelamento)
        {
            return new System.Collections.Generic.Dictionary<string, object>() { { "motivo", pMotivoCancelamento } };
        }
    }
}
