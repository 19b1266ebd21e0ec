/*
 * Maps a risk manager's vehicle-make code to its gerenciadorarisco_marcaveiculo row through the
 * shared code-lookup base.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicle makes of a risk manager (table gerenciadorarisco_marcaveiculo).</summary>
    public class GerenciadoraRisco_MarcaVeiculo : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_MarcaVeiculo>
    {
        #region Construtores
        /// <summary>
        /// codigomarcagerenciadora is the only code column given to the base.
        /// </summary>
        public GerenciadoraRisco_MarcaVeiculo(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_marcaveiculo", "codigomarcagerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_MarcaVeiculo SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // The manager id goes first and then the code, matching the parameter order of
            // SelecionarPorCodigo.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
