using DrateVio.Virtual.Types.Ixlanor;
using System;
using System.Text;


namespace DrateVio.Virtual.DAL.Reinf
{
    /// <summary>
    /// Classe responsável por transportar dados do tipo <see>Reinf_Declaracao_Evento_R1070ProcessoInfo</see>
    /// </summary>
    public class Reinf_Declaracao_Evento_R1070_Processo : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public Reinf_Declaracao_Evento_R1070_Processo(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
            // This type lives in the ixlanor schema rather than public, so both values must be
            // set together.
            Schema = "ixlanor";
            Tabela = "reinf_declaracao_evento_r1070_processo";
        }

        #endregion

        #region Select

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_Evento_R1070ProcessoInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R1070_Processo Select(long pid, params string[] pCamposCarregar)
        {
            // The key is int8, so it is passed as a long.
            StringBuilder wWhere = new StringBuilder();
            wWhere.AppendLine(ComandoSql.Where.Format(
                "id", "int8", ComandoSql.OperadorRelacional.Igual, pid));

            // A null or empty field list falls through to the plain overload, which loads every
            // column.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R1070_Processo>(wWhere.ToString(), pCamposCarregar);
            return base.Select<DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R1070_Processo>(wWhere.ToString());
        }

        /// <summary>
        /// Localiza um registro de Reinf_Declaracao_Evento_R1070ProcessoInfo através de sua chave primária.
        /// </summary>
        public DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_Evento_R1070_Processo Select(long pid)
        {
            // Passing null for the params array loads the whole record.
            return Select(pid, null);
        }

        #endregion

        public long GeraSequencia()
        {
            // Always throws, so any caller that tries to number this table fails at run time.
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"ixlanor.reinf_declaracao_evento_r1070_processo\": Tabela inexistente");
        }
    }
}
