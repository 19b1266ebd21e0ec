/*
 * Publishes one SOAP method that passes a date range and CNPJ filter to Gcte.EnviarPeriodo and
 * returns its string result, or an exception message in the same slot.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services.PointSystem;

namespace DrateVio.EDIWS
{
    [WebService(Namespace = "http://www.dratevio.com.br/ediw")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class PointSystem : System.Web.Services.WebService
    {
        /// <summary>
        /// Loads the pointsystem connection with PointSystem\Log as its log location, without
        /// registering it as a Generico default.
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            return PelvivioConnectionBase.LoadFromConfigOrDefault("pointsystem", @"PointSystem\Log");
        }

        [WebMethod(MessageName = "EnviarCTe", Description = "Envia XML de emissão de CTe ao sistema Gcte da empresa Point System.")]
        public string EnviarCTe(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                string pDataInicial, string pDataFinal, string pCnpjCliente,
                                string pFiltro, long pSequencia, bool pListarCancelados)
        {
            try
            {
                // Dates must match yyyy-MM-dd exactly, with zero-padded month and day, or
                // ParseExact throws FormatException; pFiltro goes through EnumValueOf and is cast
                // to FiltroCnpj.
                return new Gcte(this.GetConnection()).EnviarPeriodo(pGrupo, pEmpresa, pFilial, pUnidade,
                                                                    DateTime.ParseExact(pDataInicial, "yyyy-MM-dd", null),
                                                                    DateTime.ParseExact(pDataFinal, "yyyy-MM-dd", null),
                                                                    pCnpjCliente, 
                                                                    (FiltroCnpj)pFiltro.EnumValueOf(typeof(FiltroCnpj)),
                                                                    pSequencia, pListarCancelados);
            }
            catch (Exception e)
            {
                // Only the message is returned, without inner exception text, so callers cannot
                // tell an error from a result by type.
                return e.Message;
            }
        }
    }
}
