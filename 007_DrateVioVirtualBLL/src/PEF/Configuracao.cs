/*
 * Loads a company's configuration of a freight payment administrator. The administrator is either
 * read from a contract's administradora column or given directly. The configuration is then filled
 * with the layout version, certificate serial, login and web service URL. All three Carregar
 * overloads go through CarregarAdministradora, and only the internal overload can ask for the toll
 * voucher credentials instead of the freight payment ones. The same administradorapef_configuracao
 * row is read twice, once as the configuration type and once as the login type, and values from
 * the second are copied into the first.
 */
using DrateVio.Virtual.OpenAccess;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>
    /// A company's configuration of a freight payment administrator (table
    /// administradorapef_configuracao): certificate, login, layout version and environment, with
    /// the address of the administrator's service in that environment. Its further columns are
    /// the configuration's custom fields.
    /// </summary>
    public class Configuracao : BaseBLL
    {
        #region Construtores
        private Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The configuration of the administrator of the contract pSequenciaPEF.</summary>
        public static Types.ConfiguracaoIntegracaoAdministradora Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            using (var lConfiguracao = new Configuracao(pConexao))
            {
                object lAdministradora = lConfiguracao.Escalar(
                    "select administradora from pagamentoeletronicofrete where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
                // If the contract row is missing, or its administradora value is null or not an
                // int, administrator 0 is looked up instead.
                return lConfiguracao.CarregarAdministradora(pGrupo, pEmpresa, lAdministradora is int ? (int)lAdministradora : 0, false);
            }
        }

        /// <summary>The company's configuration of the administrator pAdministradora.</summary>
        public static Types.ConfiguracaoIntegracaoAdministradora Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pAdministradora)
        {
            using (var lConfiguracao = new Configuracao(pConexao))
                return lConfiguracao.CarregarAdministradora(pGrupo, pEmpresa, pAdministradora, false);
        }
        #endregion

        #region Métodos Internos
        /// <summary>
        /// The row of the administrator for the company; pValePedagio takes the certificate and
        /// login of its toll voucher service instead of those of its freight payment service.
        /// </summary>
        internal static Types.ConfiguracaoIntegracaoAdministradora Carregar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pAdministradora, bool pValePedagio)
        {
            using (var lConfiguracao = new Configuracao(pConexao))
                return lConfiguracao.CarregarAdministradora(pGrupo, pEmpresa, pAdministradora, pValePedagio);
        }
        #endregion

        #region Métodos Privados
        private Types.ConfiguracaoIntegracaoAdministradora CarregarAdministradora(int pGrupo, int pEmpresa, int pAdministradora, bool pValePedagio)
        {
            var lChave = new[] { Parametro("idadministradorapef", pAdministradora), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa) };
            // This query uses lChave. The query below builds its own parameters with the same
            // names and values.
            var lConfiguracao = this.ConsultarUm<Types.ConfiguracaoIntegracaoAdministradora>(
                "select * from administradorapef_configuracao where idadministradorapef = @idadministradorapef and grupo = @grupo and empresa = @empresa", lChave);
            Types.AdministradoraPEF_Configuracao lLogin = this.ConsultarUm<Types.AdministradoraPEF_Configuracao>(
                "select * from administradorapef_configuracao where idadministradorapef = @idadministradorapef and grupo = @grupo and empresa = @empresa",
                Parametro("idadministradorapef", pAdministradora), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa));

            // The version and, on the next line, the certificate serial come from the login-typed
            // read of the same row.
            lConfiguracao.Versao = lLogin.Versao;
            lConfiguracao.SerialCertificadoDigital = pValePedagio ? lLogin.NumeroSerialCertificadoDigitalValePedagio : lLogin.NumeroSerialCertificadoDigital;
            // The login ID comes from the custom field idwebservice of the configuration row. The
            // user and password are the toll voucher ones when pValePedagio is true, otherwise the
            // freight payment ones.
            lConfiguracao.Login = new Types.ConfiguracaoIntegracaoAdministradora_Login
            {
                ID = lConfiguracao.GetCustomFieldValue<string>("idwebservice"),
                Usuario = pValePedagio ? lLogin.UsuarioWebServiceValePedagio : lLogin.UsuarioWebService,
                Senha = pValePedagio ? lLogin.SenhaWebServiceValePedagio : lLogin.SenhaWebService
            };
            // An AmbienteEmissao of 0 counts as unset and becomes Producao. The URL lookup below
            // then returns the production address, for example urlwebserviceproducao.
            if (lConfiguracao.AmbienteEmissao == 0)
                lConfiguracao.AmbienteEmissao = Types.Enums.Ambiente.Producao;
            // The operation is IntegracaoValePedagio for the toll voucher service and PEF
            // otherwise. UrlWebService stays null when no URL row exists for that administrator
            // and operation.
            lConfiguracao.UrlWebService = new AdministradoraPEF_URLWebService(this.Conexao).PegaUrlWebService(
                (PEFEnums.Adiministradora)pAdministradora, lConfiguracao.AmbienteEmissao, pValePedagio ? PEFEnums.Operacao.IntegracaoValePedagio : PEFEnums.Operacao.PEF);
            return lConfiguracao;
        }
        #endregion
    }
}
