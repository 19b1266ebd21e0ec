using System.Net;
using DrateVio.Virtual.Util.Structs;

namespace DrateVio.Virtual.Util.Helpers
{
    public static class Network
    {
        #region CreateWebProxy
        /// <summary>
        /// O proxy das configurações, com credenciais quando há usuário. Sem configuração ou sem
        /// endereço devolve null, e a chamada segue sem proxy próprio.
        /// </summary>
        public static WebProxy CreateWebProxy(ProxySettings pProxySettings)
        {
            if (pProxySettings == null || string.IsNullOrWhiteSpace(pProxySettings.Endereco))
                return null;

            var lProxy = new WebProxy(pProxySettings.Endereco, pProxySettings.Porta);
            if (!string.IsNullOrEmpty(pProxySettings.Usuario))
                lProxy.Credentials = new NetworkCredential(pProxySettings.Usuario, pProxySettings.Senha);
            return lProxy;
        }
        #endregion
    }
}
