using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of an EFD-Reinf event of the contribution on gross revenue (R-2060), one row an event (ixlanor.reinf_declaracao_evento_r2060).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2060 : Reinf_Declaracao_Evento_Dados<Types.Ixlanor.Reinf_Declaracao_Evento_R2060>
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2060(PelvivioConnection pConexao) : base(pConexao, "reinf_declaracao_evento_r2060")
        {
        }
        #endregion
    }
}
