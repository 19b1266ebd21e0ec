/*
 * Reads payment rows of the ixlanor Reinf_Declaracao_R4000_Pagamento table. Lookups by id and by
 * beneficiary use the inherited generic Select with a condition from ComandoSql.Where.Format. Two
 * declaration-wide searches instead build SQL text that joins payment to beneficiary, event and
 * declaration, then run it through Generico.SelectByQueryString on the instance connection.
 * BuscaNatPagamentosByDeclaracao yields one row for each natrend in a declaration's events of one
 * type. BuscaPagamentosByNat can then fetch every payment of one such natrend within a single
 * event.
 */
namespace DrateVio.Virtual.DAL.Reinf
{
	using DrateVio.Virtual.Types;
    using DrateVio.Virtual.OpenAccess;
	using System;
    using System.Text;
    using System.Data.Common;
    using Npgsql;
    using System.Collections.Generic;

    using DrateVio.Virtual.DAL;
    using DrateVio.Virtual.DAL.Util;
    using DrateVio.Virtual.DAL.ComandoSql;
    using DrateVio.Virtual.DAL.ComandoSql.Pesquisa;
    using reinf = DrateVio.Virtual.Types.Ixlanor;
    using util = DrateVio.Virtual.Util;

	/// <summary>
	/// Fábrica de acesso a dados da classe Reinf_Declaracao_R4000_Pagamento
	/// </summary>
	public class Reinf_Declaracao_R4000_Pagamento : BaseDALFactory
	{
		/// <summary>
		/// Schema and Tabela are set here, so they hold before any other method of the instance
		/// runs.
		/// </summary>
		public Reinf_Declaracao_R4000_Pagamento(PelvivioConnection pConexao)
			: base(pConexao)
		{
			Schema = "ixlanor";
			Tabela = "Reinf_Declaracao_R4000_Pagamento";
		}

		/// <summary>
		/// Seleciona um objeto Ixlanor.Reinf_Declaracao_R4000_Pagamento carregando os campos passados por parâmetro na chave primária informada
		/// </summary>
		/// <param name="pid">Parâmetro de chave primária</param>
		public reinf.Reinf_Declaracao_R4000_Pagamento Select(long pid, params string[] pCamposCarregar)
		{
			StringBuilder lSQL = new StringBuilder();

			// id is compared as int8, matching the long key. A null or empty pCamposCarregar takes
			// the all-columns branch, and otherwise the names are passed on to the base Select.
			lSQL.AppendLine(ComandoSql.Where.Format("id", "int8", OperadorRelacional.Igual, pid));

			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
				return Select<reinf.Reinf_Declaracao_R4000_Pagamento>(lSQL.ToString(), pCamposCarregar);

			return Select<reinf.Reinf_Declaracao_R4000_Pagamento>(lSQL.ToString());
		}

		/// <summary>
		/// Seleciona um objeto Ixlanor.Reinf_Declaracao_R4000_Pagamento carregando todos os campos na chave primária informada
		/// </summary>
		/// <param name="pid">Parâmetro de chave primária</param>
		public reinf.Reinf_Declaracao_R4000_Pagamento Select(long pid)
		{
			return Select(pid, (string[])null);
		}

        /// <summary>
        /// Returns every payment whose idbeneficiario equals the given id as a list, using the same
        /// field-list rule as Select.
        /// </summary>
        public List<reinf.Reinf_Declaracao_R4000_Pagamento> SelectByBeneficiario(long pidBeneficiario, params string[] pCamposCarregar)
        {
            StringBuilder lSQL = new StringBuilder();
            lSQL.AppendLine(ComandoSql.Where.Format("idbeneficiario", "int8", OperadorRelacional.Igual, pidBeneficiario));
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return Select<List<reinf.Reinf_Declaracao_R4000_Pagamento>>(lSQL.ToString(), pCamposCarregar);
            return Select<List<reinf.Reinf_Declaracao_R4000_Pagamento>>(lSQL.ToString());
        }

