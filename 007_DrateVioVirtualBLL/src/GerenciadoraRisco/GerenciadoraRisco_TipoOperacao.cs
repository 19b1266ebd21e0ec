/*
 * Finds one operation kind in a risk manager's list, table gerenciadorarisco_tipooperacao, by
 * codigotipooperacaogerenciadorarisco within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The kinds of operation of a risk manager (table gerenciadorarisco_tipooperacao).</summary>
    public class GerenciadoraRisco_TipoOperacao : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_TipoOperacao>
    {
        #region Construtores
        public GerenciadoraRisco_TipoOperacao(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_tipooperacao", "codigotipooperacaogerenciadorarisco")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_TipoOperacao SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // The code, taken as object and passed as given, follows the manager's id, the reverse
            // of the order callers use.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
