using System;
using System.Data.Common;
using System.Text;

namespace DrateVio.Helpers
{
    /// <summary>
    /// As partes de uma connection string do PostgreSQL (servidor, porta, banco, usuário, senha,
    /// schema); o que sobra fica em ParametrosAdicionais, no formato "chave=valor;...".
    /// </summary>
    public class hConnectionString
    {
        #region Construtores
        public hConnectionString()
        {
        }

        /// <summary>
        /// Lê a connection string; aceita os nomes de chave do Npgsql e do Devart (host/server,
        /// user id/username, password/pwd, schema/search path). pProviderName não muda a leitura.
        /// </summary>
        public hConnectionString(string pProviderName, string pConnectionString)
        {
            var lBuilder = new DbConnectionStringBuilder { ConnectionString = pConnectionString };
            var lAdicionais = new StringBuilder();
            foreach (string lChave in lBuilder.Keys)
            {
                string lValor = Convert.ToString(lBuilder[lChave]);
                switch (lChave.ToLowerInvariant())
                {
                    case "host":
                    case "server":
                        this.Servidor = lValor;
                        break;
                    case "port":
                        this.Porta = Convert.ToInt32(lValor);
                        break;
                    case "database":
                        this.NomeBanco = lValor;
                        break;
                    case "user id":
                    case "userid":
                    case "username":
                    case "user name":
                    case "user":
                        this.Usuario = lValor;
                        break;
                    case "password":
                    case "pwd":
                        this.Senha = lValor;
                        break;
                    case "schema":
                    case "search path":
                    case "searchpath":
                        this.Schema = lValor;
                        break;
                    default:
                        lAdicionais.Append(lChave).Append('=').Append(lValor).Append(';');
                        break;
                }
            }
            this.ParametrosAdicionais = lAdicionais.ToString().TrimEnd(';');
        }
        #endregion

        #region Propriedades
        public string Servidor { get; set; }
        public int Porta { get; set; }
        public string NomeBanco { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string Schema { get; set; }
        public string ParametrosAdicionais { get; set; }
        #endregion
    }
}
