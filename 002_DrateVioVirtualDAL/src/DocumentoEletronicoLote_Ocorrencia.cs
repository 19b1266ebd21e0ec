/*
 * Gives the next occurrence number of a batch. GeraSequencia matches the batch by its five key
 * columns and has the database return the highest sequencia plus one.
 */
using System.Text;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The occurrences the tax authority reported for a batch (public.documentoeletronicolote_ocorrencia).
    /// </summary>
    public class DocumentoEletronicoLote_Ocorrencia : BaseDALFactory
    {
        #region Construtores
        public DocumentoEletronicoLote_Ocorrencia(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            // The base class's Select and Update build on these; GeraSequencia writes the table
            // name unqualified in its own SQL.
            this.Tabela = "documentoeletronicolote_ocorrencia";
        }
        #endregion

        #region GeraSequencia
        /// <summary>The next sequencia of the occurrences of the batch (1 for the first).</summary>
        public int GeraSequencia(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            // The key clauses match those of DocumentoEletronicoLote.Select, so the occurrences
            // counted are those of that one batch.
            StringBuilder vClausula = new StringBuilder();
            vClausula.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            vClausula.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("uf", "varchar", ComandoSql.OperadorRelacional.Igual, pUf, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("numerolote", "int8", ComandoSql.OperadorRelacional.Igual, pNumeroLote, ComandoSql.OperadorLogico.AND));
            // With no occurrence yet, MAX gives NULL, which COALESCE turns into 0, so the first is
            // 1; after sequencias 1 to 3 the next is 4.
            return Cast.ToInt32(base.ExecuteScalar("SELECT COALESCE(MAX(sequencia), 0) + 1 FROM documentoeletronicolote_ocorrencia WHERE " + vClausula.ToString()));
        }
        #endregion
    }
}
