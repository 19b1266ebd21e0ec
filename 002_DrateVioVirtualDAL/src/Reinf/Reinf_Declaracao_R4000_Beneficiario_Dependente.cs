using DrateVio.Virtual.Types.Ixlanor;
using System.Collections.Generic;
using System.Text;


namespace DrateVio.Virtual.DAL.Reinf
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Reinf_Declaracao_R4000_Beneficiario_dependenteInfo</see>
    /// </summary>
    public class Reinf_Declaracao_R4000_Beneficiario_Dependente : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Reinf_Declaracao_R4000_Beneficiario_Dependente(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // The table name is mixed case here; how it reaches PostgreSQL depends on how the base
            // class quotes it.
            Schema = "ixlanor";
            Tabela = "Reinf_Declaracao_R4000_Beneficiario_dependente";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_Beneficiario_dependenteInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario_Dependente Select(long pid, params string[] pCamposCarregar)
        {
            // The key is int8, so it is passed as a long.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int8", ComandoSql.OperadorRelacional.Igual, pid));

            // A null or empty field list falls through to the plain overload, which loads every
            // column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario_Dependente>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario_Dependente>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_Beneficiario_dependenteInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario_Dependente Select(long pid)
        {
            // Passing null for the params array loads the whole record.
            return Select(pid, null);
        }


        /// <summary>
        /// Localiza os registros pelo idBeneficiario.
        /// </summary>
        /// <param name="pidBeneficiario">The p id beneficiario.</param>
        /// <param name="pCamposCarregar">The p campos carregar.</param>
        public List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario_Dependente> SelectByBeneficiario(long pidBeneficiario, params string[] pCamposCarregar)
        {
            // Loads every dependant of one beneficiary through the idbeneficiario foreign key; the
            // List type makes the base return all rows.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "idbeneficiario", "int8", ComandoSql.OperadorRelacional.Igual, pidBeneficiario));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario_Dependente>>(wWhere.ToString(), pCamposCarregar);
            return base.Select<List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario_Dependente>>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza os registros pelo idBeneficiario.
        /// </summary>
        /// <param name="pidBeneficiario">The p id beneficiario.</param>
        public List<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario_Dependente> SelectByBeneficiario(long pidBeneficiario)
        {
            // Passing null explicitly selects the params overload with no field list, so every
            // column is loaded.
            return SelectByBeneficiario(pidBeneficiario, null);
        }

        #endregion
    }
}
