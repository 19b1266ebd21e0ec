/*
 * Gives the next occurrence number of one document of a batch. GeraSequencia filters the
 * occurrence table by the batch key and the document's sequencia, then asks the database for one
 * past the highest value found.
 */
using System.Text;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The occurrences the tax authority reported for a document of a batch (public.documentoeletronicolote_documento_ocorrencia).
    /// </summary>
    public class DocumentoEletronicoLote_Documento_Ocorrencia : BaseDALFactory
    {
        #region Construtores
        public DocumentoEletronicoLote_Documento_Ocorrencia(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            // GeraSequencia writes the table name itself, unqualified, so this Schema and Tabela
            // do not reach it; PostgreSQL finds the table through the search path.
            this.Tabela = "documentoeletronicolote_documento_ocorrencia";
        }
        #endregion

        #region GeraSequencia
        /// <summary>The next sequencia of the occurrences of the document of a batch (1 for the first).</summary>
        public int GeraSequencia(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, int pSequenciaDocumento)
        {
            StringBuilder vClausula = new StringBuilder();
            vClausula.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            vClausula.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("uf", "varchar", ComandoSql.OperadorRelacional.Igual, pUf, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("numerolote", "int8", ComandoSql.OperadorRelacional.Igual, pNumeroLote, ComandoSql.OperadorLogico.AND));
            // sequenciadocumento limits the count to one document, so each document of the batch
            // numbers its occurrences from 1.
            vClausula.AppendLine(ComandoSql.Where.Format("sequenciadocumento", "int4", ComandoSql.OperadorRelacional.Igual, pSequenciaDocumento, ComandoSql.OperadorLogico.AND));
            // COALESCE turns the empty set's NULL into 0, giving 1; with 1, 2 and 5 present it
            // gives 6, since gaps are not reused.
            return Cast.ToInt32(base.ExecuteScalar("SELECT COALESCE(MAX(sequencia), 0) + 1 FROM documentoeletronicolote_documento_ocorrencia WHERE " + vClausula.ToString()));
        }
        #endregion
    }
}
