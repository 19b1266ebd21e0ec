using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The invoices of an EFD-Reinf services event (R-2010, R-2020) (ixlanor.reinf_declaracao_evento_nfs).
    /// </summary>
    public class Reinf_Declaracao_Evento_NFs : BaseBLL
    {
        #region Construtores
        public Reinf_Declaracao_Evento_NFs(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The invoices of the event, in the order they were recorded.</summary>
        public List<Types.Ixlanor.Reinf_Declaracao_Evento_NFs> SelectByEvento(long pIdReinfDeclaracaoEvento)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento_NFs>("select * from ixlanor.reinf_declaracao_evento_nfs where idreinfdeclaracaoevento = @id order by idreinfdeclaracaoeventonfs", Parametro("id", pIdReinfDeclaracaoEvento));
        }
        #endregion
    }
}
