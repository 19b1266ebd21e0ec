/*
 * Finds one tracker model in a risk manager's list, table
 * gerenciadorarisco_rastreadoramodelorastreador, by the column codigoexterno within one manager.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The tracker models of a risk manager (table gerenciadorarisco_rastreadoramodelorastreador).</summary>
    public class GerenciadoraRisco_RastreadoraModeloRastreador : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_RastreadoraModeloRastreador>
    {
        #region Construtores
        public GerenciadoraRisco_RastreadoraModeloRastreador(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_rastreadoramodelorastreador", "codigoexterno")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_RastreadoraModeloRastreador SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            // pCodigo is typed object and passed through unchanged; the manager's id is forwarded
            // ahead of it, unlike the parameter order.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
