/*
 * Exposes one SOAP operation that converts its text parameters into typed values and hands a date
 * range of conhecimentos to the BelreRen Conhecimento service, returning that service's string
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Services.BelreRen;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;

namespace DrateVio.EDIWS
{
    [WebService(Namespace = "DrateVio")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class BelreRen : System.Web.Services.WebService
    {
        /// <summary>
        /// Unlike PEF and SimConsulta, it loads the "belreren" connection without registering it as
        /// the Generico default.
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            return PelvivioConnection.LoadFromConfigOrDefault("belreren", "BelreRen\\Log");
        }

        [
            WebMethod(MessageName="EnviarCTRC", Description="Gera arquivos de conhecimentos e envia à BelreRen"),
        ]
        public String EnviarCTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pDataInicial, string pDataFinal, string pCnpjCliente, string pFiltro, long pSequencia, bool pListarCancelados = false)
        {
            DrateVio.Virtual.Services.BelreRen.Conhecimento c = new DrateVio.Virtual.Services.BelreRen.Conhecimento(this.GetConnection(), pGrupo, pEmpresa);
            // Both dates must match yyyy-MM-dd exactly, or ParseExact throws a FormatException
            // before the service runs. pFiltro has to resolve to a FiltroCnpj value.
            return c.EnviarPeriodo(pGrupo, pEmpresa, pFilial, pUnidade, 
                DateTime.ParseExact(pDataInicial, "yyyy-MM-dd", null), 
                DateTime.ParseExact(pDataFinal, "yyyy-MM-dd", null), 
                pCnpjCliente, 
                (FiltroCnpj)EnumHelper.EnumValueOf(pFiltro, typeof(FiltroCnpj)),
                pSequencia,
                pListarCancelados);


        }
    }
}
