/*
 * Holds the address, port and credentials of a proxy server. All four are plain settable
 * properties, so either constructor may be followed by further changes.
 */
namespace DrateVio.Virtual.Util.Structs
{
    /// <summary>
    /// Servidor proxy pelo qual os web services externos são chamados (Network.CreateWebProxy).
    /// </summary>
    public class ProxySettings
    {
        #region Construtores
        public ProxySettings()
        {
            // Only the port gets a default, 8080; address, user and password stay null until set.
            this.Porta = 8080;
        }

        /// <summary>
        /// Stores the four values as given, without checks.
        /// </summary>
        public ProxySettings(string pEndereco, int pPorta, string pUsuario, string pSenha)
        {
            this.Endereco = pEndereco;
            this.Porta = pPorta;
            this.Usuario = pUsuario;
            this.Senha = pSenha;
        }
        #endregion

        #region Propriedades
        public string Endereco { get; set; }
        public int Porta { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        #endregion
    }
}
