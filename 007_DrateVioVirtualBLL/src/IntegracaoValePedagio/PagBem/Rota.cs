/*
 * Builds PagBem's route body from a loaded voucher and its stops. The stops are read through
 * ValePedagio.SelectTrajetoValePedagio with the voucher's six key values, all of which must be set
 * because .Value is read on each. Every point, ends and stops alike, goes through Ponto, which
 * sends the IBGE code when there is one and otherwise the coordinates.
 */
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.BLL.IntegracaoValePedagio.PagBem
{
    /// <summary>
    /// The voucher's route for PagBem's api/rotas: its ends and its stops (fnc_valepedagio_select_trajeto)
    /// by their cities' IBGE codes, or their coordinates where a stop has no code.
    /// </summary>
    public class Rota : BaseBLL
    {
        public object GerarRota(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio)
        {
            // A null stop list is treated as empty, so a route without stops sends an empty
            // paradas array.
            var lParadas = ValePedagio.SelectTrajetoValePedagio(this.Conexao, pValePedagio.Grupo.Value, pValePedagio.Empresa.Value, pValePedagio.Filial.Value,
                pValePedagio.Unidade.Value, pValePedagio.DiferenciadorSequencia.Value, pValePedagio.Sequencia.Value) ?? new List<Types.IntegracaoValePedagio.ValePedagioSelectTrajetoRetorno>();
            // Any stop row flagged Erro aborts with that row's message before the body is built.
            var lErro = lParadas.FirstOrDefault(p => p.Erro);
            if (lErro != null)
                throw new System.Exception(lErro.Mensagem);

            // nome joins grupo, empresa and trajeto; grupo 1, empresa 2 and trajeto 7 give
            // "1-2-7".
            return new Dictionary<string, object>()
            {
                { "nome", string.Format("{0}-{1}-{2}", pValePedagio.Grupo, pValePedagio.Empresa, pValePedagio.Trajeto) },
                { "origem", Ponto(pValePedagio.CodigoIbgeOrigem, pValePedagio.LatitudeOrigem, pValePedagio.LongitudeOrigem) },
                { "destino", Ponto(pValePedagio.CodigoIbgeDestino, pValePedagio.LatitudeDestino, pValePedagio.LongitudeDestino) },
                { "paradas", lParadas.Select(p => Ponto(p.CodigoIbge, p.Latitude, p.Longitude)).ToArray() }
            };
        }

        private static Dictionary<string, object> Ponto(int? pCodigoIbge, decimal? pLatitude, decimal? pLongitude)
        {
            // A code of 0 counts as missing. The point then carries latitude and longitude as they
            // are, which may both be null.
            if (pCodigoIbge.HasValue && pCodigoIbge.Value != 0)
                return new Dictionary<string, object>() { { "codigoIbge", pCodigoIbge } };
            return new Dictionary<string, object>() { { "latitude", pLatitude }, { "longitude", pLongitude } };
        }
    }
}
