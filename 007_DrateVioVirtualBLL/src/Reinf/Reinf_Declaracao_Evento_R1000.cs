using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of an EFD-Reinf event of the contributor record (R-1000), one row an event (ixlanor.reinf_declaracao_evento_r1000).
    /// </summary>
    public class Reinf_Declaracao_Evento_R1000 : BaseBLL
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R1000(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The R1000 data of the event pIdReinfDeclaracaoEvento; null when there is none.</summary>
        public Types.Ixlanor.Reinf_Declaracao_Evento_R1000 SelectByEvento(long pIdReinfDeclaracaoEvento)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento_R1000>("select * from ixlanor.reinf_declaracao_evento_r1000 where idreinfdeclaracaoevento = @id", Parametro("id", pIdReinfDeclaracaoEvento)).FirstOrDefault();
        }
        #endregion
    }
}
