using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The totals that the EFD-Reinf closing event (R-2099) returned, one row each (ixlanor.reinf_declaracao_evento_r2099_sumario_rprest).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2099_Sumario_Rprest : BaseBLL
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2099_Sumario_Rprest(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Writes the total as a new row (its id from DAL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rprest.GeraSequencia).</summary>
        public void Insert(Types.Ixlanor.Reinf_Declaracao_Evento_R2099_Sumario_Rprest pTotal)
        {
            this.Inserir("ixlanor.reinf_declaracao_evento_r2099_sumario_rprest", pTotal);
        }
        #endregion
    }
}
