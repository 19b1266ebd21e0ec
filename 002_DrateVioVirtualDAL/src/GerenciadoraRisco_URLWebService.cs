using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The homologation and production addresses of a risk manager's web service
    /// (public.gerenciadorarisco_urlwebservice).
    /// </summary>
    public class GerenciadoraRisco_URLWebService : BaseDALFactory
    {
        #region Construtores
        public GerenciadoraRisco_URLWebService(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "gerenciadorarisco_urlwebservice";
        }
        #endregion

        #region Select
        /// <summary>The addresses of the risk manager pIdGerenciadoraRisco; id 0 when there are none.</summary>
        public Types.GerenciadoraRisco_URLWebService SelectByGerenciadoraRisco(int pIdGerenciadoraRisco)
        {
            return base.Select<Types.GerenciadoraRisco_URLWebService>(ComandoSql.Where.Format("idgerenciadorarisco", "int4", ComandoSql.OperadorRelacional.Igual, pIdGerenciadoraRisco));
        }
        #endregion
    }
}
