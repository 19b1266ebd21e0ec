using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The data of one kind of EFD-Reinf event (R-1000, R-2010…), one row an event in its table of
    /// the ixlanor schema (reinf_declaracao_evento_r2010…).
    /// </summary>
    public abstract class Reinf_Declaracao_Evento_Dados<T> : BaseBLL
    {
        private readonly string tabela;

        #region Construtores
        protected Reinf_Declaracao_Evento_Dados(PelvivioConnection pConexao, string pTabela) : base(pConexao)
        {
            this.tabela = pTabela;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The data of the event pIdReinfDeclaracaoEvento; null when there is none.</summary>
        public T SelectByEvento(long pIdReinfDeclaracaoEvento)
        {
            return this.Consultar<T>("select * from ixlanor." + this.tabela + " where idreinfdeclaracaoevento = @id", Parametro("id", pIdReinfDeclaracaoEvento)).FirstOrDefault();
        }
        #endregion
    }
}
