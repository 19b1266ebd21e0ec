/*
 * Reads one route of a company by its code.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The company's routes (table trajeto): origin, destination and description.
    /// </summary>
    public class Trajeto : BaseBLL
    {
        #region Construtores
        public Trajeto(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        public Types.Trajeto Select(int pGrupo, int pEmpresa, int pCodigo)
        {
            // The route is matched on group, company and code together, so the same code under
            // another company is a different route.
            return this.ConsultarUm<Types.Trajeto>("select * from trajeto where grupo = @grupo and empresa = @empresa and codigo = @codigo",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("codigo", pCodigo));
        }
        #endregion
    }
}
