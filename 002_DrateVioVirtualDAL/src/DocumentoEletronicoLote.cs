/*
 * Looks up one batch by its five key columns. Select writes each equality with Where.Format and
 * passes the text to BaseDALFactory.Select, which maps the first row.
 */
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The batches of electronic documents sent to the tax authority
    /// (public.documentoeletronicolote), keyed by grupo, empresa, uf, tipodocumento and numerolote.
    /// </summary>
    public class DocumentoEletronicoLote : BaseDALFactory
    {
        #region Construtores
        public DocumentoEletronicoLote(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            // Tabela must be set, or Select throws when it builds the table name.
            this.Tabela = "documentoeletronicolote";
        }
        #endregion

        #region Select
        /// <summary>The batch; HasRow false when there is none.</summary>
        public Types.DocumentoEletronicoLote Select(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            // Each clause ends with a line break and each AND clause starts with a space, so the
            // lines join as valid SQL; Consulta.Select trims the trailing break.
            StringBuilder vClausula = new StringBuilder();
            vClausula.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            vClausula.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            // A null pUf becomes uf IS NULL, not a comparison with NULL.
            vClausula.AppendLine(ComandoSql.Where.Format("uf", "varchar", ComandoSql.OperadorRelacional.Igual, pUf, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("numerolote", "int8", ComandoSql.OperadorRelacional.Igual, pNumeroLote, ComandoSql.OperadorLogico.AND));
            return base.Select<Types.DocumentoEletronicoLote>(vClausula.ToString());
        }
        #endregion
    }
}
