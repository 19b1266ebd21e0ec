using DrateVio.Virtual.Types;
using System;
using System.Text;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>GerenciadoraRisco_Alerta</see>
    /// </summary>
    public class GerenciamentoRisco_opentechalerta : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public GerenciamentoRisco_opentechalerta(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // Schema and table name are read by the base class to build every query, so they must
            // match the PostgreSQL table exactly.
            Schema = "public";
            Tabela = "gerenciamentorisco_opentechalerta";
        }

        #endregion

        #region Métodos

        #region Select

        /// <summary>
        /// Localiza um registro de GerenciadoraRisco_Alerta através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.GerenciamentoRisco_opentechalerta Select(long pid,
            params string[] pCamposCarregar)
        {
            // This key is int8, unlike the int4 keys of the checklist tables, which is why pid is
            // a long.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int8", ComandoSql.OperadorRelacional.Igual, pid));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.GerenciamentoRisco_opentechalerta>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.GerenciamentoRisco_opentechalerta>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de GerenciadoraRisco_Alerta através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.GerenciamentoRisco_opentechalerta Select(long pid)
        {
            // Passing null for the params array hands over a null array, so every column is
            // loaded.
            return Select(pid, null);
        }

        /// <summary>
        /// Localiza um registro de GerenciadoraRisco_Alerta através da sequência, do código e da data da não conformidade.
        /// </summary>
        public DrateVio.Virtual.Types.GerenciamentoRisco_opentechalerta Select(long pSequencia,
            int pCdNConf, DateTime pDtNConf, params string[] pCamposCarregar)
        {
            // Looks up by the sequence, code and date triple instead of the id; all three
            // conditions are joined with AND.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia));
            // The int value is passed with the int8 type name to match the column.
            wWhere.AppendLine(ComandoSql.Where.Format(
                "cdnconf", "int8", ComandoSql.OperadorRelacional.Igual, pCdNConf,
                ComandoSql.OperadorLogico.AND));
            // The match is an exact equality on a timestamp, so the DateTime must carry the same
            // time part that was stored.
            wWhere.AppendLine(ComandoSql.Where.Format(
                "dtnconf", "timestamp", ComandoSql.OperadorRelacional.Igual, pDtNConf,
                ComandoSql.OperadorLogico.AND));


            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.GerenciamentoRisco_opentechalerta>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.GerenciamentoRisco_opentechalerta>(wWhere.ToString());
        }

        #endregion

        /// <summary>
        /// Cria uma nova sequência para a tabela em questão
        /// </summary>
        /// <returns>Id da nova seqüência</returns>
        public long GeraSequencia()
        {
            String wComando;
            // The table name is passed as a literal and must stay in step with Tabela.
            wComando = "SELECT fnc_sequence('gerenciamentorisco_opentechalerta',NULL,NULL,NULL,NULL,NULL,NULL)";

            return Convert.ToInt64(ExecuteScalar(wComando));
        }

        #endregion
    }
}
