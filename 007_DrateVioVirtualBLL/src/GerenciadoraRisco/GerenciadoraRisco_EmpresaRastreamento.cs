/*
 * Reads a risk manager's tracking companies. It can return one company by the manager's code,
 * through the shared code-lookup base, or all of the manager's companies as a list.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The tracking companies of a risk manager (table gerenciadorarisco_empresarastreamento).</summary>
    public class GerenciadoraRisco_EmpresaRastreamento : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_EmpresaRastreamento>
    {
        #region Construtores
        /// <summary>
        /// codigoempresarastgerenciadora is named to the base as the column that holds the
        /// manager's code.
        /// </summary>
        public GerenciadoraRisco_EmpresaRastreamento(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_empresarastreamento", "codigoempresarastgerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Two overloads share this name: given a code it returns one company, and given only the
        /// manager id it returns the whole list.
        /// </summary>
        public Types.GerenciadoraRisco_EmpresaRastreamento SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }

        /// <summary>Every tracking company imported for the risk manager, in the order of their ids.</summary>
        public List<Types.GerenciadoraRisco_EmpresaRastreamento> SelectByPkGerenciadora(int pIdGerenciadoraRisco)
        {
            // Ordering by id keeps the list in the same order on every call.
            return this.Consultar<Types.GerenciadoraRisco_EmpresaRastreamento>("select * from gerenciadorarisco_empresarastreamento where idgerenciadorarisco = @id order by id",
                Parametro("id", pIdGerenciadoraRisco));
        }
        #endregion
    }
}
