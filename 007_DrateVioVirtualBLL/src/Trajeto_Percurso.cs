using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The points a route passes through (table trajeto_percurso), in order of Sequencia, with their coordinates.
    /// </summary>
    public class Trajeto_Percurso : BaseBLL
    {
        #region Construtores
        public Trajeto_Percurso(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        public List<Types.Trajeto_Percurso> SelectByTrajeto(int pGrupo, int pEmpresa, int pTrajeto)
        {
            return this.Consultar<Types.Trajeto_Percurso>("select * from trajeto_percurso where grupo = @grupo and empresa = @empresa and trajeto = @trajeto",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("trajeto", pTrajeto));
        }
        #endregion
    }
}
