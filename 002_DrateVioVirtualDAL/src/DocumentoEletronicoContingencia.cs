/*
 * Reads and maintains rows of public.documentoeletronicocontingencia over the connection passed to
 * the constructor, which the base class keeps for every call. Lookups by key pass a WHERE clause
 * built with ComandoSql helpers to the inherited Select. Queries that need ordering, a different
 * table or a function call are written as full SQL and mapped through
 * Generico.SelectByQueryString, keeping only the first row. Opening and closing a contingency
 * period are done by database functions, with each argument formatted as a literal: numbers as
 * text, strings quoted, and absent values as NULL.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.Dictionary;
using DrateVio.Virtual.DAL.Properties;
using DrateVio.Virtual.OpenAccess;
using Types = DrateVio.Virtual.Types;
using System.Text;
using DrateVio.Virtual.Types.DrateVioVirtual2.Contingencia;

namespace DrateVio.Virtual.DAL
{
    public class DocumentoEletronicoContingencia : BaseDALFactory
    {
        /// <summary>
        /// Schema and Tabela tell the inherited Select which table to read, so they must be set
        /// before any method runs; the connection is handed to the base class and reused by every
        /// method below.
        /// </summary>
        public DocumentoEletronicoContingencia(PelvivioConnection pConexao) : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "documentoeletronicocontingencia";
        }

        /// <summary>
        /// Loads one row by its five-part key. Every condition after grupo is joined with AND, so
        /// the clause reads grupo = … AND empresa = … AND filial = … AND tipodocumento = … AND
        /// sequencia = …, with each value typed as int4.
        /// </summary>
        public Types.DocumentoEletronicoContingencia Select(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento, int pSequencia, params string[] pCamposCarregar)
        {
            StringBuilder vClausula = new StringBuilder();
            vClausula.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            vClausula.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("sequencia", "int4", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));

            // A null array and an empty array both fall through to the overload without a column
            // list, so that overload decides which columns are loaded.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.DocumentoEletronicoContingencia>(vClausula.ToString(), pCamposCarregar);

            return base.Select<Types.DocumentoEletronicoContingencia>(vClausula.ToString());
        }

        public Types.DocumentoEletronicoContingencia Select(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento, int pSequencia)
        {
            // The literal null is passed as the params array itself, which the check in the
            // overload above treats the same as no columns.
            return this.Select(pGrupo, pEmpresa, pFilial, pTipoDocumento, pSequencia, null);
        }

        /// <summary>
        /// Asks fnc_sequence for the next number for this table, with the other six arguments sent
        /// as NULL. Convert.ToInt64 accepts whichever numeric type the scalar comes back as.
        /// </summary>
        public long GeraSequencia()
        {
            var vConsulta = string.Format("SELECT fnc_sequence('documentoeletronicocontingencia',NULL,NULL,NULL,NULL,NULL,NULL)");
            return System.Convert.ToInt64(this.ExecuteScalar(vConsulta));
        }

        /// <summary>
        /// Finds the period that covers a given emission time. Besides the four key columns, the
        /// literal keeps rows where pDataEmissao lies between dtinicial and dtfinal, with both ends
        /// inclusive. When dtfinal is NULL, the upper bound is the value FNC_DEFINE_HORARIOLOCAL
        /// returns for the same grupo, empresa and filial, cast to TIMESTAMP.
        /// </summary>
        public Types.DocumentoEletronicoContingencia Select(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento, DateTime pDataEmissao)
        {
            ComandoSql.WhereCollection vClausula = new ComandoSql.WhereCollection();
            vClausula.Add("grupo", "int", ComandoSql.OperadorRelacional.Igual, pGrupo);
            vClausula.Add("empresa", "int", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND);
            vClausula.Add("filial", "int", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND);
            vClausula.Add("tipodocumento", "int", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND);
            // The key integers are concatenated straight into the SQL. The remaining function
            // arguments are fixed constants, so only the key changes the computed bound.
            vClausula.AddLiteral(pDataEmissao.ToSqlValue() + " BETWEEN dtinicial AND COALESCE(dtfinal, FNC_DEFINE_HORARIOLOCAL(" + pGrupo + ", " + pEmpresa + ", " + pFilial + ", 1, null, 1, 1, 1)::TIMESTAMP)", ComandoSql.OperadorLogico.AND);

            return base.Select<Types.DocumentoEletronicoContingencia>(vClausula.ToString());
        }

        /// <summary>
        /// Returns the period still open for the branch and document type, meaning one whose
        /// dtfinal is NULL. If several are open, ORDER BY sequencia DESC with LIMIT 1 picks the one
        /// with the highest sequencia.
        /// </summary>
        public Types.DocumentoEletronicoContingencia SelectContingenciaAberta(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento)
        {
            StringBuilder vSql = new StringBuilder();

            vSql.Append(" SELECT * ");
            vSql.Append(" FROM documentoeletronicocontingencia ");
            vSql.AppendFormat(" WHERE documentoeletronicocontingencia.grupo = {0} ", pGrupo.ToString());
            vSql.AppendFormat(" AND documentoeletronicocontingencia.empresa = {0} ", pEmpresa.ToString());
            vSql.AppendFormat(" AND documentoeletronicocontingencia.filial = {0} ", pFilial.ToString());
            vSql.AppendFormat(" AND documentoeletronicocontingencia.tipodocumento = {0} ", pTipoDocumento.ToString());
            vSql.Append(" AND documentoeletronicocontingencia.dtfinal IS NULL ");
            vSql.Append(" ORDER BY documentoeletronicocontingencia.sequencia DESC ");
            vSql.Append(" LIMIT 1 ");

            // The rows are mapped to a list, so when no period is open FirstOrDefault returns null
            // instead of throwing.
            return Generico.SelectByQueryString<List<Types.DocumentoEletronicoContingencia>>(this.PelvivioConection, vSql.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// Returns the codigo of a row in servicovirtualcontingencia_ufhabilitada with ativoinativo
        /// = 1 for the document type and state. Single quotes in pUF are doubled so the value stays
        /// inside its SQL string literal. A null pUF formats as an empty string, which gives the
        /// literal ''.
        /// </summary>
        public string SelectCodigoServicoContingenciaUF(int pTipoDocumento, string pUF)
        {
            var vClausula = new StringBuilder();
            vClausula.Append(" SELECT servicovirtualcontingencia_ufhabilitada.codigo ");
            vClausula.Append(" FROM servicovirtualcontingencia_ufhabilitada ");
            vClausula.AppendFormat(" WHERE servicovirtualcontingencia_ufhabilitada.tipodocumento = {0} ", pTipoDocumento.ToString());
            vClausula.AppendFormat(" AND servicovirtualcontingencia_ufhabilitada.uf = '{0}' ", pUF?.Replace("'", "''"));
            vClausula.Append(" AND servicovirtualcontingencia_ufhabilitada.ativoinativo = 1 ");
            vClausula.Append(" LIMIT 1 ");

            return Cast.ToString(this.ExecuteScalar(vClausula.ToString()));
        }

        /// <summary>
        /// Calls fnc_documentoeletronicocontingencia_filial_entrar with twenty positional arguments
        /// and returns its first row, or null when it returns none. Arguments are matched to the
        /// function by position only, so inserting, removing or reordering one line below shifts
        /// every argument after it.
        /// </summary>
        public FncDocumentoEletronicoContingenciaFilialEntrar FncDocumentoEletronicoContingenciaFilialEntrar(
                                                int pGrupo,
                                                int pEmpresa,
                                                int pFilial,
                                                int pTipoDocumento,
                                                int? pSequencia,
                                                int pModalidadeContingencia,
                                                DateTime? pDtInicial,
                                                int? pDiferenciadorNumero,
                                                int? pSerie,
                                                int? pNumeroInicial,
                                                string pDescricaoMotivo,
                                                string pInformacoesAdicionais,
                                                DateTime? pDtRecebimento,
                                                DateTime? pDtprevisaoAtivacaoServico,
                                                int pAmbienteConsulta,
                                                int? pCodigoStatusResposta,
                                                string pDescricaoStatusResposta,
                                                string pMensagemObservacao,
                                                string pServicoVirtualContingencia,
                                                bool pBuscarServicoUFHabilitada)
        {
            var vConsulta = new StringBuilder();
            vConsulta.Append(" SELECT * ");
            vConsulta.Append(" FROM fnc_documentoeletronicocontingencia_filial_entrar(");
            vConsulta.AppendFormat(" {0}", pGrupo.ToString());
            vConsulta.AppendFormat(" ,{0}", pEmpresa.ToString());
            vConsulta.AppendFormat(" ,{0}", pFilial.ToString());
            vConsulta.AppendFormat(" ,{0}", pTipoDocumento.ToString());
            // Each nullable value becomes the keyword NULL when it has no value, and its text form
            // otherwise.
            vConsulta.AppendFormat(" ,{0}", (!pSequencia.HasValue ? "NULL" : pSequencia.ToString()));
            vConsulta.AppendFormat(" ,{0}", pModalidadeContingencia.ToString());
            // The ::TIMESTAMP and ::DATE casts are applied to NULL as well as to a formatted
            // value, so the function always receives a typed argument.
            vConsulta.AppendFormat(" ,{0}::TIMESTAMP", (!pDtInicial.HasValue ? "NULL" : pDtInicial.Value.ToSqlValue()));
            vConsulta.AppendFormat(" ,{0}", (!pDiferenciadorNumero.HasValue ? "NULL" : pDiferenciadorNumero.Value.ToString()));
            vConsulta.AppendFormat(" ,{0}", (!pSerie.HasValue ? "NULL" : pSerie.Value.ToString()));
            vConsulta.AppendFormat(" ,{0}", (!pNumeroInicial.HasValue ? "NULL" : pNumeroInicial.Value.ToString()));
            // Strings are wrapped in single quotes with any inner quotes doubled. An empty string
            // is sent as NULL, exactly like a null one.
            vConsulta.AppendFormat(" ,{0}", (string.IsNullOrEmpty(pDescricaoMotivo) ? "NULL" : "'" + pDescricaoMotivo.Replace("'", "''") + "'"));
            vConsulta.AppendFormat(" ,{0}", (string.IsNullOrEmpty(pInformacoesAdicionais) ? "NULL" : "'" + pInformacoesAdicionais.Replace("'", "''") + "'"));
            vConsulta.AppendFormat(" ,{0}::DATE", (!pDtRecebimento.HasValue ? "NULL" : pDtRecebimento.Value.ToSqlValue()));
            vConsulta.AppendFormat(" ,{0}::DATE", (!pDtprevisaoAtivacaoServico.HasValue ? "NULL" : pDtprevisaoAtivacaoServico.Value.ToSqlValue()));
            vConsulta.AppendFormat(" ,{0}", pAmbienteConsulta);
            vConsulta.AppendFormat(" ,{0}", (!pCodigoStatusResposta.HasValue ? "NULL" : pCodigoStatusResposta.ToString()));
            vConsulta.AppendFormat(" ,{0}", (string.IsNullOrEmpty(pDescricaoStatusResposta) ? "NULL" : "'" + pDescricaoStatusResposta.Replace("'", "''") + "'"));
            vConsulta.AppendFormat(" ,{0}", (string.IsNullOrEmpty(pDescricaoMotivo) ? "NULL" : "'" + pDescricaoMotivo.Replace("'", "''") + "'"));
            vConsulta.AppendFormat(" ,{0}", (string.IsNullOrEmpty(pServicoVirtualContingencia) ? "NULL" : "'" + pServicoVirtualContingencia.Replace("'", "''") + "'"));
            // bool.ToString produces True or False, which PostgreSQL accepts unquoted as a boolean
            // literal; the closing parenthesis and semicolon end the call.
            vConsulta.AppendFormat(" ,{0});", pBuscarServicoUFHabilitada.ToString());

            return Generico.SelectByQueryString<List<FncDocumentoEletronicoContingenciaFilialEntrar>>(this.PelvivioConection, vConsulta.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// Closes a period through fnc_documentoeletronicocontingencia_filial_sair. It takes the
        /// branch key, an optional sequence, the final timestamp and the starting number, formats
        /// them with the same NULL substitution as the entry call, and returns the first row or
        /// null.
        /// </summary>
        public FncDocumentoEletronicoContingenciaFilialSair FncDocumentoEletronicoContingenciaFilialSair(
                                        int pGrupo,
                                        int pEmpresa,
                                        int pFilial,
                                        int pTipoDocumento,
                                        int? pSequencia,
                                        DateTime? pDtFinal,
                                        int? pNumeroInicial)
        {
            var vConsulta = new StringBuilder();
            vConsulta.Append(" SELECT * ");
            vConsulta.Append(" FROM fnc_documentoeletronicocontingencia_filial_sair(");
            vConsulta.AppendFormat(" {0}", pGrupo.ToString());
            vConsulta.AppendFormat(" ,{0}", pEmpresa.ToString());
            vConsulta.AppendFormat(" ,{0}", pFilial.ToString());
            vConsulta.AppendFormat(" ,{0}", pTipoDocumento.ToString());
            vConsulta.AppendFormat(" ,{0}", (!pSequencia.HasValue ? "NULL" : pSequencia.ToString()));
            vConsulta.AppendFormat(" ,{0}::TIMESTAMP", (!pDtFinal.HasValue ? "NULL" : pDtFinal.Value.ToSqlValue()));
            vConsulta.AppendFormat(" ,{0});", (!pNumeroInicial.HasValue ? "NULL" : pNumeroInicial.Value.ToString()));

            return Generico.SelectByQueryString<List<FncDocumentoEletronicoContingenciaFilialSair>>(this.PelvivioConection, vConsulta.ToString()).FirstOrDefault();
        }
    }
}
