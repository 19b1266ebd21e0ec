using DrateVio.Virtual.Types;
using System;
using System.Text;


namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>GerenciadoraRisco_SolicitarChecklist</see>
    /// </summary>
    public class GerenciadoraRisco_SolicitarChecklist : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public GerenciadoraRisco_SolicitarChecklist(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // Schema and table name are read by the base class to build every query, so they must
            // match the PostgreSQL table exactly.
            Schema = "public";
            Tabela = "gerenciadorarisco_solicitarchecklist";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de GerenciadoraRisco_SolicitarChecklist através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklist Select(
            int pid, params string[] pCamposCarregar)
        {
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int4", ComandoSql.OperadorRelacional.Igual, pid));

            // A null or empty field list falls through to the plain overload, which loads every
            // column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklist>(
                    wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklist>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de GerenciadoraRisco_SolicitarChecklist através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.GerenciadoraRisco_SolicitarChecklist Select(int pid)
        {
            // Passing null for the params array hands over a null array rather than an array
            // holding one null, so the full-record branch is taken.
            return Select(pid, null);
        }

        #endregion

        public long GeraSequencia()
        {
            String wComando;
            // The table name is passed as a literal and must stay in step with Tabela; the six
            // NULL arguments are passed as written.
            wComando = "SELECT fnc_sequence('gerenciadorarisco_solicitarchecklist',NULL,NULL,NULL,NULL,NULL,NULL)";

            return Convert.ToInt64(ExecuteScalar(wComando));
        }

    }
}
