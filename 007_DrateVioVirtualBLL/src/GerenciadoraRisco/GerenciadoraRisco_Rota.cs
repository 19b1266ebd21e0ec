/*
 * Finds one route in a risk manager's list, table gerenciadorarisco_rota, by the manager's route
 * code within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The routes of a risk manager (table gerenciadorarisco_rota).</summary>
    public class GerenciadoraRisco_Rota : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Rota>
    {
        #region Construtores
        /// <summary>
        /// codigorotagerenciadora is the only column given, so SelecionarPorCodigo receives one
        /// value after the manager's id.
        /// </summary>
        public GerenciadoraRisco_Rota(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_rota", "codigorotagerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Rota SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
