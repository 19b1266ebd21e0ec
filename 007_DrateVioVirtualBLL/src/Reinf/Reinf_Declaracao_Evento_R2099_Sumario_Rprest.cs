using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The totals that the EFD-Reinf closing event (R-2099) returned, one row each (ixlanor.reinf_declaracao_evento_r2099_sumario_rprest).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2099_Sumario_Rprest : Reinf_Declaracao_Evento_R2099_Sumario<Types.Ixlanor.Reinf_Declaracao_Evento_R2099_Sumario_Rprest>
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2099_Sumario_Rprest(PelvivioConnection pConexao) : base(pConexao, "reinf_declaracao_evento_r2099_sumario_rprest")
        {
        }
        #endregion
    }
}
