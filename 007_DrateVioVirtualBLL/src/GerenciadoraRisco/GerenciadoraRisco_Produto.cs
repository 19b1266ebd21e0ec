/*
 * Finds one entry of a risk manager's load-kind list, table gerenciadorarisco_produto, by the
 * manager's product code within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The kinds of load of a risk manager (table gerenciadorarisco_produto).</summary>
    public class GerenciadoraRisco_Produto : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Produto>
    {
        #region Construtores
        /// <summary>
        /// The base gets one key column, codigoprodutogerenciadora, so each lookup passes a single
        /// code after the manager's id.
        /// </summary>
        public GerenciadoraRisco_Produto(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_produto", "codigoprodutogerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Produto SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