        /// <summary>
        /// The query runs on this instance's connection. DISTINCT ON (natrend) keeps one row for
        /// each natrend value. With no ORDER BY, PostgreSQL may return any row of each group, so
        /// only the natrend column of each row is fixed.
        /// </summary>
        public List<reinf.Reinf_Declaracao_R4000_Pagamento> BuscaNatPagamentosByDeclaracao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pIDDeclaraco, string pTipoEvento)
        {
            string sql = @"SELECT DISTINCT ON (natrend)
                                        *
                                 FROM ixlanor.reinf_declaracao_r4000_pagamento reinf_declaracao_r4000_pagamento
                                 JOIN ixlanor.reinf_declaracao_r4000_beneficiario reinf_declaracao_r4000_beneficiario
                                 ON reinf_declaracao_r4000_beneficiario.id = reinf_declaracao_r4000_pagamento.idbeneficiario
                                 JOIN ixlanor.reinf_declaracao_evento reinf_declaracao_evento
                                 ON reinf_declaracao_evento.idreinfdeclaracaoevento = reinf_declaracao_r4000_beneficiario.idreinfdeclaracaoevento
                                 JOIN ixlanor.reinf_declaracao reinf_declaracao
                                 ON reinf_declaracao.idreinfdeclaracao = reinf_declaracao_evento.idreinfdeclaracao
                                 WHERE reinf_declaracao.grupo = {0}
                                 AND reinf_declaracao.empresa = {1}
                                 AND reinf_declaracao_evento.idreinfdeclaracao = {2}
                                 AND reinf_declaracao_evento.tipoevento = '{3}';";

            // The numbers are written in as they are. pTipoEvento becomes an empty string when
            // null and has its single quotes doubled, so a null type matches only events whose
            // tipoevento is ''. For example, grupo 1, empresa 2, declaration 30 and type AB fill
            // {0} to {3} as 1, 2, 30 and 'AB'.
            sql = String.Format(sql, pGrupo, pEmpresa, pIDDeclaraco, (pTipoEvento ?? string.Empty).Replace("'", "''"));

            return Generico.SelectByQueryString<List<reinf.Reinf_Declaracao_R4000_Pagamento>>(this.PelvivioConection, sql);
        }

        /// <summary>
        /// Adds two filters to those of BuscaNatPagamentosByDeclaracao. The event is fixed through
        /// idreinfdeclaracaoevento inside the join, and natrend is fixed in the WHERE clause. The
        /// result is every payment of that natrend in that one event, not one row per natrend.
        /// </summary>
        public List<reinf.Reinf_Declaracao_R4000_Pagamento> BuscaPagamentosByNat(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pIDDeclaraco, int pIdEvento, int pNatRend, string pTipoEvento)
        {
            string sql = @"SELECT *
                                 FROM ixlanor.reinf_declaracao_r4000_pagamento reinf_declaracao_r4000_pagamento
                                 JOIN ixlanor.reinf_declaracao_r4000_beneficiario reinf_declaracao_r4000_beneficiario
                                 ON reinf_declaracao_r4000_beneficiario.id = reinf_declaracao_r4000_pagamento.idbeneficiario
                                 JOIN ixlanor.reinf_declaracao_evento reinf_declaracao_evento
                                 ON reinf_declaracao_evento.idreinfdeclaracaoevento = reinf_declaracao_r4000_beneficiario.idreinfdeclaracaoevento
                                 AND reinf_declaracao_evento.idreinfdeclaracaoevento = '{0}'     
                                 JOIN ixlanor.reinf_declaracao reinf_declaracao
                                 ON reinf_declaracao.idreinfdeclaracao = reinf_declaracao_evento.idreinfdeclaracao
                                 WHERE reinf_declaracao.grupo = {1}
                                 AND reinf_declaracao.empresa = {2}
                                 AND reinf_declaracao_evento.idreinfdeclaracao = {3}
                                 AND reinf_declaracao_r4000_pagamento.natrend = {4}
                                 AND reinf_declaracao_evento.tipoevento = '{5}';";

            // The placeholders follow a different order from the parameters: pIdEvento fills {0},
            // grupo, empresa and declaration fill {1} to {3}, and pNatRend fills {4}. pTipoEvento
            // is handled as in the search above.
            sql = String.Format(sql, pIdEvento, pGrupo, pEmpresa, pIDDeclaraco, pNatRend, (pTipoEvento ?? string.Empty).Replace("'", "''"));

            return Generico.SelectByQueryString<List<reinf.Reinf_Declaracao_R4000_Pagamento>>(this.PelvivioConection, sql);
        }
    }
}
