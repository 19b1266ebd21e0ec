using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.BLL.IntegracaoValePedagio.PagBem
{
    /// <summary>
    /// The voucher as a toll trip for PagBem's api/viagens/pedagio: its number, the route PagBem knows
    /// (CodigoExternoTrajeto), the vehicles and axles, the driver and the card it is paid on.
    /// </summary>
    public class EmitirViagemPedagio : BaseBLL
    {
        public object GerarEmitirViagemPedagio(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio, Types.ConfiguracaoIntegracao pConfiguracao)
        {
            return new Dictionary<string, object>()
            {
                { "numeroCliente", string.Format("{0}-{1}-{2}-{3}-{4}-{5}", pValePedagio.Grupo, pValePedagio.Empresa, pValePedagio.Filial, pValePedagio.Unidade, pValePedagio.DiferenciadorSequencia, pValePedagio.Sequencia) },
                { "cnpjContratante", pValePedagio.CnpjFilialContratante },
                { "idRota", pValePedagio.CodigoExternoTrajeto },
                { "cpfCnpjContratado", pValePedagio.CnpjCpfCodigoProprietarioVeiculo },
                { "cpfMotorista", pValePedagio.Motorista },
                { "placas", new[] { pValePedagio.Veiculo, pValePedagio.Carreta1, pValePedagio.Carreta2, pValePedagio.Carreta3 }.Where(p => !string.IsNullOrEmpty(p)).ToArray() },
                { "quantidadeEixos", pValePedagio.QtdTotalEixos },
                { "numeroCartao", pValePedagio.NumeroCartao },
                { "dataInicio", pValePedagio.DtPartida.HasValue ? pValePedagio.DtPartida.Value.ToString("yyyy-MM-ddTHH:mm:ss") : null }
            };
        }
    }
}
