using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The web-service addresses and layout versions of a state's electronic document services
    /// (table estado_parametrodocumentoeletronico), by document type and service.
    /// </summary>
    public class Estado_ParametroDocumentoEletronico : BaseBLL
    {
        #region Construtores
        public Estado_ParametroDocumentoEletronico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The service's addresses for the latest layout version; HasRow false when the state has none.</summary>
        public static Types.Estado_ParametroDocumentoEletronico Select(PelvivioConnection pConexao, string pPais, string pUf, int pTipoDocumento, int pServicoDocumentoEletronico)
        {
            using (var lParametro = new Estado_ParametroDocumentoEletronico(pConexao))
                return lParametro.ConsultarUm<Types.Estado_ParametroDocumentoEletronico>("select * from estado_parametrodocumentoeletronico where pais = @pais and uf = @uf " +
                    "and tipodocumento = @tipodocumento and servicodocumentoeletronico = @servico order by versaolayout desc limit 1",
                    Parametro("pais", pPais), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("servico", pServicoDocumentoEletronico));
        }

        /// <summary>
        /// The layout version the state's services of the document type are on (the latest of
        /// them, "4.00", "3.10"…), which picks the web-service clients; null when it has none.
        /// </summary>
        public static string VersaoLayout(PelvivioConnection pConexao, string pUf, Types.Enums.TipoDocumento pTipoDocumento)
        {
            using (var lParametro = new Estado_ParametroDocumentoEletronico(pConexao))
                return lParametro.Escalar("select max(versaolayout) from estado_parametrodocumentoeletronico where pais = 'BRA' and uf = @uf and tipodocumento = @tipodocumento",
                    Parametro("uf", pUf), Parametro("tipodocumento", (int)pTipoDocumento)) as string;
        }
        #endregion
    }
}
