using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// What every service needs of its database whatever the table: the connection set by the web
    /// method for the objects built without one, the server's clock, the client encoding, and a
    /// query whose rows come back as a reader, one object or a list of objects.
    /// </summary>
    public class Generico : IDisposable
    {
        #region Campos
        [ThreadStatic]
        private static PelvivioConnection conexaoPadrao;

        /// <summary>The last reader handed out on this thread, for CloseConnection.</summary>
        [ThreadStatic]
        private static DbDataReader leitorAberto;

        private readonly PelvivioConnection conexao;
        private readonly List<DbDataReader> leitores = new List<DbDataReader>();
        #endregion

        #region Construtores
        public Generico(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        #endregion

        #region Conexão padrão
        /// <summary>
        /// The connection that the web method of this thread set last (each request runs on its
        /// own thread); null before any was set.
        /// </summary>
        public static PelvivioConnection DefaultConnection
        {
            get { return conexaoPadrao; }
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
            return Convert.ToDateTime(ExecuteScalar(pConexao, "select localtimestamp"));
        }

        /// <summary>The client encoding the server speaks to this connection (e.g. UTF8).</summary>
        public static string GetDBClientEncoding(PelvivioConnection pConexao)
        {
            return Convert.ToString(ExecuteScalar(pConexao, "show client_encoding"));
        }

        /// <summary>Reaches the database once; throws when it can't be reached.</summary>
        public static void TentaConectar(PelvivioConnection pConexao)
        {
            ExecuteScalar(pConexao, "select 1");
        }
        #endregion

        #region Consultas
        /// <summary>The first column of the first row; DBNull when the row holds null, null with no row.</summary>
        public static object ExecuteScalar(PelvivioConnection pConexao, string pSql)
        {
            return pConexao.Executar(pSql, null, c => c.ExecuteScalar());
        }

        /// <summary>
        /// The rows of pSql as T: a DbDataReader over all of them, a List of objects (one a row), or
        /// one object filled from the first row (null with no row). A column fills the property
        /// whose AtributoCampo names it, else the property of its name (case ignored).
        /// </summary>
        public static T SelectByQueryString<T>(PelvivioConnection pConexao, string pSql)
        {
            DataTable lTabela = pConexao.Executar(pSql, null, c =>
            {
                var lResultado = new DataTable();
                using (DbDataReader lLeitor = c.ExecuteReader())
                    lResultado.Load(lLeitor);
                return lResultado;
            });

            if (typeof(T).IsAssignableFrom(typeof(DataTableReader)))
            {
                DbDataReader lLeitor = lTabela.CreateDataReader();
                leitorAberto = lLeitor;
                return (T)(object)lLeitor;
            }

            if (typeof(IList).IsAssignableFrom(typeof(T)) && typeof(T).IsGenericType)
            {
                Type lTipoItem = typeof(T).GetGenericArguments()[0];
                IList lLista = (IList)Activator.CreateInstance(typeof(T));
                foreach (DataRow lLinha in lTabela.Rows)
                    lLista.Add(Preencher(lTipoItem, lLinha));
                return (T)lLista;
            }

            return lTabela.Rows.Count == 0 ? default(T) : (T)Preencher(typeof(T), lTabela.Rows[0]);
        }

        /// <summary>As the static form, on this object's connection; its readers close with it.</summary>
        public T SelectByQueryString<T>(string pSql)
        {
            T lRetorno = SelectByQueryString<T>(this.conexao, pSql);
            if (lRetorno is DbDataReader)
                this.leitores.Add((DbDataReader)(object)lRetorno);
            return lRetorno;
        }

        /// <summary>Closes the last reader that SelectByQueryString handed out on this thread.</summary>
        public static void CloseConnection()
        {
            if (leitorAberto != null)
            {
                leitorAberto.Dispose();
                leitorAberto = null;
            }
        }

        public void Dispose()
        {
            foreach (DbDataReader lLeitor in this.leitores)
                lLeitor.Dispose();
            this.leitores.Clear();
        }
        #endregion

        #region Métodos Privados
        private static object Preencher(Type pTipo, DataRow pLinha)
        {
            if (pTipo.IsPrimitive || pTipo == typeof(string) || pTipo == typeof(decimal) || pTipo == typeof(DateTime))
                return Converter(pLinha[0], pTipo);

            object lObjeto = Activator.CreateInstance(pTipo);
            foreach (PropertyInfo lPropriedade in pTipo.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
            {
                AtributoCampo lCampo = lPropriedade.GetCustomAttributes(typeof(AtributoCampo), true).OfType<AtributoCampo>().FirstOrDefault();
                string lNome = lCampo != null && !string.IsNullOrEmpty(lCampo.NomeCampo) ? lCampo.NomeCampo : lPropriedade.Name;
                DataColumn lColuna = pLinha.Table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, lNome, StringComparison.OrdinalIgnoreCase));
                if (lColuna != null)
                    lPropriedade.SetValue(lObjeto, Converter(pLinha[lColuna], lPropriedade.PropertyType), null);
            }
            return lObjeto;
        }

        private static object Converter(object pValor, Type pTipo)
        {
            Type lTipo = Nullable.GetUnderlyingType(pTipo) ?? pTipo;
            if (pValor == null || pValor is DBNull)
                return pTipo.IsValueType && Nullable.GetUnderlyingType(pTipo) == null ? Activator.CreateInstance(pTipo) : null;
            if (lTipo.IsInstanceOfType(pValor))
                return pValor;
            if (lTipo.IsEnum)
                return Enum.ToObject(lTipo, Convert.ToInt64(pValor));
            return Convert.ChangeType(pValor, lTipo);
        }
        #endregion
    }
}
