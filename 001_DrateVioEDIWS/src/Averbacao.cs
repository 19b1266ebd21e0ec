/*
 * Exposes one SOAP operation that checks an access key for a group and company and, if the check
 * passes, hands the sequence number to Documento.AverbarCTE and returns its result. GetConnection
 * loads the "averbacao" config connection and sets it as Generico's default. Exceptions come back
 * as a result object built from the exception, not as SOAP faults.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Services.Averbacao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for Averbacao
    /// </summary>
    [WebService(Namespace = "DrateVio", Name = "Averbacao", Description = "Web Service de averbação de seguros")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class Averbacao : System.Web.Services.WebService
    {
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection lConnection = PelvivioConnectionBase.LoadFromConfigOrDefault("averbacao", "Averbacao\\Log");
            Virtual.BLL.Generico.SetDefaultConnection(lConnection);

            return lConnection;
        }

        [WebMethod(Description = "Envia documentos para serem averbados pela seguradora.")]
        public Virtual.Types.Averbacao.RetornoWSDrateVio Averbar(string pChaveAcesso, int pGrupo, int pEmpresa, Int64 pSequenciaAverbacao)
        {
            try
            {
                // GetConnection runs here and again on the next line, so an accepted request loads
                // the connection and sets the default twice.
                if (Valida.VerificaChaveAcesso(GetConnection(), pGrupo, pEmpresa, pChaveAcesso))
                {
                    Documento lDocumento = new Documento(GetConnection(), pGrupo, pEmpresa);
                    return lDocumento.AverbarCTE(pChaveAcesso, pGrupo, pEmpresa, pSequenciaAverbacao);
                }

                // A failed key check returns null with no message, so callers must read a null
                // response as refusal.
                return null;
            }
            catch (Exception lException)
            {
                return new Virtual.Types.Averbacao.RetornoWSDrateVio(lException);
            }
        }
    }
}
