using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The economic activities of an EFD-Reinf event of contribution on gross revenue (R-2060) (ixlanor.reinf_declaracao_evento_atividade_economica).
    /// </summary>
    public class ReiNF_DeclaRacao_Evento_Atividade_Economica : BaseBLL
    {
        #region Construtores
        public ReiNF_DeclaRacao_Evento_Atividade_Economica(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The activities of the event, in the order they were recorded.</summary>
        public List<Types.Ixlanor.Reinf_Declaracao_Evento_Atividade_Economica> SelectByEvento(long pIdReinfDeclaracaoEvento)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento_Atividade_Economica>("select * from ixlanor.reinf_declaracao_evento_atividade_economica where idreinfdeclaracaoevento = @id order by idreinfdeclaracaoeventoatividade", Parametro("id", pIdReinfDeclaracaoEvento));
        }
        #endregion
    }
}
