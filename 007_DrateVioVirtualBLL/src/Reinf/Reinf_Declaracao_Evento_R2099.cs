using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of an EFD-Reinf event of the closing of the period (R-2099), one row an event (ixlanor.reinf_declaracao_evento_r2099).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2099 : Reinf_Declaracao_Evento_Dados<Types.Ixlanor.Reinf_Declaracao_Evento_R2099>
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2099(PelvivioConnection pConexao) : base(pConexao, "reinf_declaracao_evento_r2099")
        {
        }
        #endregion
    }
}
