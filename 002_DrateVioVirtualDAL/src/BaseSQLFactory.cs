using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Base of the DAL classes: runs SQL text on the connection it was made with (in its
    /// transaction, when one is open).
    /// </summary>
    public abstract class BaseSQLFactory : IDisposable
    {
        #region Construtores
        protected BaseSQLFactory(PelvivioConnection pConexao)
        {
            this.PelvivioConection = pConexao;
        }
        #endregion

        #region Propriedades
        public PelvivioConnection PelvivioConection { get; private set; }
        #endregion

        #region Metodos
        /// <summary>The first column of the first row: null when there is no row, DBNull for a null.</summary>
        public object ExecuteScalar(string pSql)
        {
            return Generico.ExecuteScalar(this.PelvivioConection, pSql);
        }

        /// <summary>The number of rows the command changed.</summary>
        public int ExecuteNonQuery(string pSql)
        {
            return this.PelvivioConection.Executar(pSql, null, c => c.ExecuteNonQuery());
        }

        /// <summary>See Generico.SelectByQueryString.</summary>
        public T SelectByQueryString<T>(string pSql)
        {
            return Generico.SelectByQueryString<T>(this.PelvivioConection, pSql);
        }

        public void Dispose()
        {
        }
        #endregion
    }
}
