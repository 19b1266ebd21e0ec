namespace DrateVio.Virtual.BLL.IntegracaoValePedagio.PagBem
{
    /// <summary>PagBem's login for the toll vouchers (sent as form fields): the configured user and password.</summary>
    public class Token : BaseBLL
    {
        public object GerarToken(Types.ConfiguracaoIntegracao pConfiguracao)
        {
            return new System.Collections.Generic.Dictionary<string, object>()
            {
                { "grant_type", "password" }, { "username", pConfiguracao.Login.Usuario }, { "password", pConfiguracao.Login.Senha }
            };
        }
    }
}
