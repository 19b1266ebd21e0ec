/*
 * Finds one entry of a risk manager's country list, table gerenciadorarisco_pais, by the manager's
 * country code within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The countries of a risk manager (table gerenciadorarisco_pais).</summary>
    public class GerenciadoraRisco_Pais : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Pais>
    {
        #region Construtores
        public GerenciadoraRisco_Pais(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_pais", "codigopaisgerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Pais SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // The id goes first here, then the code, the reverse of this method's parameter order.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
