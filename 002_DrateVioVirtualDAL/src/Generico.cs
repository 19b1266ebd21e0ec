using System;
using System.Data.Common;
using DrateVio.Virtual.DAL.Util;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Runs any SQL text on a connection and maps its rows (Util.Mapeamento). A DbDataReader
    /// asked for stays open until it is disposed, the Generico that opened it is disposed, or
    /// CloseConnection closes the last one opened on this thread.
    /// </summary>
    public class Generico : IDisposable
    {
        #region Campos
        [ThreadStatic]
        private static DbDataReader leitorAberto;

        private readonly PelvivioConnection conexao;
        private DbDataReader leitor;
        #endregion

        #region Construtores
        public Generico(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        #endregion

        #region Metodos
        public T SelectByQueryString<T>(string pSql)
        {
            T lRetorno = SelectByQueryString<T>(this.conexao, pSql);
            if (lRetorno is DbDataReader)
                this.leitor = (DbDataReader)(object)lRetorno;
            return lRetorno;
        }

        /// <summary>
        /// The rows of pSql as T: the open DbDataReader itself, a List&lt;X&gt; of every row, or
        /// the first row as an X (a new X when there is none).
        /// </summary>
        public static T SelectByQueryString<T>(PelvivioConnection pConexao, string pSql)
        {
            if (typeof(T) == typeof(DbDataReader))
            {
                leitorAberto = pConexao.AbrirLeitor(pSql);
                return (T)(object)leitorAberto;
            }
            using (DbDataReader lLeitor = pConexao.AbrirLeitor(pSql))
                return (T)Mapeamento.Ler(lLeitor, typeof(T));
        }

        public static object ExecuteScalar(PelvivioConnection pConexao, string pSql)
        {
            return pConexao.Executar(pSql, null, c => c.ExecuteScalar());
        }

        /// <summary>Closes the last DbDataReader opened on this thread, and its connection.</summary>
        public static void CloseConnection()
        {
            if (leitorAberto != null)
                leitorAberto.Dispose();
            leitorAberto = null;
        }

        public void Dispose()
        {
            if (this.leitor != null)
                this.leitor.Dispose();
        }
        #endregion
    }
}
