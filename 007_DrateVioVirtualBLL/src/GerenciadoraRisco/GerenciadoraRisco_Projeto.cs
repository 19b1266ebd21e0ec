/*
 * Finds one project of a risk manager for a given group and company, table
 * gerenciadorarisco_projeto, by its external code.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The projects of a risk manager, for each company (table gerenciadorarisco_projeto).</summary>
    public class GerenciadoraRisco_Projeto : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Projeto>
    {
        #region Construtores
        public GerenciadoraRisco_Projeto(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_projeto", "grupo", "empresa", "codigoexterno")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Projeto SelectByPkGerenciadora(int pGrupo, int pEmpresa, object pCodigo, int pIdGerenciadoraRisco)
        {
            // The id comes first, then grupo, empresa and the code, matching the order of the
            // three columns given to the base constructor.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pGrupo, pEmpresa, pCodigo);
        }
        #endregion
    }
}
