/*
 * Finds one address type in a risk manager's list, table gerenciadorarisco_tipoendereco, by the
 * column codigoexterno within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The address types of a risk manager (table gerenciadorarisco_tipoendereco).</summary>
    public class GerenciadoraRisco_TipoEndereco : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_TipoEndereco>
    {
        #region Construtores
        public GerenciadoraRisco_TipoEndereco(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_tipoendereco", "codigoexterno")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_TipoEndereco SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // Callers give the code first and the id second; the call below swaps them, putting
            // the id first.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
