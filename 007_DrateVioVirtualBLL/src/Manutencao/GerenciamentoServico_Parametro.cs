using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>The parameters of the services (table manutencao.gerenciamentoservico_parametro).</summary>
    public class GerenciamentoServico_Parametro : BaseBLL
    {
        #region Construtores
        public GerenciamentoServico_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The parameter pNomeParametro of the service pCodigoServico; an empty one (no value) when it is not set up.</summary>
        public Types.Manutencao.GerenciamentoServico_Parametro Select(int pCodigoServico, string pNomeParametro)
        {
            return this.ConsultarUm<Types.Manutencao.GerenciamentoServico_Parametro>("select * from manutencao.gerenciamentoservico_parametro where codigoservico = @codigoservico and nomeparametro = @nomeparametro",
                Parametro("codigoservico", pCodigoServico), Parametro("nomeparametro", pNomeParametro));
        }
        #endregion
    }
}
