/*
 * Offers three SOAP operations for EFD-Reinf: processing a lot, processing one declaration, and
 * querying the return of the R-2099 event named in its description. Each operation validates the
 * access key for the group and company on a fresh connection. It then hands the call to
 * DrateVio.Virtual.Services.EFDReinf.EFDReinf on another fresh connection. Results and failures
 * share the RetornoWSDrateVio type, and an exception from either step is stored as a
 * RetornoWSDrateVio built from it.
 */
using DrateVio.EDIWS;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Services.EFDReinf;
using System;
using System.Web.Services;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for EFDReinf
    /// </summary>
    [WebService(Namespace = "DrateVio", Name = "EFDReinf", Description = "Web Service de EFD-Reinf")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class EFDReinf : System.Web.Services.WebService
    {
        /// <summary>
        /// Metodo para carregar as configurações do database
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            // Reads the "efdreinf" configuration with REINF\Log for logs. Each web method calls
            // this twice, once for the key check and once for the service.
            PelvivioConnection strConn = PelvivioConnection.LoadFromConfigOrDefault("efdreinf", @"REINF\Log");
            // Makes this connection the shared default, replacing whatever an earlier call had
            // set.
            Generico.SetDefaultConnection(strConn);
            return strConn;
        }

        [WebMethod(Description = "Envia o lote passado como parâmetro para o portal Reinf da receita federal")]
        public DrateVio.Virtual.Types.Ixlanor.RetornoWSDrateVio ProcessaLoteReinf(string chaveAcessoWS, int grupo, int empresa, string uf, int tipoDocumento, long numeroLote, long codigoUsuario)
        {
            // ret is replaced on both paths below: by the service result when nothing throws, or
            // by the exception wrapper in the catch.
            RetornoWSDrateVio ret = new RetornoWSDrateVio() { sucesso = true };
            try
            {
                Valida.VerificaChaveAcesso(GetConnection(), grupo, empresa, chaveAcessoWS);
                // The lot is identified by group, company, state, document type and number, and
                // codigoUsuario is passed along to the service.
                ret = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(GetConnection()).ProcessaLoteReinf(grupo, empresa, uf, tipoDocumento, numeroLote, codigoUsuario);
            }
            catch (Exception e)
            {
                ret = new RetornoWSDrateVio(e);
            }
            return ret;
        }

        [WebMethod(Description = "Envia a declaração passada como parâmetro para o portal Reinf da receita federal")]
        public DrateVio.Virtual.Types.Ixlanor.RetornoWSDrateVio ProcessaDeclaracaoReinf(string chaveAcessoWS, int grupo, int empresa, long idDeclaracao, long codigoUsuario)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio() { sucesso = true };
            try
            {
                Valida.VerificaChaveAcesso(GetConnection(), grupo, empresa, chaveAcessoWS);
                // grupo and empresa serve only the key check; the service locates the declaration
                // by idDeclaracao alone.
                ret = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(GetConnection()).ProcessaDeclaracaoReinf(idDeclaracao, codigoUsuario);
            }
            catch (Exception e)
            {
                ret = new RetornoWSDrateVio(e);
            }
            return ret;
        }

        [WebMethod(Description = "Consulta retorno do evento R-2099")]
        public DrateVio.Virtual.Types.Ixlanor.RetornoWSDrateVio ConsultaRetornoFechamento(string chaveAcessoWS, int grupo, int empresa, long idDeclaracao, long codigoUsuario)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio() { sucesso = true };
            try
            {
                Valida.VerificaChaveAcesso(GetConnection(), grupo, empresa, chaveAcessoWS);
                // Same pattern as ProcessaDeclaracaoReinf, asking the service for the R-2099
                // return of the given declaration.
                ret = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(GetConnection()).ConsultaRetornoFechamento(idDeclaracao, codigoUsuario);
            }
            catch (Exception e)
            {
                ret = new RetornoWSDrateVio(e);
            }
            return ret;
        }
    }
}
