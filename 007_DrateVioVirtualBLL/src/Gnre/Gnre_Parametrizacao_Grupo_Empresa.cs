using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// A company's part of a state's GNRE parameters (table ixlanor.gnre_parametrizacao_grupo_empresa):
    /// accounting history and account, cost centre kind, due date rule, reduced base. A row may
    /// name a branch and unit, or leave them empty for all of the company.
    /// </summary>
    public class Gnre_Parametrizacao_Grupo_Empresa : BaseBLL
    {
        #region Construtores
        public Gnre_Parametrizacao_Grupo_Empresa(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The row of the branch and unit, else the company's; null when there is neither.</summary>
        public Types.Ixlanor.Gnre_Parametrizacao_Grupo_Empresa SelectByIdParametrizacaoGrupoEmpresa(int pIdParametrizacao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return this.Consultar<Types.Ixlanor.Gnre_Parametrizacao_Grupo_Empresa>("select * from ixlanor.gnre_parametrizacao_grupo_empresa where idparametrizacao = @id and grupo = @grupo and empresa = @empresa " +
                "and (filial = @filial or filial is null) and (unidade = @unidade or unidade is null) order by filial nulls last, unidade nulls last limit 1",
                Parametro("id", pIdParametrizacao), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade)).FirstOrDefault();
        }
        #endregion
    }
}
