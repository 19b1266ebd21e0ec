/*
 * Reads and updates rows of the valepedagio table. Each row is identified by the six-part key
 * grupo, empresa, filial, unidade, diferenciadorsequencia and sequencia. Every method builds SQL
 * text from its arguments and runs it through the inherited BaseDALFactory helpers or through
 * Generico with PelvivioConection, so all calls go over the connection given to the constructor.
 * CodigoAdministradoraPadrao chains two queries: it reads a parameter row, then looks up the
 * provider table with the values found there. Processing, transmission and the full voucher and
 * route reads are handed to database functions, and their result rows are mapped to the return
 * types.
 */
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DrateVio.Virtual.DAL
{
    public class ValePedagio : BaseDALFactory
    {
        /// <summary>
        /// The Select overloads below pass only a where clause to the base Select, so the schema
        /// and table set here decide which table they read.
        /// </summary>
        public ValePedagio(PelvivioConnection pConexao) : base(pConexao)
        {
            base.Schema = "public";
            base.Tabela = "ValePedagio";
        }
        #region Select

        /// <summary>
        /// The six key values are joined with AND, the first condition having no connective. The
        /// method hides the base Select through new, so callers holding this type get this
        /// overload.
        /// </summary>
        public new DrateVio.Virtual.Types.ValePedagio Select(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorSequencia, Int32 pSequencia, params string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            where.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            where.AppendLine(ComandoSql.Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            where.AppendLine(ComandoSql.Where.Format("unidade", "int4", ComandoSql.OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            where.AppendLine(ComandoSql.Where.Format("diferenciadorsequencia", "int4", ComandoSql.OperadorRelacional.Igual, pDiferenciadorSequencia, OperadorLogico.AND));
            where.AppendLine(ComandoSql.Where.Format("sequencia", "int4", ComandoSql.OperadorRelacional.Igual, pSequencia, OperadorLogico.AND));
            // A null or empty column array falls through to the base overload that takes no column
            // list.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.ValePedagio>(where.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.ValePedagio>(where.ToString());
        }
        public new DrateVio.Virtual.Types.ValePedagio Select(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorSequencia, Int32 pSequencia)
        {
            // Passing null sends the call down the no-column-list branch of the overload above.
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        #endregion Select

        #region GeraSequencia
		[System.Obsolete("Não utilizar, não tem suporte a multithread")]
        public long GeraSequencia()
        {
			// Every call throws, so this class gives no way to produce the next sequencia value.
			throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"ValePedagio\": Sem sequencia");
        }
        #endregion GeraSequencia

        #region PegarDadosIntegracaoGPS
        /// <summary>
        /// Selecionar os dados necessarios para integração VALE PEDAGIO GPS PAMCARY
        /// </summary>
        /// <param name="pGrupo">IN</param>
        /// <param name="pEmpresa">IN</param>
        /// <param name="pFilial">IN</param>
        /// <param name="pUnidade">IN</param>
        /// <param name="pDiferenciadorSequencia">IN</param>
        /// <param name="pSequencia">IN</param>
        public DrateVio.Virtual.Types.ValePedagio PegarDadosIntegracaoGPSPamcary(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorSequencia, Int32 pSequencia)
        {
            // The same six key columns as Select are used, but built with WhereCollection and the
            // type name "int" instead of Where.Format and "int4".
            WhereCollection where = new WhereCollection();
            where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            where.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            where.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            where.Add("diferenciadorsequencia", "int", OperadorRelacional.Igual, pDiferenciadorSequencia, OperadorLogico.AND);
            where.Add("sequencia", "int", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND);
            // Only the columns named in this array are requested for the integration read. A
            // column the integration later needs has to be added here.
            return base.Select<DrateVio.Virtual.Types.ValePedagio>(where.ToString(), new string[] {"grupo", "empresa", "filial", "unidade", "diferenciadorsequencia", "sequencia", "valorcartao", "numerocartaoparte1",
                                                      "numerocartaoparte2", "numerocartaoparte3", "numerocartaoparte4", "numerocartao", "Veiculo", "carreta1", "carreta2", "carreta3", "dtemissao", "idviagemadministradora",
                                                      "idviageminterno", "paisorigem", "uforigem", "cidadeorigem", "paisdestino", "ufdestino", "cidadedestino", "ixlanor", "trajeto", "formapagamento", 
                                                      "numerotag", "idavolta", "caminho", "solucao", "motorista", "tipofavorecido", "roteirizar"});
        }
        #endregion PegarDadosIntegracaoGPSPamcary

        #region AtualizarIDAdministradora

        /// <summary>
        /// Atualiza o cod. viagem Administradora
        /// </summary>
        /// <param name="pGrupo">IN</param>
        /// <param name="pEmpresa">IN</param>
        /// <param name="pFilial">IN</param>
        /// <param name="pUnidade">IN</param>
        /// <param name="pDiferenciadorSequencia">IN</param>
        /// <param name="pSequencia">IN</param>
        /// <param name="pIdAdministradora">IN</param>
        public void AtualizarIDAdministradora(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorSequencia, Int32 pSequencia, string pIdAdministradora)
        {
            WhereCollection where = new WhereCollection();
            where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            where.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            where.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            where.Add("diferenciadorsequencia", "int", OperadorRelacional.Igual, pDiferenciadorSequencia, OperadorLogico.AND);
            where.Add("sequencia", "int", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND);

            // Helper.Format renders the id as a varchar literal. The table name is written out
            // here and does not come from Schema or Tabela.
            var sql = $"UPDATE valepedagio SET idviagemadministradora = {ComandoSql.Helper.Format("varchar", pIdAdministradora)} WHERE {where.ToString()};";

            // The affected-row count is not read, so a key that matches no row finishes without
            // any error.
            base.ExecuteNonQuery(sql);
        }

        #endregion AtualizarIDAdministradora

        #region CodigoAdministradoraPadrao
        /// <summary>
        /// Busca o código da administradora do cadastro parâmetro
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <returns>Id da AdministradoraPadrao</returns>
        public int CodigoAdministradoraPadrao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, bool ixlanor)
        {
            // Stays 0 when there is no parameter row or when either parameter column is null.
            int resultado = 0;
            string sql = "";
            WhereCollection where = new WhereCollection();

            // The ixlanor flag picks both the parameter table and the provider table; the two
            // paths must stay paired.
            if (ixlanor)
            {
                where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
                where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
                where.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
                where.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);

                // In the ixlanor path the parameter row is matched on all four of grupo, empresa,
                // filial and unidade.
                sql = "SELECT cnpjcpfcodigoadministradoraintegracaopadrao, vinculoadministradoraintegracaopadrao FROM ixlanor.valepedagio_parametro WHERE " + where.ToString();
            }
            else
            {
                where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
                where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
                where.Add("tipodocumento", "int", OperadorRelacional.Igual, 76, OperadorLogico.AND);
                // This path matches only grupo, empresa and tipodocumento, so pFilial and pUnidade
                // have no effect here.
                sql = "SELECT cnpjcpfcodigoadministradoraintegracaopadrao, vinculoadministradoraintegracaopadrao FROM empresa_parametro WHERE " + where.ToString();
            }

            // Only the first row of the reader is looked at; any further rows are ignored.
            using (var reader = Generico.SelectByQueryString<DbDataReader>(PelvivioConection, sql))
            {
                // The second query runs only when a row exists and both columns carry values.
                // Otherwise the method returns 0.
                if (reader.Read() && 
                    !Convert.IsDBNull(reader["cnpjcpfcodigoadministradoraintegracaopadrao"]) && 
                    !Convert.IsDBNull(reader["vinculoadministradoraintegracaopadrao"]))
                {
                    // Both values are copied out of the reader before the connection is closed and
                    // the second query is sent.
                    int vinculo = BancoDados.Cast.ToInt32(reader["vinculoadministradoraintegracaopadrao"]);
                    string cnpjCpfCodigo = BancoDados.Cast.ToString(reader["cnpjcpfcodigoadministradoraintegracaopadrao"]);

                    Generico.CloseConnection();

                    var sqlAdm = new StringBuilder();

                    // The where collection is cleared and reused, so the second lookup is keyed by
                    // grupo, empresa, cnpjcpfcodigo and vinculo only.
                    if (ixlanor)
                    {
                        where.Clear();
                        where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
                        where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
                        where.Add("cnpjcpfcodigo", "varchar", OperadorRelacional.Igual, cnpjCpfCodigo, OperadorLogico.AND);
                        where.Add("vinculo", "int", OperadorRelacional.Igual, vinculo, OperadorLogico.AND);
                        // The ixlanor path reads codigoadministradora from the ixlanor schema
                        // table.
                        sqlAdm.AppendLine(" select codigoadministradora ");
                        sqlAdm.AppendLine(" from ixlanor.pagamentoeletronicofrete_parametro_administradora ");
                        sqlAdm.AppendFormat("WHERE {0};", where.ToString());

                    }
                    else
                    {

                        where.Clear();
                        where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
                        where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
                        where.Add("cnpjcpfcodigo", "varchar", OperadorRelacional.Igual, cnpjCpfCodigo, OperadorLogico.AND);
                        where.Add("vinculo", "int", OperadorRelacional.Igual, vinculo, OperadorLogico.AND);
                        // The other path reads a differently named column,
                        // codigoadministradoravalepedagio, from cadastro_vinculo_parametro.
                        sqlAdm.AppendLine("SELECT codigoadministradoravalepedagio");
                        sqlAdm.AppendLine("FROM cadastro_vinculo_parametro");
                        sqlAdm.AppendFormat("WHERE {0};", where.ToString());
                    }
                    // Worked example: a parameter row holding cnpjcpfcodigo "A1" and vinculo 2
                    // leads to the provider row for "A1" and vinculo 2. If that row holds 15, the
                    // method returns 15.
                    resultado = BancoDados.Cast.ToInt32(Generico.ExecuteScalar(PelvivioConection, sqlAdm.ToString()));
                }
            }

            return resultado;
        }
        #endregion CodigoAdministradoraPadrao

        /// <summary>
        /// Returns true only when the liberarvalepedagioautomaticamente value read for grupo and
        /// empresa converts to 1.
        /// </summary>
        public bool LiberarAutomaticamente(Int32 pGrupo, Int32 pEmpresa, Int32 pIxlaNor)
        {
            var numero = 0;
            // Only the value 1 selects the ixlanor parameter table; any other value reads
            // empresa_parametro for document type 76.
            if (pIxlaNor == 1)
            {
                WhereCollection where = new WhereCollection();
                where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
                where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
                string sql = "SELECT liberarvalepedagioautomaticamente FROM ixlanor.valepedagio_parametro WHERE " + where.ToString();
                // Unlike CodigoAdministradoraPadrao, both branches here use the inherited
                // ExecuteScalar rather than Generico.
                numero = BancoDados.Cast.ToInt32(base.ExecuteScalar(sql));
            }
            else
            {
                WhereCollection where = new WhereCollection();
                where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
                where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
                where.Add("tipodocumento", "int", OperadorRelacional.Igual, 76, OperadorLogico.AND);
                string sql = "SELECT liberarvalepedagioautomaticamente FROM empresa_parametro WHERE " + where.ToString();
                numero = BancoDados.Cast.ToInt32(base.ExecuteScalar(sql));
            }

            // For example, a stored 2 gives false; only exactly 1 gives true.
            return numero == 1;
        }

        #region ValePedagioProcessarTransmitir
        /// <summary>
        /// Processa e Transmite o vale
        /// </summary>
        public RetornoValePedagioProcessarTransmitir ValePedagioProcessarTransmitir(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorSequencia, Int32 pSequencia, Types.IntegracaoValePedagio.Enums.TipoProcessamento pTipoProcessamento, string pIDViagemAdministradora, DateTime? pdtTransmissao, string pNumeroComprovante, int? pSituacaoInterno, string pSituacaoAdministradora, decimal? pValorAdministradora, string pNumeroTag, string pIDAdministradoraRoteirizacao)
        {
            // Used only to format pdtTransmissao. The fixed pattern yields text such as 2000-01-31
            // 14:05:09 for the function call.
            CultureInfo culturaPtBr = new CultureInfo("pt-BR");

            StringBuilder strSql = new StringBuilder();
            // Fifteen positional arguments are passed, and their order must match the database
            // function's parameter list. Null or empty strings become SQL null; other strings are
            // single-quoted with inner quotes doubled, so a'b becomes 'a''b'. The enum is sent as
            // its integer value.
            strSql.AppendFormat(" SELECT * FROM ixlanor.fnc_valepedagio_processar_transmitir({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}) ", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, (int)pTipoProcessamento
                                    , (string.IsNullOrEmpty(pIDViagemAdministradora) ? "null" : "'" + pIDViagemAdministradora.Replace("'", "''") + "'")
                                    , (!(pdtTransmissao.HasValue) ? "null" : "'" + pdtTransmissao.Value.ToString("yyyy-MM-dd HH:mm:ss", culturaPtBr) + "'")
                                    , (string.IsNullOrEmpty(pNumeroComprovante) ? "null" : "'" + pNumeroComprovante.Replace("'", "''") + "'")
                                    , (!(pSituacaoInterno.HasValue) ? "null" : pSituacaoInterno.ToString())
                                    , (string.IsNullOrEmpty(pSituacaoAdministradora) ? "null" : "'" + pSituacaoAdministradora.Replace("'", "''") + "'")
                                    , (!(pValorAdministradora.HasValue) ? "null" : pValorAdministradora.ToString().Replace(",","."))
                                    , (string.IsNullOrEmpty(pNumeroTag) ? "null" : "'" + pNumeroTag.Replace("'", "''") + "'")
                                    , (string.IsNullOrEmpty(pIDAdministradoraRoteirizacao) ? "null" : "'" + pIDAdministradoraRoteirizacao.Replace("'", "''") + "'"));

            // The function's rows are read into a list, and only the first row is returned; an
            // empty result gives the type's default.
            return Generico.SelectByQueryString<System.Collections.Generic.List<RetornoValePedagioProcessarTransmitir>>(PelvivioConection, strSql.ToString()).FirstOrDefault();
        }
        #endregion ValePedagioProcessarTransmitir

        #region SelectValePedagio
        /// <summary>
        /// Busca as informações do vale pedagio
        /// </summary>
        public ValePedagioSelectRetorno SelectValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // The six key values are appended in the order fnc_valepedagio_select takes them.
            ArgumentBuilder argBuilder = new ArgumentBuilder();
            argBuilder.Append("int", pGrupo);
            argBuilder.Append("int", pEmpresa);
            argBuilder.Append("int", pFilial);
            argBuilder.Append("int", pUnidade);
            argBuilder.Append("int", pDiferenciadorSequencia);
            argBuilder.Append("int", pSequencia);
            string strSql = "SELECT * FROM fnc_valepedagio_select(" + argBuilder.ToString() + ")";
            // The single result row is mapped straight to ValePedagioSelectRetorno.
            return Generico.SelectByQueryString<ValePedagioSelectRetorno>(PelvivioConection, strSql);
        }
        #endregion SelectValePedagio

        #region SelectTrajetoValePedagio
        /// <summary>
        /// Busca o trajeto do vale pedagio
        /// </summary>
        public List<ValePedagioSelectTrajetoRetorno> SelectTrajetoValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Same argument order as SelectValePedagio; only the function called differs.
            ArgumentBuilder argBuilder = new ArgumentBuilder();
            argBuilder.Append("int", pGrupo);
            argBuilder.Append("int", pEmpresa);
            argBuilder.Append("int", pFilial);
            argBuilder.Append("int", pUnidade);
            argBuilder.Append("int", pDiferenciadorSequencia);
            argBuilder.Append("int", pSequencia);
            string strSql = "SELECT * FROM fnc_valepedagio_select_trajeto(" + argBuilder.ToString() + ")";
            // Each route row returned by the function becomes one list entry.
            return Generico.SelectByQueryString<List<ValePedagioSelectTrajetoRetorno>>(PelvivioConection, strSql);
        }
        #endregion SelectTrajetoValePedagio

        /// <summary>
        /// Lists rows from pDtEmissao onward that are still marked 1 for automatic printing and are
        /// not cancelled. The other key columns are not filtered.
        /// </summary>
        public IList<DrateVio.Virtual.Types.ValePedagio> listaNaoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT * ");
            sql.AppendLine(" FROM valepedagio  ");
            sql.AppendLine(" WHERE grupo = " + pGrupo);
            sql.AppendLine(" AND empresa = " + pEmpresa);
            sql.AppendLine(" AND filial = " + pFilial);
            sql.AppendLine(" AND unidade =  " + pUnidade);
            // The date is formatted without a culture argument, so it follows the current culture,
            // using the compact yyyyMMdd HH:mm:ss pattern.
            sql.AppendLine(" AND dtemissao >= '" + pDtEmissao.ToString("yyyyMMdd HH:mm:ss") + "'");
            // COALESCE makes a null idviagemadministradora count as empty, so integration 1 rows
            // need a non-empty id. Integration 2 rows pass with or without one.
            sql.AppendLine(" AND ((integracaoadministradora = 1 AND COALESCE(idviagemadministradora, '') != '') OR (integracaoadministradora = 2)) ");
            sql.AppendLine(" AND valepedagioimpressaautomatica = 1 ");
            sql.AppendLine(" AND dtcancelamento IS NULL");
            return base.SelectByQueryString<List<DrateVio.Virtual.Types.ValePedagio>>(sql.ToString());
        }

        /// <summary>
        /// Moves a row's automatic-printing flag from 1 to 2 for the full six-part key.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("update valepedagio ");
            sql.AppendLine("  set valepedagioimpressaautomatica = 2 ");
            sql.AppendLine(" WHERE grupo = " + pGrupo);
            sql.AppendLine(" 	AND empresa = " + pEmpresa);
            sql.AppendLine(" 	AND filial = " + pFilial);
            sql.AppendLine(" 	AND unidade =  " + pUnidade);
            sql.AppendLine(" 	AND diferenciadorsequencia =  " + pDiferenciadorSequencia);
            sql.AppendLine(" 	AND sequencia = " + pSequencia);
            // The flag and cancellation conditions mean a cancelled row, or one already set to 2,
            // is left unchanged, so a repeated call does nothing.
            sql.AppendLine(" 	AND dtcancelamento IS NULL ");
            sql.AppendLine(" 	AND valepedagioimpressaautomatica = 1 ");

            ExecuteNonQuery(sql.ToString());
        }

    }
}
