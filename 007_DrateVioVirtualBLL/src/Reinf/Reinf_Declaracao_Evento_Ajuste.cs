using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The adjustments of an economic activity of an EFD-Reinf R-2060 event (ixlanor.reinf_declaracao_evento_ajuste).
    /// </summary>
    public class Reinf_Declaracao_Evento_Ajuste : BaseBLL
    {
        #region Construtores
        public Reinf_Declaracao_Evento_Ajuste(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The adjustments of the activity, in the order they were recorded.</summary>
        public List<Types.Ixlanor.Reinf_Declaracao_Evento_Ajuste> SelectByAtividadeEconomica(long pIdReinfDeclaracaoEventoAtividade)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento_Ajuste>("select * from ixlanor.reinf_declaracao_evento_ajuste where idreinfdeclaracaoeventoatividade = @id order by idreinfdeclaracaoeventoajuste", Parametro("id", pIdReinfDeclaracaoEventoAtividade));
        }
        #endregion
    }
}
