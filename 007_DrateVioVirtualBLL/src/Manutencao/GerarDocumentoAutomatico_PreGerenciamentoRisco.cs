using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>
    /// The risk management pre-requests that a company sends its risk manager ahead of the trip
    /// (table manutencao.gerardocumentoautomatico_pregerenciamentorisco): the manager's number
    /// for it, its answer and its cancellation.
    /// </summary>
    public class GerarDocumentoAutomatico_PreGerenciamentoRisco : BaseBLL
    {
        private const string Tabela = "manutencao.gerardocumentoautomatico_pregerenciamentorisco";

        #region Construtores
        public GerarDocumentoAutomatico_PreGerenciamentoRisco(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The pre-request pId; a new one (id 0) when there is none.</summary>
        public Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco Select(long pId)
        {
            return this.ConsultarUm<Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco>("select * from " + Tabela + " where id = @id", Parametro("id", pId));
        }

        public void Update(Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco pPreGerenciamentoRisco)
        {
            this.Atualizar(Tabela, pPreGerenciamentoRisco, "id");
        }
        #endregion
    }
}
