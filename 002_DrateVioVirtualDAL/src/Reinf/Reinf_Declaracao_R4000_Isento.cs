using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.DAL;
using System.Collections.Generic;
using System.Text;


namespace DrateVio.Virtual.DAL.Reinf
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Reinf_Declaracao_R4000_IsentoInfo</see>
    /// </summary>
    public class Reinf_Declaracao_R4000_Isento : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Reinf_Declaracao_R4000_Isento(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // The table name is mixed case here; how it reaches PostgreSQL depends on how the base
            // class quotes it.
            Schema = "ixlanor";
            Tabela = "Reinf_Declaracao_R4000_Isento";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_IsentoInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento Select(long pid, params string[] pCamposCarregar)
        {
            // The key is int8, so it is passed as a long.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int8", ComandoSql.OperadorRelacional.Igual, pid));

            // A null or empty field list falls through to the plain overload, which loads every
            // column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_IsentoInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento Select(long pid)
        {
            // Passing null for the params array loads the whole record.
            return Select(pid, null);
        }

        /// <summary>
        /// Busca os registros de Reinf_Declaracao_R4000_Isento através do pagamento.
        /// </summary>
        /// <param name="pIDPagamento">Identificador do pai</param>
        /// <returns>Lista de Reinf_Declaracao_R4000_Isento</returns>
        public List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento> SelectByPagamento(long pIDPagamento)
        {
            // The cast to string[] makes the null bind as the whole params array rather than as a
            // single element.
            return SelectByPagamento(pIDPagamento, (string[])null);
        }

        /// <summary>
        /// Busca os registros de Reinf_Declaracao_R4000_Isento através do pagamento.
        /// </summary>
        /// <param name="pIDPagamento">Identificador do pai</param>
        /// <param name="pCamposCarregar">Campos para carregar</param>
        /// <returns>Lista de Reinf_Declaracao_R4000_Isento</returns>
        public List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento> SelectByPagamento(long pIDPagamento,
            params string[] pCamposCarregar)
        {
            // Filters on the idpagamento foreign key, so all exemptions of one payment are
            // returned as a list.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "idpagamento", "int8", ComandoSql.OperadorRelacional.Igual, pIDPagamento));

            // A List type argument makes the base return every matching row, and a null or empty
            // field list loads every column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento>>(wWhere.ToString(), pCamposCarregar);
            return base.Select<List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento>>(wWhere.ToString());
        }

        #endregion
    }
}
