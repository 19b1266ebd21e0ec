/*
 * Publishes NFSe operations as SOAP web methods that each open a new connection through
 * GetConnection and pass their arguments unchanged to one service object. Solicitacao handles
 * issue, cancel and reprint, Retorno handles directory and return processing, Consulta handles
 * DANFSe and XML queries, and ImportarNFSeTerceiro handles import by ID. GetConnection also
 * registers that connection as the Virtual.BLL.Generico default, and this happens before the
 * service constructor runs because the connection is the constructor's argument. Methods returning
 * RetornoNFSe turn any exception into an error result, while those returning bytes or strings
 * throw a new exception carrying the same flattened text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Services.NFSe;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// The class holds no fields, so no state is kept between calls apart from whatever Generico
    /// stores when GetConnection runs.
    /// </summary>
    [WebService(Namespace = "DrateVio")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class NFSe : System.Web.Services.WebService
    {
        /// <summary>
        /// Loads the nfse connection from configuration or a default, with NFSe\Log as its log
        /// location, and makes it the Generico default before returning it.
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection lConexao = PelvivioConnectionBase.LoadFromConfigOrDefault("nfse", @"NFSe\Log");
            // Runs on every request, each time with the connection that was just loaded.
            Virtual.BLL.Generico.SetDefaultConnection(lConexao);
            return lConexao;
        }

        /// <summary>
        /// Issues the NFSe identified by group, company, branch, unit, number differentiator,
        /// series and number through Solicitacao.Emissao; most methods here use this same
        /// seven-integer key.
        /// </summary>
        [WebMethod]
        public RetornoNFSe Enviar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, 
                                  int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            try
            {
                return new Solicitacao(this.GetConnection())
                    .Emissao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, 
                             pSerie, pNumero);
            }
            catch (Exception e)
            {
                // e.InnerException is formatted through ToString, so its full text follows a tab;
                // when it is null the text ends in the tab, e.g. "Timeout\t". Diacritics are
                // stripped and the situation is set to Erro, so the SOAP caller gets a normal
                // result instead of a fault.
                return new RetornoNFSe(string.Format("{0}\t{1}", e.Message, e.InnerException)
                                      .RemoveDiacritics(), Virtual.Types.NFSe.Enums.SituacaoProcessamento.Erro);
            }
        }

        /// <summary>
        /// Cancels through Solicitacao.Cancelamento, also passing the reason text and the user
        /// code; pMotivo is not checked here.
        /// </summary>
        [WebMethod]
        public RetornoNFSe Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                    int pDiferenciadorNumero, int pSerie, int pNumero,
                                    string pMotivo, int pCodigoUsuario)
        {
            try
            {
                return new Solicitacao(this.GetConnection())
                    .Cancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, 
                                 pSerie, pNumero, pMotivo, pCodigoUsuario);
            }
            catch (Exception e)
            {
                return new RetornoNFSe(string.Format("{0}\t{1}", e.Message, e.InnerException)
                                      .RemoveDiacritics(), Virtual.Types.NFSe.Enums.SituacaoProcessamento.Erro);
            }
        }

        /// <summary>
        /// Reprints through Solicitacao.Reimpressao with the same key as Enviar.
        /// </summary>
        [WebMethod]
        public RetornoNFSe Reimprimir(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                      int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            try
            {
                return new Solicitacao(this.GetConnection())
                    .Reimpressao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero,
                                 pSerie, pNumero);
            }
            catch (Exception e)
            {
                return new RetornoNFSe(string.Format("{0}\t{1}", e.Message, e.InnerException)
                                      .RemoveDiacritics(), Virtual.Types.NFSe.Enums.SituacaoProcessamento.Erro);
            }
        }

        /// <summary>
        /// Imports through ImportarNFSeTerceiro using only the numeric ID, without the company key.
        /// </summary>
        [WebMethod]
        public RetornoNFSe ImportarXMLNFSeTerceiroMigrate(long pID)
        {
            try
            {
                return new ImportarNFSeTerceiro(this.GetConnection()).ImportarXMLNFSeTerceiroMigrate(pID);
            }
            catch (Exception e)
            {
                return new RetornoNFSe(string.Format("{0}\t{1}", e.Message, e.InnerException)
                                     .RemoveDiacritics(), Virtual.Types.NFSe.Enums.SituacaoProcessamento.Erro);
            }
        }

        /// <summary>
        /// Takes group, company, branch, unit and user code but no document key, and returns the
        /// list from Retorno.BuscarRetornoDiretorio.
        /// </summary>
        [WebMethod]
        public List<RetornoNFSe> BuscarRetornoDiretorio(int pGrupo, int pEmpresa, int pFilial,
                                                        int pUnidade, int pCodigoUsuario)
        {
            try
            {
                return new Retorno(this.GetConnection())
                    .BuscarRetornoDiretorio(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario);
            }
            catch (Exception e)
            {
                // On failure the list holds exactly one RetornoNFSe with situation Erro, so
                // callers must check each item's situation rather than treating a non-empty list
                // as success.
                return new List<RetornoNFSe>(new RetornoNFSe[]{new RetornoNFSe(string.Format("{0}\t{1}", e.Message, e.InnerException)
                                                        .RemoveDiacritics(), Virtual.Types.NFSe.Enums.SituacaoProcessamento.Erro)});
            }
        }

        /// <summary>
        /// Delegates to Retorno.ProcessarRetornoNFSe for one document key.
        /// </summary>
        [WebMethod]
        public RetornoNFSe ProcessarRetornoNFSe(int pGrupo, int pEmpresa, int pFilial,
                                    int pUnidade, int pDiferenciadorNumero, int pSerie, 
                                    int pNumero)
        {
            try
            {
                return new DrateVio.Virtual.Services.NFSe.Retorno(this.GetConnection())
                                                        .ProcessarRetornoNFSe(pGrupo,
                                                              pEmpresa, pFilial, pUnidade,
                                                              pDiferenciadorNumero,
                                                              pSerie, pNumero);
            }
            catch (Exception e)
            {
                return new RetornoNFSe(string.Format("{0}\t{1}", e.Message, e.InnerException)
                                        .RemoveDiacritics(), Virtual.Types.NFSe.Enums.SituacaoProcessamento.Erro);
            }
        }

        /// <summary>
        /// Wraps the export in a RetornoNFSe, whereas GerarDANFSe returns raw bytes.
        /// </summary>
        [WebMethod]
        public RetornoNFSe ExportarDANFSe(int pGrupo, int pEmpresa, int pFilial,
                                          int pUnidade, int pDiferenciadorNumero, int pSerie,
                                          int pNumero)
        {
            try
            {
                return new Consulta(this.GetConnection()).ExportarDANFSe(pGrupo, pEmpresa,
                                                                         pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            }
            catch (Exception e)
            {
                return new RetornoNFSe(string.Format("{0}\t{1}", e.Message, e.InnerException)
                                       .RemoveDiacritics(), Virtual.Types.NFSe.Enums.SituacaoProcessamento.Erro);
            }
        }

        /// <summary>
        /// Returns the bytes from Consulta.GerarDANFSe; since there is no result object to carry an
        /// error, it throws instead.
        /// </summary>
        [WebMethod]
        public byte[] GerarDANFSe(int pGrupo, int pEmpresa, int pFilial,
                                  int pUnidade, int pDiferenciadorNumero,
                                  int pSerie, int pNumero)
        {
            try
            {
                return new Consulta(this.GetConnection()).GerarDANFSe(pGrupo, pEmpresa, pFilial,
                                                                      pUnidade, pDiferenciadorNumero,
                                                                      pSerie, pNumero);
            }
            catch (Exception e)
            {
                // The new exception carries only the flattened text without diacritics, with the
                // original exception not attached as inner, and ASP.NET reports it to the caller
                // as a SOAP fault.
                throw new Exception(string.Format("{0}\t{1}", e.Message, e.InnerException).RemoveDiacritics());
            }
        }

        /// <summary>
        /// Returns the XML string from Consulta.PegarXmlEnvioPrefeitura for one document key;
        /// errors are thrown as in GerarDANFSe.
        /// </summary>
        [WebMethod]
        public string PegarXmlEnvioPrefeitura(int pGrupo, int pEmpresa, int pFilial,
                                              int pUnidade, int pDiferenciadorNumero,
                                              int pSerie, int pNumero)
        {
            try
            {
                return new Consulta(this.GetConnection()).PegarXmlEnvioPrefeitura(pGrupo, pEmpresa, pFilial,
                                                                         pUnidade, pDiferenciadorNumero,
                                                                         pSerie, pNumero);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("{0}\t{1}", e.Message, e.InnerException).RemoveDiacritics());
            }
        }

        /// <summary>
        /// Finds the same XML by group, company, branch and the RPS key string instead of unit,
        /// differentiator, series and number.
        /// </summary>
        [WebMethod]
        public string PegarXmlEnvioPrefeituraPorChaveRPS(int pGrupo, int pEmpresa, int pFilial,
                                                         string pChaveRPS)
        {
            try
            {
                return new Consulta(this.GetConnection()).PegarXmlEnvioPrefeituraPorChaveRPS(pGrupo, pEmpresa, pFilial,
                                                                         pChaveRPS);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("{0}\t{1}", e.Message, e.InnerException).RemoveDiacritics());
            }
        }

        /// <summary>
        /// Exposed as PegarXmlEnvioG2KA but delegates to Consulta.PegarXmlEnvioIntegracao with the
        /// standard seven-integer key.
        /// </summary>
        [WebMethod]
        public string PegarXmlEnvioG2KA(int pGrupo, int pEmpresa, int pFilial,
                                        int pUnidade, int pDiferenciadorNumero,
                                        int pSerie, int pNumero)
        {
            try
            {
                return new Consulta(this.GetConnection()).PegarXmlEnvioIntegracao(pGrupo, pEmpresa, pFilial,
                                                                         pUnidade, pDiferenciadorNumero,
                                                                         pSerie, pNumero);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("{0}\t{1}", e.Message, e.InnerException).RemoveDiacritics());
            }
        }
    }
}
