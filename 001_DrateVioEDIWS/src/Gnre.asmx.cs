/*
 * Exposes one SOAP operation that submits a lot of documents to produce a GNRE guide. It checks
 * the access key for the group and company, then runs the lot through
 * DrateVio.Virtual.Services.Gnre.Gnre. Any exception is returned as a RetornoWSDrateVio.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Services.Gnre;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for Gnre
    /// </summary>
    [WebService(Namespace = "DrateVio", Name = "Gnre", Description = "Web Service de GNRE")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Gnre : System.Web.Services.WebService
    {
        /// <summary>
        /// Carregar as configurações do banco
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            // Uses the "gnre" configuration with GNRE\Log and sets it as the shared default. It is
            // called once for the key check and once more for the service.
            PelvivioConnection strConn = PelvivioConnection.LoadFromConfigOrDefault("gnre", @"GNRE\Log");
            Generico.SetDefaultConnection(strConn);
            return strConn;
        }

        [WebMethod(Description = "Envia documentos para gerar a guia de GNRE.")]
        public DrateVio.Virtual.Types.Ixlanor.RetornoWSDrateVio ProcessarLoteGNRE(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            try
            {
                Valida.VerificaChaveAcesso(GetConnection(), pGrupo, pEmpresa, pChaveAcessoWS);
                // The document type is not a parameter here but is fixed to Documento.GNRE. Group
                // and company go both to the constructor and to ProcessarLote.
                return new DrateVio.Virtual.Services.Gnre.Gnre(GetConnection(), pGrupo, pEmpresa).ProcessarLote(pGrupo, pEmpresa, pUF, (int)Documento.GNRE, pNumeroLote);
            }
            catch (Exception e)
            {
                // Covers both a failed key check and a failure inside the service.
                return new RetornoWSDrateVio(e);
            }
        }
    }
}
