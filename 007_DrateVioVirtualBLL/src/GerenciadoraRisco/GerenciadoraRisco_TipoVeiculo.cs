/*
 * Finds one vehicle type in a risk manager's list, table gerenciadorarisco_tipoveiculo, by
 * codigotipoveiculogerenciadora within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicle types of a risk manager (table gerenciadorarisco_tipoveiculo).</summary>
    public class GerenciadoraRisco_TipoVeiculo : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_TipoVeiculo>
    {
        #region Construtores
        public GerenciadoraRisco_TipoVeiculo(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_tipoveiculo", "codigotipoveiculogerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_TipoVeiculo SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // The manager's id is passed before the code, reversing this method's parameters; with
            // one key column, exactly one value follows the id.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
