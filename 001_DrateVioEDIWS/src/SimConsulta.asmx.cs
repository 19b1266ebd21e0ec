/*
 * Exposes SOAP lookups through the Consulta service: NF-e documents by access key,
 * ConsultaSimSeguroDesemprego by PIS or CPF, and ANTT records by CNPJ/CPF. Each operation gets a
 * connection from GetConnection, builds a new Consulta on it and returns its RetornoWSSimConsulta
 * unchanged. Several operations share one Consulta method and differ only in the fixed arguments
 * they pass.
 */
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Services.SimConsulta;
using DrateVio.Virtual.Types.SimConsulta;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;

namespace DrateVio.EDIWS
{
    [WebService(Namespace = "DrateVio", Name = "SimConsulta", Description = "Web Service de integração com SimConsulta")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class SimConsulta : System.Web.Services.WebService
    {
        /// <summary>
        /// Registers the connection as the Generico default, so every request resets that default
        /// to the "simconsulta" configuration.
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection conn = PelvivioConnection.LoadFromConfigOrDefault("simconsulta", "SimConsulta\\Log");
            DrateVio.Virtual.BLL.Generico.SetDefaultConnection(conn);
            return conn;
        }

        /// <summary> 
        /// Permite efetuar o download do XML de um documento, passando o Grupo / Empresa / Filial 
        /// e a chave de acesso.
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pChaveAcesso">Chave de acesso do documento</param>
        /// <param name="pForcarDownload">Forçar a consulta na SimConsulta.</param>
        /// <returns>Retorna um objeto contendo as informações do Status e Xml de retorno.</returns>
        [WebMethod]
        public RetornoWSSimConsulta ConsultaSimNFeCompleta(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso, bool pForcarDownload)
        {
            Consulta vWSSimConsulta = new Consulta(GetConnection());
            // The final argument is fixed to false here; ConsultaSimNFeResumida reaches the same
            // method with it set to true.
            return vWSSimConsulta.ConsultaSimNFeCompleta(pGrupo, pEmpresa, pFilial, pChaveAcesso, pForcarDownload, false);
        }


        [WebMethod]
        public RetornoWSSimConsulta ConsultaSimNFeResumida(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso)
        {
            Consulta vWSSimConsulta = new Consulta(GetConnection());
            // Forces the download flag to true and sets the final flag, so this caller cannot
            // choose pForcarDownload.
            return vWSSimConsulta.ConsultaSimNFeCompleta(pGrupo, pEmpresa, pFilial, pChaveAcesso, true, true);
        }

        [WebMethod]
        public RetornoWSSimConsulta ConsultaSimSeguroDesemprego(int pGrupo, int pEmpresa, int pFilial, string pPIS)
        {
            Consulta vWSSimConsulta = new Consulta(GetConnection());
            // Exactly one identifier is supplied: this operation passes the PIS with a null CPF,
            // and the CPF variant below does the reverse.
            return vWSSimConsulta.ConsultaSimSeguroDesemprego(pGrupo, pEmpresa, pFilial, pPIS, null);
        }

        [WebMethod]
        public RetornoWSSimConsulta ConsultaSimSeguroDesempregoCPF(int pGrupo, int pEmpresa, int pFilial, string pCPF)
        {
            Consulta vWSSimConsulta = new Consulta(GetConnection());
            return vWSSimConsulta.ConsultaSimSeguroDesemprego(pGrupo, pEmpresa, pFilial, null, pCPF);
        }

        [WebMethod]
        public RetornoWSSimConsulta ConsultaANTT(int pGrupo, int pEmpresa, string pCnpjCpf)
        {
            Consulta vWSSimConsulta = new Consulta(GetConnection());
            return vWSSimConsulta.ConsultaANTT(pGrupo, pEmpresa, pCnpjCpf);
        }



    }
}
