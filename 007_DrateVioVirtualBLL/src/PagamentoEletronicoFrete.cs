using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Writes the freight contracts (pagamentoeletronicofrete) as the administrators' integrations update them.</summary>
    public class PagamentoEletronicoFrete : BaseBLL
    {
        #region Construtores
        public PagamentoEletronicoFrete(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Update
        /// <summary>Writes every field of the contract to its row (grupo, empresa, sequencia).</summary>
        public int Update(Types.PagamentoEletronicoFrete pPagamentoEletronicoFrete)
        {
            return this.Atualizar("pagamentoeletronicofrete", pPagamentoEletronicoFrete, "grupo", "empresa", "sequencia");
        }
        #endregion
    }
}
