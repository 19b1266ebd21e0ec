using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of an EFD-Reinf event of the services taken (R-2010), one row an event (ixlanor.reinf_declaracao_evento_r2010).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2010 : Reinf_Declaracao_Evento_Dados<Types.Ixlanor.Reinf_Declaracao_Evento_R2010>
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2010(PelvivioConnection pConexao) : base(pConexao, "reinf_declaracao_evento_r2010")
        {
        }
        #endregion
    }
}
