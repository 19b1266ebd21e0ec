using DrateVio.Virtual.Types.Ixlanor;
using System.Text;


namespace DrateVio.Virtual.DAL.Reinf
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Reinf_Declaracao_R4000_BeneficiarioInfo</see>
    /// </summary>
    public class Reinf_Declaracao_R4000_Beneficiario : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Reinf_Declaracao_R4000_Beneficiario(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // The table name is mixed case here, unlike the lower-case names elsewhere; how it
            // reaches PostgreSQL depends on how the base class quotes it.
            Schema = "ixlanor";
            Tabela = "Reinf_Declaracao_R4000_Beneficiario";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_BeneficiarioInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario Select(long pid, params string[] pCamposCarregar)
        {
            // The key is int8, so it is passed as a long.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int8", ComandoSql.OperadorRelacional.Igual, pid));

            // A null or empty field list falls through to the plain overload, which loads every
            // column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_BeneficiarioInfo através do evento.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario SelectByEvento(long pidEvento, params string[] pCamposCarregar)
        {
            // Filters on the event foreign key but returns a single record, so the base decides
            // what happens when an event has several beneficiaries.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "idreinfdeclaracaoevento", "int8", ComandoSql.OperadorRelacional.Igual, pidEvento));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_R4000_BeneficiarioInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Beneficiario Select(long pid)
        {
            // Passing null for the params array loads the whole record.
            return Select(pid, null);
        }

        #endregion
    }
}
