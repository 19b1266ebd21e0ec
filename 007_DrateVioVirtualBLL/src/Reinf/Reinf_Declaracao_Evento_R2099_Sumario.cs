using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// One kind of total that the EFD-Reinf closing event (R-2099) returned, one row each in its table of
    /// the ixlanor schema (reinf_declaracao_evento_r2099_sumario_rtom…).
    /// </summary>
    public abstract class Reinf_Declaracao_Evento_R2099_Sumario<T> : BaseBLL
    {
        private readonly string tabela;

        #region Construtores
        protected Reinf_Declaracao_Evento_R2099_Sumario(PelvivioConnection pConexao, string pTabela) : base(pConexao)
        {
            this.tabela = pTabela;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Writes the total as a new row (its id from the DAL class of the same name's GeraSequencia).</summary>
        public void Insert(T pTotal)
        {
            this.Inserir("ixlanor." + this.tabela, pTotal);
        }
        #endregion
    }
}
