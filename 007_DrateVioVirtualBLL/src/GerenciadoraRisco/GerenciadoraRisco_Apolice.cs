/*
 * Looks up a risk manager's insurance policy by that manager's own code, through the shared
 * code-lookup base.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The insurance policies of a risk manager (table gerenciadorarisco_apolice).</summary>
    public class GerenciadoraRisco_Apolice : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Apolice>
    {
        #region Construtores
        /// <summary>
        /// Gives the base the table name and names codigoexterno as the column that holds the
        /// manager's code.
        /// </summary>
        public GerenciadoraRisco_Apolice(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_apolice", "codigoexterno")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Apolice SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
