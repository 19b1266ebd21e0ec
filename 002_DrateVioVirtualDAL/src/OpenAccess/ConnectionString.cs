using System.Text;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Builds a connection string from its parts (ProjectInstaller): host, port, user, password,
    /// database and any further "key=value;..." text.
    /// </summary>
    public class ConnectionString
    {
        #region Construtores
        /// <summary>The text is the same for every provider; pProviderName is not kept.</summary>
        public ConnectionString(string pProviderName)
        {
        }
        #endregion

        #region Propriedades
        public string Servidor { get; set; }
        public int Porta { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string NomeBanco { get; set; }
        public string ParametrosAdicionais { get; set; }
        #endregion

        #region Metodos
        public override string ToString()
        {
            var lTexto = new StringBuilder();
            lTexto.AppendFormat("Host={0};Port={1};Database={2};User Id={3};Password={4}", this.Servidor, this.Porta, this.NomeBanco, this.Usuario, this.Senha);
            if (!string.IsNullOrEmpty(this.ParametrosAdicionais))
                lTexto.Append(';').Append(this.ParametrosAdicionais.TrimStart(';'));
            return lTexto.ToString();
        }
        #endregion
    }
}
