/*
 * Finds a risk manager's vehicle model by the pair of make code and model code, since each model
 * is stored under its make.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicle models of a risk manager, under their make (table gerenciadorarisco_modeloveiculo).</summary>
    public class GerenciadoraRisco_ModeloVeiculo : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_ModeloVeiculo>
    {
        #region Construtores
        /// <summary>
        /// Two code columns are named, make then model, so every lookup needs both values.
        /// </summary>
        public GerenciadoraRisco_ModeloVeiculo(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_modeloveiculo", "codigomarcagerenciadora", "codigomodelogerenciadora")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_ModeloVeiculo SelectByPkGerenciadora(object pCodigoMarca, object pCodigoModelo, int pIdGerenciadoraRisco)
        {
            // The codes follow the manager id in the same make-then-model order in which the
            // constructor named the columns.
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigoMarca, pCodigoModelo);
        }
        #endregion
    }
}
