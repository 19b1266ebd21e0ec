/*
 * Finds one branch of a risk manager for a given group and company, table
 * gerenciadorarisco_filiais, by its external code.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The branches of a risk manager, for each company (table gerenciadorarisco_filiais).</summary>
    public class GerenciadoraRisco_filiais : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_filiais>
    {
        #region Construtores
        public GerenciadoraRisco_filiais(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_filiais", "grupo", "empresa", "codigoexterno")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_filiais SelectByPkGerenciadora(int pGrupo, int pEmpresa, object pCodigo, int pIdGerenciadoraRisco)
        {
            // After the id come grupo, empresa and the code, in the order of the three columns the
            // base constructor received.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pGrupo, pEmpresa, pCodigo);
        }
        #endregion
    }
}
