using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>The licences of the distributed products (manutencao.produtodistribuicao_licenca), read through DAL.Manutencao.ProdutoDistribuicao_licenca.</summary>
    public class ProdutoDistribuicao_licenca : BaseBLL
    {
        #region Construtores
        public ProdutoDistribuicao_licenca(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>A licence of the product pIDProdDist (of the branch whose CNPJ is pCnpj, when given); null when there is none.</summary>
        public Types.Manutencao.ProdutoDistribuicao_licenca SelectForIDProduto(int pIDProdDist, string pCnpj)
        {
            return new DAL.Manutencao.ProdutoDistribuicao_licenca(this.Conexao).SelectForIDProduto(pIDProdDist, pCnpj);
        }
        #endregion
    }
}
