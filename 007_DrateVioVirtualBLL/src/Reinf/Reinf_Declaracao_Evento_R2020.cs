using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of an EFD-Reinf event of the services provided (R-2020), one row an event (ixlanor.reinf_declaracao_evento_r2020).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2020 : BaseBLL
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2020(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The R2020 data of the event pIdReinfDeclaracaoEvento; null when there is none.</summary>
        public Types.Ixlanor.Reinf_Declaracao_Evento_R2020 SelectByEvento(long pIdReinfDeclaracaoEvento)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento_R2020>("select * from ixlanor.reinf_declaracao_evento_r2020 where idreinfdeclaracaoevento = @id", Parametro("id", pIdReinfDeclaracaoEvento)).FirstOrDefault();
        }
        #endregion
    }
}
