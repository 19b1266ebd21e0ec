/*
 * Finds a risk manager's body type by the manager's own code, using the shared code-lookup base
 * class.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The body types of a risk manager (table gerenciadorarisco_carroceria).</summary>
    public class GerenciadoraRisco_Carroceria : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Carroceria>
    {
        #region Construtores
        /// <summary>
        /// The base is given the table name and codigotipocargerenciadora as the code column.
        /// </summary>
        public GerenciadoraRisco_Carroceria(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_carroceria", "codigotipocargerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Carroceria SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // The manager id goes first and the code second, the order SelecionarPorCodigo takes
            // them in.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
