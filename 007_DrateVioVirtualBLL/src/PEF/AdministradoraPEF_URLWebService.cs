using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.Enums;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The addresses of an administrator's web service (table administradorapef_urlwebservice):
    /// one row an operation of an administrator, with its production and homologation URLs.
    /// </summary>
    public class AdministradoraPEF_URLWebService : BaseBLL
    {
        #region Construtores
        public AdministradoraPEF_URLWebService(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.AdministradoraPEF_URLWebService Select(int pIdAdministradoraPEF, int pOperacao)
        {
            return this.ConsultarUm<Types.AdministradoraPEF_URLWebService>(
                "select * from administradorapef_urlwebservice where idadministradorapef = @idadministradorapef and operacao = @operacao",
                Parametro("idadministradorapef", pIdAdministradoraPEF), Parametro("operacao", pOperacao));
        }

        /// <summary>The URL of the operation for the environment (homologation or production); null when none is set.</summary>
        public string PegaUrlWebService(PEFEnums.Adiministradora pAdministradora, Enums.Ambiente pAmbiente, PEFEnums.Operacao pOperacao)
        {
            return this.Escalar(
                "select case when @ambiente = @homologacao then urlwebservicehomologacao else urlwebserviceproducao end from administradorapef_urlwebservice where idadministradorapef = @idadministradorapef and operacao = @operacao",
                Parametro("ambiente", (int)pAmbiente), Parametro("homologacao", (int)Enums.Ambiente.Homologacao),
                Parametro("idadministradorapef", (int)pAdministradora), Parametro("operacao", (int)pOperacao)) as string;
        }
        #endregion
    }
}
