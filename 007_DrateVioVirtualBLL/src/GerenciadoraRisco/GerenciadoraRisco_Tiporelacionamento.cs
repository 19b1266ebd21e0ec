/*
 * Finds one relationship kind in a risk manager's list, table
 * gerenciadorarisco_tiporelacionamento, by codigotiporelacionamento within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The kinds of relationship of a risk manager (table gerenciadorarisco_tiporelacionamento).</summary>
    public class GerenciadoraRisco_Tiporelacionamento : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Tiporelacionamento>
    {
        #region Construtores
        public GerenciadoraRisco_Tiporelacionamento(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_tiporelacionamento", "codigotiporelacionamento")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Tiporelacionamento SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // One code value follows the manager's id here, matching the single column
            // codigotiporelacionamento given to the base constructor.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
