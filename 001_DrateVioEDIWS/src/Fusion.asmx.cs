/*
 * Publishes six SOAP operations that forward to DrateVio.Virtual.Services.Fusion.Fusion: sending a
 * delivery, fetching and confirming loads, and sending a customer, driver or vehicle. Each
 * operation builds the service on a connection prepared by GetConnection. GetConnection adjusts
 * the connection string to the database client encoding before registering it as the shared
 * default. No access key is checked and no exception is caught here, so the service's return
 * objects or exceptions reach the caller unchanged.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Fusion;
using DrateVio.Virtual.Types.Fusion;
using DrateVio.Virtual.Types.Manutencao;
using System;
using System.Linq;
using System.Web.Services;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for Fusion
    /// </summary>
    [WebService(Namespace = "DrateVio")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Fusion : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns the "fusion" connection, with unicode=true appended when the database client
        /// reports a unicode or utf8 encoding.
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection strConn = PelvivioConnection.LoadFromConfigOrDefault("fusion", @"Fusion\Log");
            string clienteEncoding = Generico
                .GetDBClientEncoding(strConn)
                .ToLower();

            // Both sides are lowered before comparing. For example, a reported "UTF8" becomes
            // "utf8" and matches, and ";unicode=true" is added only if the string does not already
            // contain it in any letter case, so repeated calls never append it twice.
            if (clienteEncoding.In(new[] { "unicode", "utf8" }) && !strConn.ConnectionString.ToLower().Contains("unicode=true"))
                strConn.ConnectionString += ";unicode=true";

            // Services.Fusion records what it exchanged through BLL classes built without a connection.
            Generico.SetDefaultConnection(strConn);
            return strConn;
        }

        [WebMethod]
        public RetornoWSEnviarEntrega EnviarEntrega(long pID)
        {
            var svcFusion = new DrateVio.Virtual.Services.Fusion.Fusion(this.GetConnection());
            // pID alone selects the delivery; group and company are not asked for here.
            return svcFusion.EnviarEntrega(pID);
        }

        [WebMethod]
        public RetornoWSBuscarCargas BuscarCargas(int pGrupo, int pEmpresa)
        {
            var svcFusion = new DrateVio.Virtual.Services.Fusion.Fusion(this.GetConnection());
            return svcFusion.BuscarCargas(pGrupo, pEmpresa);
        }

        [WebMethod]
        public RetornoWSConfirmarUtilizacaoCarga ConfirmarUtilizacaoCarga(long pIDCarga)
        {
            var svcFusion = new DrateVio.Virtual.Services.Fusion.Fusion(this.GetConnection());
            return svcFusion.ConfirmarUtilizacaoCarga(pIDCarga);
        }

        [WebMethod]
        public RetornoWSEnviarCliente EnviarCliente(int pGrupo, int pEmpresa, string pCnpjCpfCodigo)
        {
            var svcFusion = new DrateVio.Virtual.Services.Fusion.Fusion(this.GetConnection());
            // The leading null and trailing 0 are fixed arguments of the service call. This
            // endpoint supplies only the group, the company and the CNPJ/CPF or code.
            return svcFusion.EnviarCliente(null, pGrupo, pEmpresa, pCnpjCpfCodigo, 0);
        }

        [WebMethod]
        public RetornoWSEnviarMotorista EnviarMotorista(int pGrupo, int pEmpresa, string pCnpjCpfCodigo)
        {
            var svcFusion = new DrateVio.Virtual.Services.Fusion.Fusion(this.GetConnection());
            return svcFusion.EnviarMotorista(null, pGrupo, pEmpresa, pCnpjCpfCodigo, 0);
        }

        [WebMethod]
        public RetornoWSEnviarVeiculo EnviarVeiculo(int pGrupo, int pEmpresa, string pPlaca)
        {
            var svcFusion = new DrateVio.Virtual.Services.Fusion.Fusion(this.GetConnection());
            // Vehicles are looked up by plate instead of by a CNPJ/CPF or code.
            return svcFusion.EnviarVeiculo(null, pGrupo, pEmpresa, pPlaca, 0);
        }
    }
}
