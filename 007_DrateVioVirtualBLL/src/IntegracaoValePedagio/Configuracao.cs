using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.IntegracaoValePedagio
{
    /// <summary>
    /// A company's configuration of a toll voucher administrator: the row of BLL.PEF.Configuracao
    /// with the certificate and login of the administrator's toll voucher service.
    /// </summary>
    public class Configuracao : BaseBLL
    {
        #region Construtores
        private Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The configuration of the administrator of the voucher (table valepedagio).</summary>
        public static Types.ConfiguracaoIntegracaoAdministradora Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            object lAdministradora;
            using (var lConfiguracao = new Configuracao(pConexao))
                lAdministradora = lConfiguracao.Escalar(
                    @"select administradorapef from valepedagio where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade
                       and diferenciadorsequencia = @diferenciadorsequencia and sequencia = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("diferenciadorsequencia", pDiferenciadorSequencia), Parametro("sequencia", pSequencia));
            return PEF.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, lAdministradora is int ? (int)lAdministradora : 0, true);
        }

        /// <summary>The company's configuration of the toll voucher administrator pAdministradora (the branch and unit select nothing more).</summary>
        public static Types.ConfiguracaoIntegracaoAdministradora Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pAdministradora)
        {
            return PEF.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pAdministradora, true);
        }
        #endregion
    }
}
