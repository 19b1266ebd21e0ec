using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of an EFD-Reinf event of the contributor record (R-1000), one row an event (ixlanor.reinf_declaracao_evento_r1000).
    /// </summary>
    public class Reinf_Declaracao_Evento_R1000 : Reinf_Declaracao_Evento_Dados<Types.Ixlanor.Reinf_Declaracao_Evento_R1000>
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R1000(PelvivioConnection pConexao) : base(pConexao, "reinf_declaracao_evento_r1000")
        {
        }
        #endregion
    }
}
