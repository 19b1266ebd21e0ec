using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// A company's row of an administrator's configuration (table administradorapef_configuracao):
    /// certificates and logins of its freight payment and toll voucher services, layout version.
    /// </summary>
    public class AdministradoraPEF_Configuracao : BaseBLL
    {
        #region Construtores
        public AdministradoraPEF_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The row of the administrator pAdministradora for the company; an empty one (HasRow false) when there is none.</summary>
        public Types.AdministradoraPEF_Configuracao Select(int pAdministradora, int pGrupo, int pEmpresa)
        {
            return this.ConsultarUm<Types.AdministradoraPEF_Configuracao>(
                "select * from administradorapef_configuracao where idadministradorapef = @idadministradorapef and grupo = @grupo and empresa = @empresa",
                Parametro("idadministradorapef", pAdministradora), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa));
        }
        #endregion

        #region Métodos estáticos
        public static Types.AdministradoraPEF_Configuracao Select(PelvivioConnection pConexao, int pAdministradora, int pGrupo, int pEmpresa)
        {
            using (var lConfiguracao = new AdministradoraPEF_Configuracao(pConexao))
                return lConfiguracao.Select(pAdministradora, pGrupo, pEmpresa);
        }
        #endregion
    }
}
