/*
 * Reads, deletes and inserts QR code rows of batch documents on the default connection. Select and
 * Delete filter by the same six-column key: the Chave text plus the parameters built by
 * Parametros. The names in the two must therefore stay the same.
 */
namespace DrateVio.Virtual.BLL
{
    /// <summary>The QR code image of each authorised document of a batch (documentoeletronicolote_documentoqrcode).</summary>
    public class DocumentoEletronicoLote_DocumentoqrCode : BaseBLL
    {
        #region Construtores
        /// <summary>Works on the default connection (Generico.SetDefaultConnection).</summary>
        public DocumentoEletronicoLote_DocumentoqrCode() : base()
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>O QR code do documento pSequencia do lote; HasRow falso quando não há.</summary>
        public Types.DocumentoEletronicoLote_DocumentoqrCode Select(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, int pSequencia)
        {
            // The key text is appended to a fixed query, but the values travel only as parameters.
            return this.ConsultarUm<Types.DocumentoEletronicoLote_DocumentoqrCode>("select * from documentoeletronicolote_documentoqrcode where " + Chave, Parametros(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, pSequencia));
        }

        public void Delete(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, int pSequencia)
        {
            // Removes all rows that match the key; if none match, it does nothing.
            this.Executar("delete from documentoeletronicolote_documentoqrcode where " + Chave, Parametros(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, pSequencia));
        }

        public void Insert(Types.DocumentoEletronicoLote_DocumentoqrCode pQrCode)
        {
            this.Inserir("documentoeletronicolote_documentoqrcode", pQrCode);
        }
        #endregion

        #region Métodos Privados
        private const string Chave = "grupo = @grupo and empresa = @empresa and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote and sequencia = @sequencia";

        /// <summary>
        /// Static so it can be built with the static Parametro. Npgsql binds these by name, so the
        /// order of the array does not matter.
        /// </summary>
        private static Npgsql.NpgsqlParameter[] Parametros(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, int pSequencia)
        {
            return new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento),
                Parametro("numerolote", pNumeroLote), Parametro("sequencia", pSequencia) };
        }
        #endregion
    }
}
