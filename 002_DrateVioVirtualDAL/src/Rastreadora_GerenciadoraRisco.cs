/*
 * Looks up rows of rastreadora_gerenciadorarisco by a code string and a risk manager id, and gets
 * new values from fnc_sequence. Select takes both key parts and has no field-list overload, so the
 * whole record is always requested.
 */
using DrateVio.Virtual.Types;
using System;
using System.Text;


namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Rastreadora_GerenciadoraRisco</see>
    /// </summary>
    public class Rastreadora_GerenciadoraRisco : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Rastreadora_GerenciadoraRisco(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "rastreadora_gerenciadorarisco";
        }

        #endregion

        #region Select
        /// <summary>
        /// Localiza um registro de Rastreadora_GerenciadoraRisco através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Rastreadora_GerenciadoraRisco Select(string pCnpjCpfCodigo, int pIdGerenciadoraRisco)
        {
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "idgerenciadorarisco", "int4", ComandoSql.OperadorRelacional.Igual, pIdGerenciadoraRisco));
            // The code is compared as varchar and joined with AND, so a row matches only when both
            // the manager id and the exact code string are equal.
            wWhere.AppendLine(ComandoSql.Where.Format(
                "cnpjcpfcodigo", "varchar", ComandoSql.OperadorRelacional.Igual, pCnpjCpfCodigo,
                ComandoSql.OperadorLogico.AND));
                

            return base.Select<DrateVio.Virtual.Types.Rastreadora_GerenciadoraRisco>(wWhere.ToString());
        }

        #endregion

        public long GeraSequencia()
        {
            String wComando;
            wComando = "SELECT fnc_sequence('rastreadora_gerenciadorarisco',NULL,NULL,NULL,NULL,NULL,NULL)";

            // The scalar from fnc_sequence is converted with Convert.ToInt64; a DBNull result
            // would throw InvalidCastException.
            return Convert.ToInt64(ExecuteScalar(wComando));
        }

    }
}
