/*
 * Builds the body of Extratta's trip cancellation as a dictionary: the base class's CNPJ and token
 * entries, plus the voucher's trip id at the administrator.
 */
namespace DrateVio.Virtual.BLL.IntegracaoValePedagio.Extratta
{
    /// <summary>Cancels the voucher's trip at Extratta (Viagem/CancelarViagem): the trip's id.</summary>
    public class CancelarViagem : BaseValePedagioExtratta
    {
        public object GerarCancelarViagem(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio, Types.ConfiguracaoIntegracao pConfiguracao)
        {
            var lRequisicao = Requisicao(pValePedagio, pConfiguracao);
            lRequisicao["IdViagem"] = pValePedagio.IdViagemAdministradora;
            return lRequisicao;
        }
    }
}
