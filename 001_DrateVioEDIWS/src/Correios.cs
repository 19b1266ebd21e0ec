/*
 * Offers three address lookups: by free text or postal code, by separate address parts, and by
 * postal code alone. Each creates a fresh Endereco and returns its result unchanged. No connection
 * is loaded and nothing is caught, so any exception from Endereco reaches the caller as a SOAP
 * fault.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Services.Correios;
using DrateVio.Virtual.Types.Correios;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for Correios
    /// </summary>
    [WebService(Namespace = "DrateVio")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class Correios : System.Web.Services.WebService
    {

        [WebMethod]
        public List<RetornoEndereco> ProcurarEnderecoOuCEP(String pEnderecoOuCEP)
        {
            Endereco lEndereco = new Endereco();

            List<RetornoEndereco> result = lEndereco.Procurar(pEnderecoOuCEP);
            return result;
        }

        [WebMethod]
        public List<RetornoEndereco> ProcurarPorEndereco(String pUF, String pCidade, String pBairro, String pEndereco, Int32 pNumeroEndereco)
        {
            Endereco lEndereco = new Endereco();

            List<RetornoEndereco> result = lEndereco.Procurar(pUF, pCidade, pBairro, pEndereco, pNumeroEndereco);
            return result;
        }

        /// <summary>
        /// Unlike the two list lookups, this calls BuscarPorCEP and returns one RetornoEndereco
        /// instead of a list.
        /// </summary>
        [WebMethod]
        public RetornoEndereco ProcurarPorCEP(String pCEP)
        {
            Endereco lEndereco = new Endereco();

            RetornoEndereco result = lEndereco.BuscarPorCEP(pCEP);
            return result;
        }
    }
}
