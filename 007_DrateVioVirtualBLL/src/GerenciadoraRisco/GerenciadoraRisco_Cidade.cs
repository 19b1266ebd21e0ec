using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cities of a risk manager (table gerenciadorarisco_cidade).</summary>
    public class GerenciadoraRisco_Cidade : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Cidade>
    {
        #region Construtores
        public GerenciadoraRisco_Cidade(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_cidade", "codigocidade")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Cidade SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }
        #endregion
    }
}
