/*
 * Reads rows of gerenciadorarisco_solicitarchecklistresultadoproduto and gets new values from
 * fnc_sequence. Select fetches one record by its int4 id. SelectBySolicCheckList fetches every row
 * whose idgrsolicchecklistresult equals a given parent result id. Both lookups build a
 * one-condition where clause and choose an inherited Select overload depending on whether a field
 * list was given. The list lookup asks the base for a List of the type instead of a single record.
 */
using DrateVio.Virtual.Types;
using System;
using System.Collections.Generic;
using System.Text;


namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>GerenciadoraRisco_SolicitarChecklistResultadoProduto</see>
    /// </summary>
    public class GerenciadoraRisco_SolicitarChecklistResultadoProduto : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public GerenciadoraRisco_SolicitarChecklistResultadoProduto(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "gerenciadorarisco_solicitarchecklistresultadoproduto";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de GerenciadoraRisco_SolicitarChecklistResultadoProduto através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklistResultadoProduto Select(
            int pid, params string[] pCamposCarregar)
        {
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int4", ComandoSql.OperadorRelacional.Igual, pid));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklistResultadoProduto>(
                    wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklistResultadoProduto>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de GerenciadoraRisco_SolicitarChecklistResultadoProduto através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklistResultadoProduto Select(int pid)
        {
            // A null passed as the params argument yields a null array, which the Length check in
            // the overload above sends to the no-field-list query.
            return Select(pid, null);
        }

        #endregion

        /// <summary>
        /// Called with only the parent id, the params array arrives empty rather than null, and the
        /// Length check still routes it to the no-field-list query. For example,
        /// SelectBySolicCheckList(42) loads full rows whose idgrsolicchecklistresult is 42.
        /// </summary>
        public List<DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklistResultadoProduto> SelectBySolicCheckList(int pidgrsolicchecklistresult, params string[] pCamposCarregar)
        {
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "idgrsolicchecklistresult", "int4", ComandoSql.OperadorRelacional.Igual, pidgrsolicchecklistresult));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<List<DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklistResultadoProduto>>(
                    wWhere.ToString(), pCamposCarregar);

            return base.Select<List<DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklistResultadoProduto>>(wWhere.ToString());
        }

        public long GeraSequencia()
        {
            String wComando;
            wComando = "SELECT fnc_sequence('gerenciadorarisco_solicitarchecklistresultadoproduto',NULL,NULL,NULL,NULL,NULL,NULL)";

            // The value comes back as a long through Convert.ToInt64, although the id is filtered
            // as int4 in Select; a DBNull scalar would throw InvalidCastException.
            return Convert.ToInt64(ExecuteScalar(wComando));
        }

    }
}
