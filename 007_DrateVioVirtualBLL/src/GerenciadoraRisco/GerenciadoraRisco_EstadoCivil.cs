/*
 * Maps a risk manager's marital-status code to its gerenciadorarisco_estadocivil row through the
 * shared code-lookup base.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The marital states of a risk manager (table gerenciadorarisco_estadocivil).</summary>
    public class GerenciadoraRisco_EstadoCivil : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_EstadoCivil>
    {
        #region Construtores
        /// <summary>
        /// The base receives codigoestadocivil as the code column.
        /// </summary>
        public GerenciadoraRisco_EstadoCivil(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_estadocivil", "codigoestadocivil")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_EstadoCivil SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // The manager id goes first and the code second, the order SelecionarPorCodigo takes.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
