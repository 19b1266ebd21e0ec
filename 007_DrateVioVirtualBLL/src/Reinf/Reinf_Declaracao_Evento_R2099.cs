using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of an EFD-Reinf event of the closing of the period (R-2099), one row an event (ixlanor.reinf_declaracao_evento_r2099).
    /// </summary>
    public class Reinf_Declaracao_Evento_R2099 : BaseBLL
    {
        #region Construtores
        public Reinf_Declaracao_Evento_R2099(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The R2099 data of the event pIdReinfDeclaracaoEvento; null when there is none.</summary>
        public Types.Ixlanor.Reinf_Declaracao_Evento_R2099 SelectByEvento(long pIdReinfDeclaracaoEvento)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento_R2099>("select * from ixlanor.reinf_declaracao_evento_r2099 where idreinfdeclaracaoevento = @id", Parametro("id", pIdReinfDeclaracaoEvento)).FirstOrDefault();
        }
        #endregion
    }
}
