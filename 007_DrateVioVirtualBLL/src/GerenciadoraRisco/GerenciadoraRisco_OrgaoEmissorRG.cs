/*
 * Maps a risk manager's code for an identity-card issuer to its gerenciadorarisco_orgaoemissorrg
 * row through the shared code-lookup base.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The identity card issuers of a risk manager (table gerenciadorarisco_orgaoemissorrg).</summary>
    public class GerenciadoraRisco_OrgaoEmissorRG : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_OrgaoEmissorRG>
    {
        #region Construtores
        /// <summary>
        /// codigoorgaogerenciadora is named to the base as the code column.
        /// </summary>
        public GerenciadoraRisco_OrgaoEmissorRG(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_orgaoemissorrg", "codigoorgaogerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_OrgaoEmissorRG SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // The manager id is passed first and then the code.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
