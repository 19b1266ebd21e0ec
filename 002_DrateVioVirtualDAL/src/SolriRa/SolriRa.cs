namespace DrateVio.Virtual.DAL.SolriRa
{
    using DrateVio.Virtual.OpenAccess;
    using solrira = DrateVio.Virtual.Types.SolriRa;

    /// <summary>
    /// Fábrica de acesso a dados da classe SolriRa: the company's configuration of a risk manager
    /// as the auxiliary-table imports read it.
    /// </summary>
    public class SolriRa : BaseSQLFactory
    {
        public SolriRa(PelvivioConnection pConexao)
            : base(pConexao)
        {
        }

        /// <summary>The configuration of the risk manager pIdGerenciadora for the company (BLL.SolriRa.SolriRa.ObterConfiguracao); null when it has none.</summary>
        public solrira.Configuracao ObterConfiguracaoByGerenciadora(int pGrupo, int pEmpresa, int pIdGerenciadora)
        {
            return BLL.SolriRa.SolriRa.ObterConfiguracao(this.PelvivioConection, pGrupo, pEmpresa, pIdGerenciadora);
        }
    }
}
