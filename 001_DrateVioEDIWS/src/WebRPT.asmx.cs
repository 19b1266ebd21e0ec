using System.Web.Services;
using DrateVio.Virtual.Services.WebRPT;
using DrateVio.Virtual.Util.Structs.WebRPT;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Web service para geração de arquivo(s) através de RPT
    /// </summary>
    [WebService(Namespace = "http://www.dratevio.example/ediws", Description = "Web service para geração de arquivo(s) atraves de RPT")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WebRPT : System.Web.Services.WebService
    {
        /// <summary>
        /// Gerar arquivo(s) PDF através das informações enviadas.
        /// </summary>
        /// <param name="pSolicImp">Objeto com parâmetros de solicitação de impressão.</param>
        /// <returns>Retorna os arquivos gerados em base64.</returns>
        [WebMethod(Description = "Gerar arquivo(s) PDF através das informações enviadas.")]
        public RetSolicImp GerarPDF(SolicImp pSolicImp)
        {
            // No connection is opened here; ImpRPT works only from the request object.
            ImpRPT lImpRPT = new ImpRPT();
            // The returned object carries the generated files as base64, per the method's
            // documented return.
            return lImpRPT.SolicitarRPT(pSolicImp);
        }
    }
}
