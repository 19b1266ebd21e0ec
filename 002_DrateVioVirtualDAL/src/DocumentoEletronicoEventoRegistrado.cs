/*
 * Reads and writes event records registered against electronic documents. Lookups use one of four
 * keys: sequencia, the idevento text, the batch, or the full key of the originating document plus
 * the event type. Inserts, status updates and processing go through database functions whose typed
 * positional arguments are assembled by ArgumentBuilder. The hash columns are written with a
 * direct UPDATE, and a separate query returns the text the hash is built from. The sequencia
 * returned by InsertByFunction is the key that Select, UpdateByFunction, UpdateHash and
 * BuscaDadosHash take.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.Properties;
using DrateVio.Virtual.Dictionary;
using DrateVio.Virtual.DTO;
using DrateVio.Virtual.OpenAccess;
using Types = DrateVio.Virtual.Types;

namespace DrateVio.Virtual.DAL
{
    public class DocumentoEletronicoEventoRegistrado : BaseDALFactory
    {
        public DocumentoEletronicoEventoRegistrado(PelvivioConnection pConexao) : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "DocumentoEletronicoEventoRegistrado";
        }

        /// <summary>
        /// Filters on sequencia typed as int8; a null or empty column list selects the base
        /// overload without columns.
        /// </summary>
        public Types.DocumentoEletronicoEventoRegistrado Select(Int64 pSequencia, params string[] pCamposCarregar)
        {
            StringBuilder vClausula = new StringBuilder();

            vClausula.AppendLine(ComandoSql.Where.Format("sequencia", "int8", OperadorRelacional.Igual, pSequencia));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.DocumentoEletronicoEventoRegistrado>(vClausula.ToString(), pCamposCarregar);

            return base.Select<Types.DocumentoEletronicoEventoRegistrado>(vClausula.ToString());
        }

        public Types.DocumentoEletronicoEventoRegistrado Select(Int64 pSequencia)
        {
            return this.Select(pSequencia, null);
        }

        public long GeraSequencia()
        {
            var vConsulta = string.Format("SELECT fnc_sequence('DocumentoEletronicoEventoRegistrado',NULL,NULL,NULL,NULL,NULL,NULL)");

            // Unboxes the scalar directly, so the sequence function must return a 64-bit integer
            // or the cast throws.
            return (Int64)base.ExecuteScalar(vConsulta);
        }

        /// <summary>
        /// Matches on idevento, with single quotes doubled so the value stays inside the literal. A
        /// null id yields idevento=''. The column list is passed on as given, even when it is
        /// empty.
        /// </summary>
        public Types.DocumentoEletronicoEventoRegistrado SelectByID(string pIDEventoRegistrado, params string[] pColunasCarregar)
        {
            var vClausula = string.Format("idevento='{0}'", pIDEventoRegistrado?.Replace("'", "''"));

            return base.Select<Types.DocumentoEletronicoEventoRegistrado>(vClausula, pColunasCarregar);
        }

        /// <summary>
        /// Identifies an event by the document's grupo and empresa, the issuing state and the batch
        /// number, all joined with AND. The state is compared as varchar.
        /// </summary>
        public Types.DocumentoEletronicoEventoRegistrado SelectByLote(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, params string[] pColunasCarregar)
        {
            StringBuilder vClausula = new StringBuilder();

            vClausula.AppendLine(ComandoSql.Where.Format("grupodocumento", "int4", OperadorRelacional.Igual, pGrupo));
            vClausula.AppendLine(ComandoSql.Where.Format("empresadocumento", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("ufemissordocumento", "varchar", OperadorRelacional.Igual, pUF, OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("numerolote", "int8", OperadorRelacional.Igual, pNumeroLote, OperadorLogico.AND));

            return base.Select<Types.DocumentoEletronicoEventoRegistrado>(vClausula.ToString(), pColunasCarregar);
        }

        /// <summary>
        /// Matches an event to its originating document's full key and event type. The issuer
        /// filter is added only when a value is supplied, and sequenciaevento only when it has a
        /// value, so leaving either out widens the match rather than matching NULL. seriedocumento
        /// is added even when pSerieDocumento is null.
        /// </summary>
        public Types.DocumentoEletronicoEventoRegistrado SelectByOrigem(int pTipoDocumento, int pGrupoDocumento, int pEmpresaDocumento, int pFilialDocumento, int pUnidadeDocumento, string pCnpjCpfCodigoEmissorDocumento, int pDiferenciadorNumeroDocumento, int? pSerieDocumento, int pNumeroDocumento, int pTipoEvento, int? pSequenciaEvento, params string[] pColunasCarregar)
        {
            ComandoSql.WhereCollection vClausula = new ComandoSql.WhereCollection();

            vClausula.Add("tipodocumento", "int", OperadorRelacional.Igual, pTipoDocumento);
            vClausula.Add("grupodocumento", "int", OperadorRelacional.Igual, pGrupoDocumento, OperadorLogico.AND);
            vClausula.Add("empresadocumento", "int", OperadorRelacional.Igual, pEmpresaDocumento, OperadorLogico.AND);
            vClausula.Add("filialdocumento", "int", OperadorRelacional.Igual, pFilialDocumento, OperadorLogico.AND);
            vClausula.Add("unidadedocumento", "int", OperadorRelacional.Igual, pUnidadeDocumento, OperadorLogico.AND);
            if (!string.IsNullOrEmpty(pCnpjCpfCodigoEmissorDocumento))
            {
                vClausula.Add("cnpjcpfcodigoemissordocumento", "varchar", OperadorRelacional.Igual, pCnpjCpfCodigoEmissorDocumento, OperadorLogico.AND);
            }
            vClausula.Add("diferenciadornumerodocumento", "int", OperadorRelacional.Igual, pDiferenciadorNumeroDocumento, OperadorLogico.AND);
            vClausula.Add("seriedocumento", "int", OperadorRelacional.Igual, pSerieDocumento, OperadorLogico.AND);
            vClausula.Add("numerosequenciadocumento", "int", OperadorRelacional.Igual, pNumeroDocumento, OperadorLogico.AND);
            vClausula.Add("documentoeletronicoevento", "int", OperadorRelacional.Igual, pTipoEvento, OperadorLogico.AND);
            if (pSequenciaEvento.HasValue)
            {
                vClausula.Add("sequenciaevento", "int", OperadorRelacional.Igual, pSequenciaEvento.Value, OperadorLogico.AND);
            }
            return base.Select<Types.DocumentoEletronicoEventoRegistrado>(vClausula.ToString(), pColunasCarregar);
        }

        /// <summary>
        /// Reads chaveacesso from documentoeletronicolote_documento for tipodocumento 142, where
        /// numerosequenciadocumento equals the given event sequence, and converts the scalar with
        /// Cast.ToString.
        /// </summary>
        public String ChaveAcessoEvento(Int64 pSequenciaEvento)
        {
            StringBuilder vStrComando = new StringBuilder();
            vStrComando.Append("SELECT doc.chaveacesso ");
            vStrComando.Append("FROM documentoeletronicolote_documento doc ");
            vStrComando.AppendFormat("WHERE doc.tipodocumento = 142 AND doc.numerosequenciadocumento = {0}", pSequenciaEvento);

            var vChaveAcesso = base.ExecuteScalar(vStrComando.ToString());
            return Cast.ToString(vChaveAcesso);
        }

        /// <summary>
        /// Inserts an event through fnc_documentoeletronicoeventoregistrado_incluir. Each value is
        /// appended with its SQL type in the function's parameter order. The function returns a
        /// message and the new sequencia; a non-empty message is thrown as
        /// InvalidOperationException, and otherwise the sequencia is returned.
        /// </summary>
        public Int64 InsertByFunction(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pCnpjCpfCodigoEmissor, DateTime? pDtEmissao, int pOperacao, int pOrigem, int pCodigoUsuario, int pDocumentoEletronicoEvento, string pDescricao, int pSituacaoEvento, int pAmbienteEmissao)
        {
            // Stays 0 when the function returns no row, which is what the caller receives in that
            // case.
            var vSequenciaDocumentoEletronicoEventoRegistrado = (Int64)0;
            var vComandoSql = new ArgumentBuilder();

            vComandoSql.Append("int", pTipoDocumento);
            vComandoSql.Append("int", pGrupo);
            vComandoSql.Append("int", pEmpresa);
            vComandoSql.Append("int", pFilial);
            vComandoSql.Append("int", pUnidade);
            vComandoSql.Append("int", pDiferenciadorNumero);
            vComandoSql.Append("int", pSerie);
            vComandoSql.Append("int", pNumero);
            vComandoSql.Append("varchar", pCnpjCpfCodigoEmissor);
            vComandoSql.Append("date", pDtEmissao);
            vComandoSql.Append("int", pOperacao);
            vComandoSql.Append("int", pOrigem);
            vComandoSql.Append("int", pCodigoUsuario);
            vComandoSql.Append("int", pDocumentoEletronicoEvento);
            vComandoSql.Append("varchar", pDescricao);
            vComandoSql.Append("int", pSituacaoEvento);
            vComandoSql.Append("int", pAmbienteEmissao);

            var vConsultaSql = string.Format("SELECT mensagemusuario AS mensagem, sequencia FROM fnc_documentoeletronicoeventoregistrado_incluir({0});", vComandoSql.ToString());

            // The values are copied out of the reader inside the using block, before the Generico
            // is disposed.
            using (var vGenerico = new Generico(this.PelvivioConection))
            {
                DbDataReader vDataReader = vGenerico.SelectByQueryString<DbDataReader>(vConsultaSql);

                if (vDataReader.Read())
                {
                    string vMensagem;

                    vMensagem = Cast.ToString(vDataReader["mensagem"]);
                    vSequenciaDocumentoEletronicoEventoRegistrado = Cast.ToInt64(vDataReader["sequencia"]);

                    // The sequencia has already been read at this point, but throwing discards it,
                    // so a failed insert never returns a number.
                    if (!string.IsNullOrEmpty(vMensagem))
                    {
                        throw new InvalidOperationException(vMensagem);
                    }
                }
            }

            return vSequenciaDocumentoEletronicoEventoRegistrado;
        }

        /// <summary>
        /// Updates an event through fnc_atualiza_documentoeletronicoeventoregistrado with nine
        /// typed arguments in signature order. The function's result is not read; only an exception
        /// from ExecuteNonQuery reaches the caller.
        /// </summary>
        public void UpdateByFunction(Int64 pSequencia, int pSituacao, int pCodigoStatusResposta, string pDescricaoStatusResposta, Int64 pNumeroProtocolo, DateTime? pDhRegistroEvento, int pCodigoUsuario, string pOrigem, bool pAtualizarLote)
        {
            var vComandoSql = new ArgumentBuilder();

            vComandoSql.Append("bigint", pSequencia);
            vComandoSql.Append("int", pSituacao);
            vComandoSql.Append("int", pCodigoStatusResposta);
            vComandoSql.Append("varchar", pDescricaoStatusResposta);
            vComandoSql.Append("bigint", pNumeroProtocolo);
            // A null pDhRegistroEvento is passed to ArgumentBuilder typed as timestamp, in the
            // same position as a real value.
            vComandoSql.Append("timestamp", pDhRegistroEvento);
            vComandoSql.Append("int", pCodigoUsuario);
            vComandoSql.Append("varchar", pOrigem);
            vComandoSql.Append("boolean", pAtualizarLote);
            var vConsultaSql = string.Format("SELECT fnc_atualiza_documentoeletronicoeventoregistrado({0});", vComandoSql.ToString());

            this.ExecuteNonQuery(vConsultaSql);
        }

        /// <summary>
        /// Writes hash and datahash directly. Quotes in pcHash are doubled, and a null pcHash
        /// becomes an empty string rather than NULL. The timestamp is formatted as yyyy-MM-dd
        /// HH:mm:ss with the invariant culture, so the text does not depend on the thread's
        /// culture; with no value, datahash is set to NULL.
        /// </summary>
        public void UpdateHash(Int64 pSequencia, string pcHash, DateTime? pDhHash)
        {
            var vSql = string.Format("UPDATE documentoeletronicoeventoregistrado SET hash = '{0}'::VARCHAR, datahash = {1} WHERE sequencia = {2};", pcHash?.Replace("'", "''"), pDhHash.HasValue ? "'" + pDhHash.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" : "NULL", pSequencia);

            this.ExecuteNonQuery(vSql);
        }

        /// <summary>
        /// Returns, for one event, the conhecimento access key concatenated with the contents of
        /// the matching arquivobinario row of tipoarquivo 105, cast to VARCHAR. The LEFT JOIN plus
        /// COALESCE turns a missing file into an empty string, so the result is then the access key
        /// alone. The inner JOIN on conhecimento uses every document key column, so the event must
        /// match a conhecimento exactly for any row to come back.
        /// </summary>
        public string BuscaDadosHash(Int64 pnSequencia)
        {
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append(@"SELECT conhecimento.chaveacessocte || COALESCE(arquivobinario.conteudoarquivo::VARCHAR, '') AS hashdecoding
FROM documentoeletronicoeventoregistrado
JOIN conhecimento
ON conhecimento.grupo = documentoeletronicoeventoregistrado.grupodocumento
AND conhecimento.empresa = documentoeletronicoeventoregistrado.empresadocumento
AND conhecimento.filial = documentoeletronicoeventoregistrado.filialdocumento
AND conhecimento.unidade = documentoeletronicoeventoregistrado.unidadedocumento
AND conhecimento.diferenciadornumero = documentoeletronicoeventoregistrado.diferenciadornumerodocumento
AND conhecimento.serie = documentoeletronicoeventoregistrado.seriedocumento
AND conhecimento.numero = documentoeletronicoeventoregistrado.numerosequenciadocumento
AND conhecimento.tipodocumento = documentoeletronicoeventoregistrado.tipodocumento
LEFT JOIN arquivo.arquivobinario arquivobinario
ON arquivobinario.tipodocumento = conhecimento.tipodocumento
AND arquivobinario.grupo = conhecimento.grupo
AND arquivobinario.empresa = conhecimento.empresa
AND arquivobinario.filial = conhecimento.filial
AND arquivobinario.unidade = conhecimento.unidade
AND arquivobinario.diferenciadornumero = conhecimento.diferenciadornumero
AND arquivobinario.serie = conhecimento.serie
AND arquivobinario.numerosequencia = conhecimento.numero
AND arquivobinario.chaveacesso = conhecimento.chaveacessocte
AND arquivobinario.tipoarquivo = 105
WHERE documentoeletronicoeventoregistrado.sequencia = ").Append(pnSequencia).Append(@"
LIMIT 1");
            return this.ExecuteScalar(sbQuery.ToString()).ToString();
        }

        /// <summary>
        /// Processes an event through ixlanor.fnc_documentoeletronicoeventoregistrado_processar,
        /// passing the event as a JSON text built by concatenation.
        /// </summary>
        public Types.FncDocumentoeletronicoEventoRegistradoProcessar FncDocumentoeletronicoEventoRegistradoProcessar(string pAcao, int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
            string pCnpjCpfCodigoEmissor, int pOrigem, int pCodigoUsuario, int pDocumentoEletronicoEvento, string pDescricao, int pSituacaoEvento)
        {
            // The event is serialized by hand as a JSON object. documentoeletronicoevento is
            // written as a quoted string, while the other numbers are bare.
            var vEvento = "{\"documentoeletronicoevento\" : \"" + pDocumentoEletronicoEvento + "\", ";

            vEvento += "\"situacaoevento\" : " + pSituacaoEvento + ", ";
            // situacaoeventoespecifico is 3 only when situacaoevento is 3 and is 1 for every other
            // value. For example, pSituacaoEvento = 2 produces "situacaoevento" : 2,
            // "situacaoeventoespecifico" : 1.
            if (pSituacaoEvento == 3)
                vEvento += "\"situacaoeventoespecifico\" : 3, ";
            else
                vEvento += "\"situacaoeventoespecifico\" : 1, ";

            vEvento += "\"tipoinclusao\" : 2, ";
            vEvento += "\"origem\" : " + pOrigem + ", ";
            // JavaScriptStringEncode escapes quotes, backslashes and control characters so the
            // text stays a valid JSON string.
            vEvento += "\"descricao\" : \"" + System.Web.HttpUtility.JavaScriptStringEncode(pDescricao) + "\", ";
            vEvento += "\"tipodocumento\" : " + pTipoDocumento + ", ";
            vEvento += "\"grupodocumento\" : " + pGrupo + ", ";
            vEvento += "\"empresadocumento\" : " + pEmpresa + ", ";
            vEvento += "\"filialdocumento\" : " + pFilial + ", ";
            vEvento += "\"unidadedocumento\" : " + pUnidade + ", ";
            // The issuer key is left out of the JSON when empty, in the same way SelectByOrigem
            // leaves it out of its filter.
            if (!string.IsNullOrEmpty(pCnpjCpfCodigoEmissor))
            {
                vEvento += "\"cnpjcpfcodigoemissordocumento\" : \"" + System.Web.HttpUtility.JavaScriptStringEncode(pCnpjCpfCodigoEmissor) + "\", ";
            }
            vEvento += "\"diferenciadornumerodocumento\" : " + pDiferenciadorNumero + ", ";
            vEvento += "\"seriedocumento\" : " + pSerie + ", ";
            vEvento += "\"numerosequenciadocumento\" : " + pNumero + ", ";
            // codigousuario closes the object with no trailing comma, so any field added later
            // must come before this line.
            vEvento += "\"codigousuario\" : " + pCodigoUsuario + "}";

            // Eleven arguments in the function's order: action, user, grupo, empresa, filial and
            // unidade, then a NULL varchar, the JSON text in the eighth slot, another NULL, a
            // fixed true and a final NULL.
            var vComandoSql = new ArgumentBuilder();

            vComandoSql.Append("varchar", pAcao);
            vComandoSql.Append("int", pCodigoUsuario);
            vComandoSql.Append("int", pGrupo);
            vComandoSql.Append("int", pEmpresa);
            vComandoSql.Append("int", pFilial);
            vComandoSql.Append("int", pUnidade);
            vComandoSql.Append("varchar", null);
            vComandoSql.Append("varchar", vEvento);
            vComandoSql.Append("varchar", null);
            vComandoSql.Append("boolean", true);
            vComandoSql.Append("varchar", null);

            // The function is schema-qualified with ixlanor, while the other functions in this
            // class are called without a schema.
            var vConsultaSql = "SELECT * FROM ixlanor.fnc_documentoeletronicoeventoregistrado_processar(" + vComandoSql.ToString() + ")";

            // Returns the first row the function produces, or null when it produces none.
            return Generico.SelectByQueryString<List<Types.FncDocumentoeletronicoEventoRegistradoProcessar>>(this.PelvivioConection, vConsultaSql).FirstOrDefault();
        }
    }
}
