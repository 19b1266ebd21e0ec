using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of an EFD-Reinf event of the services provided (R-2020), one row an event (ixlanor.reinf_declaracao_evento_r2020).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2020 : Reinf_Declaracao_Evento_Dados<Types.Ixlanor.Reinf_Declaracao_Evento_R2020>
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2020(PelvivioConnection pConexao) : base(pConexao, "reinf_declaracao_evento_r2020")
        {
        }
        #endregion
    }
}
