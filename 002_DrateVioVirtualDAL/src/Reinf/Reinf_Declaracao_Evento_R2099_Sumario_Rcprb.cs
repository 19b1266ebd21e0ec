using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.Reinf
{
    /// <summary>
    /// The totals that the EFD-Reinf closing event (R-2099) returned, one row each
    /// (ixlanor.reinf_declaracao_evento_r2099_sumario_rcprb).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2099_Sumario_Rcprb : BaseDALFactory
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2099_Sumario_Rcprb(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "ixlanor";
            Tabela = "reinf_declaracao_evento_r2099_sumario_rcprb";
        }
        #endregion

        #region GeraSequencia
        /// <summary>The next id of the table (fnc_sequence).</summary>
        public long GeraSequencia()
        {
            return Cast.ToInt64(base.ExecuteScalar("SELECT fnc_sequence('reinf_declaracao_evento_r2099_sumario_rcprb', NULL, NULL, NULL, NULL, NULL, NULL)"));
        }
        #endregion
    }
}
