/*
 * Maps a risk manager's state code to its gerenciadorarisco_estado row through the shared
 * code-lookup base.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The states of a risk manager (table gerenciadorarisco_estado).</summary>
    public class GerenciadoraRisco_Estado : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Estado>
    {
        #region Construtores
        /// <summary>
        /// codigoestado is passed to the base as the column that holds the manager's code.
        /// </summary>
        public GerenciadoraRisco_Estado(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_estado", "codigoestado")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Estado SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // The manager id is passed before the code.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
