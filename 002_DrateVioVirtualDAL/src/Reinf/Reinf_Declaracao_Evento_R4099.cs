using DrateVio.Virtual.Types.Ixlanor;
using System.Text;


namespace DrateVio.Virtual.DAL.Reinf
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Reinf_Declaracao_Evento_R4099Info</see>
    /// </summary>
    public class Reinf_Declaracao_Evento_R4099 : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Reinf_Declaracao_Evento_R4099(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // This type lives in the ixlanor schema rather than public, so both values must be
            // set together.
            Schema = "ixlanor";
            Tabela = "reinf_declaracao_evento_r4099";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_Evento_R4099Info através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R4099 Select(long pid, params string[] pCamposCarregar)
        {
            // The key is int8, so it is passed as a long.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int8", ComandoSql.OperadorRelacional.Igual, pid));

            // A null or empty field list falls through to the plain overload, which loads every
            // column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R4099>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R4099>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_Evento_R4099Info através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R4099 Select(long pid)
        {
            // Passing null for the params array loads the whole record; this class has no
            // GeraSequencia.
            return Select(pid, null);
        }

        #endregion
    }
}
