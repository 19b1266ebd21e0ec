/*
 * Resolves a vehicle colour from the risk manager's own code, through the shared code-lookup base.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicle colours of a risk manager (table gerenciadorarisco_cor).</summary>
    public class GerenciadoraRisco_Cor : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Cor>
    {
        #region Construtores
        /// <summary>
        /// The code is held in the codigocorgerenciadora column of gerenciadorarisco_cor.
        /// </summary>
        public GerenciadoraRisco_Cor(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_cor", "codigocorgerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Cor SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // Swaps the argument order, passing the manager id first and then the code.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
