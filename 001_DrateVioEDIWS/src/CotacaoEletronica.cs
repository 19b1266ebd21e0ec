/*
 * Publishes electronic quotation operations: send, query, close and approve a quotation, register
 * or update a buyer portal user, and mark an order delivered. Each web method loads a connection
 * from the "cotacaoeletronica" config entry, builds a new
 * Virtual.Services.CotacaoEletronica.CotacaoEletronica on it, and returns that service's result
 * unchanged. Unlike the sibling services' loaders, GetConnection here does not set a Generico
 * default connection. No method catches exceptions, so failures surface as SOAP faults rather than
 * inside the returned object.
 */
using System;
using System.Web;
using System.Web.Services;
using System.ComponentModel;
using DrateVio.Virtual.Services.CotacaoEletronica;
using DrateVio.Virtual.Types.CotacaoEletronica;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for CotacaoEletronica
    /// </summary>
    [WebService(Namespace = "DrateVio")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class CotacaoEletronica : System.Web.Services.WebService
    {
        /// <summary>
        /// Nothing here stores the connection, so each web method call loads its own.
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection lConnection = PelvivioConnectionBase.LoadFromConfigOrDefault("cotacaoeletronica", "CotacaoEletronica\\Log");
            return lConnection;
        }


        #region Métodos de manutenção da cotação eletrônica

        [WebMethod]
        public RetornoWSCotacaoEletronico EnviarCotacaoEletronica(Int32 pGrupo, Int32 pEmpresa, Int64 pIDCotacaoEletronica)
        {
            // The service type is fully qualified because this web service class shares the simple
            // name CotacaoEletronica, which would otherwise resolve to this class.
            Virtual.Services.CotacaoEletronica.CotacaoEletronica lCotacaoEletronica = new Virtual.Services.CotacaoEletronica.CotacaoEletronica(GetConnection());

            RetornoWSCotacaoEletronico result = lCotacaoEletronica.EnviarCotacaoEletronica(pGrupo, pEmpresa, pIDCotacaoEletronica);
            return result;
        }

        [WebMethod]
        public RetornoWSCotacaoEletronico ConsultarCotacaoEletronica(Int32 pGrupo, Int32 pEmpresa, Int64 pIDCotacaoEletronica)
        {
            Virtual.Services.CotacaoEletronica.CotacaoEletronica lCotacaoEletronica = new Virtual.Services.CotacaoEletronica.CotacaoEletronica(GetConnection());

            RetornoWSCotacaoEletronico result = lCotacaoEletronica.ConsultarCotacaoEletronica(pGrupo, pEmpresa, pIDCotacaoEletronica);
            return result;
        }

        [WebMethod]
        public RetornoWSCotacaoEletronico FecharCotacaoEletronica(Int32 pGrupo, Int32 pEmpresa, Int64 pIDCotacaoEletronica)
        {
            Virtual.Services.CotacaoEletronica.CotacaoEletronica lCotacaoEletronica = new Virtual.Services.CotacaoEletronica.CotacaoEletronica(GetConnection());

            RetornoWSCotacaoEletronico result = lCotacaoEletronica.FecharCotacaoEletronica(pGrupo, pEmpresa, pIDCotacaoEletronica);
            return result;
        }

        /// <summary>
        /// Approval needs both the quotation ID and a proposal ID, and both are passed through in
        /// that order.
        /// </summary>
        [WebMethod]
        public RetornoWSCotacaoEletronico AprovarCotacaoEletronica(Int32 pGrupo, Int32 pEmpresa, Int64 pIDCotacaoEletronica, Int64 pIDPropostaCotacaoEletronica)
        {
            Virtual.Services.CotacaoEletronica.CotacaoEletronica lCotacaoEletronica = new Virtual.Services.CotacaoEletronica.CotacaoEletronica(GetConnection());

            RetornoWSCotacaoEletronico result = lCotacaoEletronica.AprovarCotacaoEletronica(pGrupo, pEmpresa, pIDCotacaoEletronica, pIDPropostaCotacaoEletronica);
            return result;
        }

        /// <summary>
        /// Returns RetornoWSUsuarioPortal instead of RetornoWSCotacaoEletronico, and its single ID
        /// names the buyer user, not a quotation.
        /// </summary>
        [WebMethod]
        public RetornoWSUsuarioPortal CadastrarAtualizarUsuarioPortal(Int32 pGrupo, Int32 pEmpresa, Int64 pIDUsuarioCompradorPortal)
        {
            Virtual.Services.CotacaoEletronica.CotacaoEletronica lCotacaoEletronica = new Virtual.Services.CotacaoEletronica.CotacaoEletronica(GetConnection());

            RetornoWSUsuarioPortal result = lCotacaoEletronica.CadastrarAtualizarUsuarioPortal(pGrupo, pEmpresa, pIDUsuarioCompradorPortal);
            return result;
        }

        /// <summary>
        /// Keyed by proposal ID alone, with no quotation ID. The web method name is shorter than
        /// the service method it calls, AtualizarStatusPedidoParaEntregue, and clients see only the
        /// shorter name.
        /// </summary>
        [WebMethod]
        public RetornoWSCotacaoEletronico AtualizarPedidoParaEntregue(Int32 pGrupo, Int32 pEmpresa, Int64 pIDPropostaCotacaoEletronica)
        {
            Virtual.Services.CotacaoEletronica.CotacaoEletronica lCotacaoEletronica = new Virtual.Services.CotacaoEletronica.CotacaoEletronica(GetConnection());

            RetornoWSCotacaoEletronico result = lCotacaoEletronica.AtualizarStatusPedidoParaEntregue(pGrupo, pEmpresa, pIDPropostaCotacaoEletronica);
            return result;
        }
        #endregion
    }
}
