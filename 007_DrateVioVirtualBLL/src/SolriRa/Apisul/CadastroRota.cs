using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using TiposApisul = DrateVio.Virtual.Types.SolriRa.Apisul;

namespace DrateVio.Virtual.BLL.SolriRa.Apisul
{
    /// <summary>
    /// The route that Apisul's insereRota registers: named as the request's route (its
    /// description, which becomes the route's code at Apisul), with the course of the company's
    /// route (trajeto_percurso) in its order.
    /// </summary>
    public class CadastroRota : BaseBLL
    {
        #region Construtores
        public CadastroRota(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public TiposApisul.InsereRota GerarCadastroRota(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, int pTrajeto, GerenciamentoRiscoSelectTrajetoRetorno pTrajetoRetorno)
        {
            TiposApisul.InsereRota lRota = new TiposApisul.InsereRota();
            lRota.Nome = pTrajetoRetorno.Descricao;
            lRota.CNPJTransportadora = this.Escalar("select f.cnpj from filial f where f.grupo = @grupo and f.empresa = @empresa order by f.codigo limit 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa)) as string;
            lRota.Coordenadas = this.Consultar<TiposApisul.Coordenada>(
                "select latitude, longitude from trajeto_percurso where grupo = @grupo and empresa = @empresa and trajeto = @trajeto order by sequencia",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("trajeto", pTrajeto));
            return lRota;
        }
        #endregion
    }
}
