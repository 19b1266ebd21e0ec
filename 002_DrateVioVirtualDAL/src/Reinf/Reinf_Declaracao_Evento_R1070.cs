using DrateVio.Virtual.Types.Ixlanor;
using System;
using System.Text;


namespace DrateVio.Virtual.DAL.Reinf
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Reinf_Declaracao_Evento_R1070Info</see>
    /// </summary>
    public class Reinf_Declaracao_Evento_R1070 : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Reinf_Declaracao_Evento_R1070(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // This type lives in the ixlanor schema rather than public, so both values must be
            // set together.
            Schema = "ixlanor";
            Tabela = "reinf_declaracao_evento_r1070";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_Evento_R1070Info através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R1070 Select(long pidreiNFdeclaRacaoEventor1070, params string[] pCamposCarregar)
        {
            // The key column is named idreinfdeclaracaoeventor1070 rather than id; the parameter's
            // mixed casing does not affect the column name.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "idreinfdeclaracaoeventor1070", "int8", ComandoSql.OperadorRelacional.Igual, pidreiNFdeclaRacaoEventor1070));

            // A null or empty field list falls through to the plain overload, which loads every
            // column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R1070>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R1070>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_Evento_R1070Info através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R1070 Select(long pidreiNFdeclaRacaoEventor1070)
        {
            // Passing null for the params array loads the whole record.
            return Select(pidreiNFdeclaRacaoEventor1070, null);
        }

        #endregion

        public long GeraSequencia()
        {
            // Always throws, so any caller that tries to number this table fails at run time.
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"Reinf_Declaracao_Evento_R1070\": Tabela inexistente");
        }
    }
}
