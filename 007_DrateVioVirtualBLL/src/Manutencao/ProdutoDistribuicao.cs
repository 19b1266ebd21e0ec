using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>The products distributed under licence (manutencao.produtodistribuicao), read through DAL.Manutencao.ProdutoDistribuicao.</summary>
    public class ProdutoDistribuicao : BaseBLL
    {
        #region Construtores
        public ProdutoDistribuicao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The product pId; HasRow false when there is none.</summary>
        public Types.Manutencao.ProdutoDistribuicao Select(int pId)
        {
            return new DAL.Manutencao.ProdutoDistribuicao(this.Conexao).Select(pId);
        }
        #endregion
    }
}
