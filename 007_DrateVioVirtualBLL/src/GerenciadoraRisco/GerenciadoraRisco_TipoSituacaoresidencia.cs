/*
 * Finds one residence kind in a risk manager's list, table
 * gerenciadorarisco_tiposituacaoresidencia, by codigotiposituacaoresidencia within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The kinds of residence of a risk manager (table gerenciadorarisco_tiposituacaoresidencia).</summary>
    public class GerenciadoraRisco_TipoSituacaoresidencia : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_TipoSituacaoresidencia>
    {
        #region Construtores
        /// <summary>
        /// The base is bound to this table and one key column, so this class carries no query text
        /// of its own.
        /// </summary>
        public GerenciadoraRisco_TipoSituacaoresidencia(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_tiposituacaoresidencia", "codigotiposituacaoresidencia")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_TipoSituacaoresidencia SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
