/*
 * Reads transporte_escolta rows keyed by grupo, empresa, diferenciadornumero, numero and
 * sequencia, and gets new values from fnc_sequence. The five-key Select matches one row. The
 * four-key overload leaves out sequencia and returns a List of every row with that number. Both
 * build AND-joined equality conditions and pick an inherited Select overload depending on whether
 * a field list was given.
 */
using DrateVio.Virtual.Types;
using System;
using System.Collections.Generic;
using System.Text;


namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Transporte_escolta</see>
    /// </summary>
    public class Transporte_escolta : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Transporte_escolta(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "transporte_escolta";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de Transporte_escolta através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Transporte_escolta Select(int pGrupo, int pEmpresa, int pDiferenciadorNumero, long pNumero, int pSequencia,
            params string[] pCamposCarregar)
        {
            StringBuilder wWhere = new StringBuilder();
            // Only this first condition omits the logical operator; each condition after it passes
            // AND.
            wWhere.AppendLine(ComandoSql.Where.Format(
                "grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            wWhere.AppendLine(ComandoSql.Where.Format(
                "empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa,
                ComandoSql.OperadorLogico.AND));
            wWhere.AppendLine(ComandoSql.Where.Format(
                "diferenciadornumero", "int4", ComandoSql.OperadorRelacional.Igual, pDiferenciadorNumero,
                ComandoSql.OperadorLogico.AND));
            // numero is compared as int8 to match the long parameter, while the other key columns
            // are int4.
            wWhere.AppendLine(ComandoSql.Where.Format(
                "numero", "int8", ComandoSql.OperadorRelacional.Igual, pNumero,
                ComandoSql.OperadorLogico.AND));
            wWhere.AppendLine(ComandoSql.Where.Format(
                "sequencia", "int4", ComandoSql.OperadorRelacional.Igual, pSequencia,
                ComandoSql.OperadorLogico.AND));

            // Any non-empty field list is passed on. A null or empty list loads the record through
            // the overload without fields.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Transporte_escolta>(
                    wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Transporte_escolta>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Transporte_escolta através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Transporte_escolta Select(int pGrupo, int pEmpresa, int pDiferenciadorNumero, long pNumero, int pSequencia)
        {
            // With six arguments the four-key list overload cannot apply, because pSequencia is an
            // int and not a string, so this resolves to the single-record Select. The null becomes
            // a null field array and takes the no-field-list path.
            return Select(pGrupo, pEmpresa, pDiferenciadorNumero, pNumero, pSequencia, null);
        }

        /// <summary>
        /// Selects the specified p grupo.
        /// </summary>
        /// <param name="pGrupo">The p grupo.</param>
        /// <param name="pEmpresa">The p empresa.</param>
        /// <param name="pDiferenciadorNumero">The p diferenciador numero.</param>
        /// <param name="pNumero">The p numero.</param>
        /// <param name="pCamposCarregar">The p campos carregar.</param>
        public List<DrateVio.Virtual.Types.Transporte_escolta> Select(int pGrupo, int pEmpresa, int pDiferenciadorNumero, long pNumero, params string[] pCamposCarregar)
        {
            // These are the same conditions as the single-record lookup without sequencia. For
            // example, Select(1, 2, 0, 500) matches every sequencia of numero 500 in grupo 1,
            // empresa 2, diferenciadornumero 0. Five int arguments still reach the single-record
            // overload. A string after numero, as in Select(1, 2, 0, 500, "campo"), reaches this
            // one.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            wWhere.AppendLine(ComandoSql.Where.Format(
                "empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa,
                ComandoSql.OperadorLogico.AND));
            wWhere.AppendLine(ComandoSql.Where.Format(
                "diferenciadornumero", "int4", ComandoSql.OperadorRelacional.Igual, pDiferenciadorNumero,
                ComandoSql.OperadorLogico.AND));
            wWhere.AppendLine(ComandoSql.Where.Format(
                "numero", "int8", ComandoSql.OperadorRelacional.Igual, pNumero,
                ComandoSql.OperadorLogico.AND));

            // Asking the base for a List of the type returns every matching row rather than one
            // record.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<List<DrateVio.Virtual.Types.Transporte_escolta>>(wWhere.ToString(), pCamposCarregar);
            return base.Select<List<DrateVio.Virtual.Types.Transporte_escolta>>(wWhere.ToString());
        }

        #endregion

        public long GeraSequencia()
        {
            String wComando;
            wComando = "SELECT fnc_sequence('transporte_escolta',NULL,NULL,NULL,NULL,NULL,NULL)";

            // Convert.ToInt64 turns the function's scalar into a long; a DBNull result would throw
            // InvalidCastException.
            return Convert.ToInt64(ExecuteScalar(wComando));
        }

    }
}
