using DrateVio.Virtual.Types.Ixlanor;
using System.Collections.Generic;
using System.Text;


namespace DrateVio.Virtual.DAL.Reinf
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Reinf_Declaracao_R4000_DeducoesInfo</see>
    /// </summary>
    public class Reinf_Declaracao_R4000_Deducoes : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Reinf_Declaracao_R4000_Deducoes(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // The table name is mixed case here; how it reaches PostgreSQL depends on how the base
            // class quotes it.
            Schema = "ixlanor";
            Tabela = "Reinf_Declaracao_R4000_Deducoes";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_DeducoesInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Deducoes Select(long pid, params string[] pCamposCarregar)
        {
            // The key is int8, so it is passed as a long.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int8", ComandoSql.OperadorRelacional.Igual, pid));

            // A null or empty field list falls through to the plain overload, which loads every
            // column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Deducoes>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Deducoes>(wWhere.ToString());
        }

        /// <summary>
        /// Busca os registros de Reinf_Declaracao_R4000_Deducoes através do pagamento.
        /// </summary>
        /// <param name="pIdPagamento">Identificador do pai</param>
        /// <returns>Lista de Reinf_Declaracao_R4000_Deducoes</returns>
        public List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Deducoes> SelectByPagamento(long pIdPagamento)
        {
            // A bare null would be ambiguous between the params overloads only if another array
            // overload existed, so the null here reaches the field-list overload and loads every
            // column.
            return SelectByPagamento(pIdPagamento, null);
        }

        /// <summary>
        /// Busca os registros de Reinf_Declaracao_R4000_Deducoes através do pagamento.
        /// </summary>
        /// <param name="pIdPagamento">Identificador do pai</param>
        /// <returns>Lista de Reinf_Declaracao_R4000_Deducoes</returns>
        public List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Deducoes> SelectByPagamento(long pIdPagamento,
            params string[] pCamposCarregar)
        {
            // Filters on the idpagamento foreign key, so all deductions of one payment are
            // returned as a list.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "idpagamento", "int8", ComandoSql.OperadorRelacional.Igual, pIdPagamento));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Deducoes>>(wWhere.ToString(), pCamposCarregar);
            return base.Select<List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Deducoes>>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_DeducoesInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Deducoes Select(long pid)
        {
            // Passing null for the params array loads the whole record.
            return Select(pid, null);
        }

        #endregion
    }
}
