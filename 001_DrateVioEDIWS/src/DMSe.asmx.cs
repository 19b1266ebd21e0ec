/*
 * Exposes four SOAP operations for a lot of the municipal electronic monthly services declaration:
 * sending it, querying its status, querying its critique and requesting its payment guide. Each
 * operation first checks the access key for the group and company. It then builds a
 * DrateVio.Virtual.Services.DMSe.DMSe on a fresh connection and forwards the same five lot
 * arguments to it. An exception from either step is returned as a RetornoWSDMSe built from it
 * instead of leaving the method.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DMSe;
using DrateVio.Virtual.Services.DMSe;
using System;
using System.Web.Services;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for DMSe
    /// </summary>
    [WebService(Namespace = "DrateVio", Name = "DMSe", Description = "Web Service de transmissão da Declaração mensal de serviços eletrônica do Município")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class DMSe : System.Web.Services.WebService
    {
        /// <summary>
        /// Metodo para carregar as configurações do database
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            // Reads the "dmse" configuration with DMSe\Log as the log folder. Every web method
            // calls this twice per request, so the key check and the service each receive their
            // own connection object.
            PelvivioConnection strConn = PelvivioConnection.LoadFromConfigOrDefault("dmse", @"DMSe\Log");
            // Also registers the connection as the shared default through Generico, and each call
            // overwrites the one set before.
            Generico.SetDefaultConnection(strConn);
            return strConn;
        }

        [WebMethod(Description = "Envia declaração lote")]
        public DrateVio.Virtual.Types.DMSe.RetornoWSDMSe EnviarLoteDMSe(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            try
            {
                // Runs before the service is created, so if the key check throws, control jumps to
                // the catch and no lot work starts.
                DrateVio.Virtual.BLL.Valida.VerificaChaveAcesso(GetConnection(), pGrupo, pEmpresa, pChaveAcessoWS);
                return new DrateVio.Virtual.Services.DMSe.DMSe(GetConnection()).EnviarDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            }
            catch (Exception e)
            {
                // Turns the failure into the normal return type, so the SOAP client reads the
                // error from the result rather than receiving a fault.
                return new DrateVio.Virtual.Types.DMSe.RetornoWSDMSe(e);
            }
        }

        [WebMethod(Description = "Consulta status declarações lote")]
        public DrateVio.Virtual.Types.DMSe.RetornoWSDMSe ConsultarLoteDMSe(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            try
            {
                DrateVio.Virtual.BLL.Valida.VerificaChaveAcesso(GetConnection(), pGrupo, pEmpresa, pChaveAcessoWS);
                // Same key check and error wrapping as EnviarLoteDMSe; only the service operation
                // differs.
                return new DrateVio.Virtual.Services.DMSe.DMSe(GetConnection()).ConsultarDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            }
            catch (Exception e)
            {
                return new DrateVio.Virtual.Types.DMSe.RetornoWSDMSe(e);
            }
        }

        [WebMethod(Description = "Consulta critica declarações lote")]
        public DrateVio.Virtual.Types.DMSe.RetornoWSDMSe ConsultarCriticaLoteDMSe(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            try
            {
                DrateVio.Virtual.BLL.Valida.VerificaChaveAcesso(GetConnection(), pGrupo, pEmpresa, pChaveAcessoWS);
                // Asks the service for the critique of the lot that the five arguments identify.
                return new DrateVio.Virtual.Services.DMSe.DMSe(GetConnection()).ConsultarCriticaDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            }
            catch (Exception e)
            {
                return new DrateVio.Virtual.Types.DMSe.RetornoWSDMSe(e);
            }
        }

        [WebMethod(Description = "Solicitação da guia de recolhimento")]
        public DrateVio.Virtual.Types.DMSe.RetornoWSDMSe SolicitarGuiaLoteDMSe(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            try
            {
                DrateVio.Virtual.BLL.Valida.VerificaChaveAcesso(GetConnection(), pGrupo, pEmpresa, pChaveAcessoWS);
                // Asks the service for the payment guide of the same lot.
                return new DrateVio.Virtual.Services.DMSe.DMSe(GetConnection()).SolicitarGuiaDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            }
            catch (Exception e)
            {
                return new DrateVio.Virtual.Types.DMSe.RetornoWSDMSe(e);
            }
        }
    }
}
