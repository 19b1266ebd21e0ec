using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The login, password and platform token of a risk manager for a company
    /// (public.gerenciadorarisco_configuracao).
    /// </summary>
    public class GerenciadoraRisco_Configuracao : BaseDALFactory
    {
        #region Construtores
        public GerenciadoraRisco_Configuracao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "gerenciadorarisco_configuracao";
        }
        #endregion

        #region Select
        /// <summary>The configuration of the risk manager pIdGerenciadoraRisco for the company; id 0 when there is none.</summary>
        public Types.GerenciadoraRisco_Configuracao Select(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco)
        {
            StringBuilder vClausula = new StringBuilder();
            vClausula.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            vClausula.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("idgerenciadorarisco", "int4", ComandoSql.OperadorRelacional.Igual, pIdGerenciadoraRisco, ComandoSql.OperadorLogico.AND));
            return base.Select<Types.GerenciadoraRisco_Configuracao>(vClausula.ToString());
        }
        #endregion
    }
}
