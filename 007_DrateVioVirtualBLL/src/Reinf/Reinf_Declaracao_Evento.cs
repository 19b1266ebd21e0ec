using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The events of an EFD-Reinf declaration (ixlanor.reinf_declaracao_evento): their kind
    /// (R-1000, R-2099…), the id they are sent under and the state and receipt of their sending.
    /// </summary>
    public class Reinf_Declaracao_Evento : BaseBLL
    {
        private const string Tabela = "ixlanor.reinf_declaracao_evento";

        #region Construtores
        public Reinf_Declaracao_Evento(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The event pIdReinfDeclaracaoEvento; null when there is none.</summary>
        public Types.Ixlanor.Reinf_Declaracao_Evento Select(long pIdReinfDeclaracaoEvento)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento>("select * from " + Tabela + " where idreinfdeclaracaoevento = @id",
                Parametro("id", pIdReinfDeclaracaoEvento)).FirstOrDefault();
        }

        /// <summary>The event of the declaration sent under the id pIdEvento; null when there is none.</summary>
        public Types.Ixlanor.Reinf_Declaracao_Evento SelectByIdEvento(long pIdReinfDeclaracao, string pIdEvento)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento>("select * from " + Tabela + " where idreinfdeclaracao = @declaracao and idevento = @idevento",
                Parametro("declaracao", pIdReinfDeclaracao), Parametro("idevento", pIdEvento)).FirstOrDefault();
        }

        /// <summary>
        /// The event of the kind pTipoEvento ("R-2099") of the declaration, the last recorded when
        /// there are several; null when the declaration has none.
        /// </summary>
        public Types.Ixlanor.Reinf_Declaracao_Evento SelectByTipoEvento(long pIdReinfDeclaracao, string pTipoEvento)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento>(
                "select * from " + Tabela + " where idreinfdeclaracao = @declaracao and tipoevento = @tipoevento order by idreinfdeclaracaoevento desc limit 1",
                Parametro("declaracao", pIdReinfDeclaracao), Parametro("tipoevento", pTipoEvento)).FirstOrDefault();
        }

        /// <summary>Writes the event back to its row.</summary>
        public void Update(Types.Ixlanor.Reinf_Declaracao_Evento pEvento)
        {
            this.Atualizar(Tabela, pEvento, "idreinfdeclaracaoevento");
        }
        #endregion
    }
}
