using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// What every service needs of its database whatever the table: the connection set by the web
    /// method for the objects built without one, the server's clock and the client encoding. The
    /// queries themselves run through DAL.Generico.
    /// </summary>
    public class Generico
    {
        #region Campos
        [ThreadStatic]
        private static PelvivioConnection conexaoPadrao;
        #endregion

        #region Conexão padrão
        /// <summary>
        /// The connection that the web method of this thread set last (each request runs on its
        /// own thread); the config's "default" connection before any was set.
        /// </summary>
        public static PelvivioConnection DefaultConnection
        {
            get { return conexaoPadrao ?? PelvivioConnection.LoadFromConfig("default", "Log"); }
        }

        public static void SetDefaultConnection(PelvivioConnection pConexao)
        {
            conexaoPadrao = pConexao;
        }
        #endregion

        #region Servidor
        /// <summary>The database server's date and time, the clock every record is stamped with.</summary>
        public static DateTime DataHoraServidor(PelvivioConnection pConexao)
        {
            return Convert.ToDateTime(DAL.Generico.ExecuteScalar(pConexao, "select localtimestamp"));
        }

        /// <summary>The client encoding the server speaks to this connection (e.g. UTF8).</summary>
        public static string GetDBClientEncoding(PelvivioConnection pConexao)
        {
            return Convert.ToString(DAL.Generico.ExecuteScalar(pConexao, "show client_encoding"));
        }

        /// <summary>Reaches the database once; throws when it can't be reached.</summary>
        public static void TentaConectar(PelvivioConnection pConexao)
        {
            DAL.Generico.ExecuteScalar(pConexao, "select 1");
        }
        #endregion
    }
}
