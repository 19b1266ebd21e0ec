namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>PagBem's login (sent as form fields): the configured user and password.</summary>
    public class Token : BasePagBem
    {
        public object GerarToken(Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            return new System.Collections.Generic.Dictionary<string, object>()
            {
                { "grant_type", "password" }, { "username", pConfiguracao.Login.Usuario }, { "password", pConfiguracao.Login.Senha }
            };
        }
    }
}
