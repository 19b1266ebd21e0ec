using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.Util;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Base of the business classes: the connection they work on and the columns that the next
    /// Select loads (AddColumn). Disposing a business object leaves the connection open, since
    /// the caller shares it with the objects it opens next.
    /// </summary>
    public abstract class BaseBLL : IDisposable
    {
        #region Propriedades
        public PelvivioConnection Conexao { get; protected set; }

        /// <summary>Columns asked for by AddColumn; empty loads every column.</summary>
        protected List<string> Colunas { get; private set; }
        #endregion

        #region Construtores
        /// <summary>Works on the connection set by Generico.SetDefaultConnection.</summary>
        protected BaseBLL() : this(Generico.DefaultConnection)
        {
        }

        protected BaseBLL(PelvivioConnection pConexao)
        {
            this.Conexao = pConexao;
            this.Colunas = new List<string>();
        }
        #endregion

        #region Métodos
        /// <summary>A column enum member names its column (lower case in the database).</summary>
        protected void AdicionarColuna(Enum pColuna)
        {
            string lColuna = pColuna.ToString().ToLower();
            if (!this.Colunas.Contains(lColuna))
                this.Colunas.Add(lColuna);
        }

        /// <summary>The columns for the next Select, then cleared so the next call starts afresh.</summary>
        protected string[] ColunasCarregar()
        {
            string[] lColunas = this.Colunas.ToArray();
            this.Colunas.Clear();
            return lColunas;
        }

        public virtual void Dispose()
        {
            this.Colunas.Clear();
        }
        #endregion

        #region Consultas
        /// <summary>
        /// The rows of pSql (values in pParametros) as T, each with HasRow set where T has it.
        /// </summary>
        protected List<T> Consultar<T>(string pSql, params NpgsqlParameter[] pParametros)
        {
            List<T> lLista = this.Conexao.Executar(pSql, pParametros, c =>
            {
                using (DbDataReader lLeitor = c.ExecuteReader())
                {
                    if (!Simples(typeof(T)))
                        return (List<T>)Mapeamento.Ler(lLeitor, typeof(List<T>));
                    var lValores = new List<T>();
                    while (lLeitor.Read())
                        lValores.Add((T)Cast.ToType(lLeitor.GetValue(0), typeof(T)));
                    return lValores;
                }
            });
            PropertyInfo lHasRow = typeof(T).GetProperty("HasRow", typeof(bool));
            if (lHasRow != null && lHasRow.CanWrite)
                foreach (T lItem in lLista)
                    lHasRow.SetValue(lItem, true, null);
            return lLista;
        }

        /// <summary>The first row of pSql as T; a new T (HasRow false, keys zero) when there is none.</summary>
        protected T ConsultarUm<T>(string pSql, params NpgsqlParameter[] pParametros) where T : new()
        {
            List<T> lLista = this.Consultar<T>(pSql, pParametros);
            return lLista.Count > 0 ? lLista[0] : new T();
        }

        protected object Escalar(string pSql, params NpgsqlParameter[] pParametros)
        {
            return this.Conexao.Executar(pSql, pParametros, c => c.ExecuteScalar());
        }

        protected int Executar(string pSql, params NpgsqlParameter[] pParametros)
        {
            return this.Conexao.Executar(pSql, pParametros, c => c.ExecuteNonQuery());
        }

        /// <summary>The columns asked for by AddColumn as a select list ("*" with none).</summary>
        protected string ListaColunas()
        {
            string[] lColunas = this.ColunasCarregar();
            return lColunas.Length == 0 ? "*" : string.Join(", ", lColunas);
        }

        protected static NpgsqlParameter Parametro(string pNome, object pValor)
        {
            return new NpgsqlParameter(pNome, pValor ?? DBNull.Value);
        }
        #endregion

        #region Gravação
        /// <summary>Writes pObjeto as a new row of pTabela, a column a property (see Valores).</summary>
        protected void Inserir(string pTabela, object pObjeto)
        {
            List<KeyValuePair<string, object>> lValores = this.Valores(pTabela, pObjeto);
            string lSql = string.Format("insert into {0} ({1}) values ({2})", pTabela,
                string.Join(", ", lValores.Select(v => v.Key)), string.Join(", ", lValores.Select((v, i) => "@p" + i)));
            this.Executar(lSql, lValores.Select((v, i) => Parametro("p" + i, v.Value)).ToArray());
        }

        /// <summary>
        /// Writes the columns of pObjeto to the row of pTabela found by the columns pChave: of a
        /// BaseTypes, as DAL's Update, only those set since it was loaded or made (all when none is).
        /// </summary>
        protected int Atualizar(string pTabela, object pObjeto, params string[] pChave)
        {
            List<KeyValuePair<string, object>> lValores = this.Valores(pTabela, pObjeto, pChave);
            var lParametros = lValores.Select((v, i) => Parametro("p" + i, v.Value)).ToArray();
            string lSet = string.Join(", ", lValores.Select((v, i) => new { v.Key, i }).Where(v => !pChave.Contains(v.Key)).Select(v => v.Key + " = @p" + v.i));
            string lWhere = string.Join(" and ", pChave.Select(k => k + " = @p" + lValores.FindIndex(v => v.Key == k)));
            return this.Executar(string.Format("update {0} set {1} where {2}", pTabela, lSet, lWhere), lParametros);
        }

        /// <summary>The next value of the integer column pCampo of pTabela (1 on an empty table).</summary>
        protected int ProximaSequencia(string pTabela, string pCampo)
        {
            return Convert.ToInt32(this.Escalar(string.Format("select coalesce(max({0}), 0) + 1 from {1}", pCampo, pTabela)));
        }

        /// <summary>
        /// The columns of pTabela that pObjeto fills and their values: a property with an
        /// AtributoCampo goes by its NomeCampo, any other simple property by its name in lower
        /// case; a property with no column in the table is left out.
        /// </summary>
        private List<KeyValuePair<string, object>> Valores(string pTabela, object pObjeto, string[] pChave = null)
        {
            ICollection<string> lAlterados = pChave != null && pObjeto is Types.BaseTypes ? ((Types.BaseTypes)pObjeto).CamposAlterados : new string[0];
            string[] lPartes = pTabela.ToLower().Split('.');
            HashSet<string> lColunas = new HashSet<string>(this.Consultar<string>(
                "select column_name::text from information_schema.columns where table_name = @tabela and table_schema = coalesce(@schema, current_schema())",
                Parametro("tabela", lPartes[lPartes.Length - 1]), Parametro("schema", lPartes.Length > 1 ? lPartes[0] : null)));
            var lValores = new List<KeyValuePair<string, object>>();
            foreach (PropertyInfo lPropriedade in pObjeto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!lPropriedade.CanRead || lPropriedade.GetIndexParameters().Length > 0)
                    continue;
                Type lTipo = Nullable.GetUnderlyingType(lPropriedade.PropertyType) ?? lPropriedade.PropertyType;
                if (!Simples(lTipo))
                    continue;
                var lCampo = (AtributoCampo)Attribute.GetCustomAttribute(lPropriedade, typeof(AtributoCampo), true);
                object lValor = lPropriedade.GetValue(pObjeto, null);
                if (lValor is Enum)
                    lValor = Convert.ChangeType(lValor, Enum.GetUnderlyingType(lTipo));
                string lColuna = lCampo != null && !string.IsNullOrEmpty(lCampo.NomeCampo) ? lCampo.NomeCampo : lPropriedade.Name.ToLower();
                if (lColunas.Contains(lColuna) && (lAlterados.Count == 0 || lAlterados.Contains(lPropriedade.Name) || pChave.Contains(lColuna)))
                    lValores.Add(new KeyValuePair<string, object>(lColuna, lValor));
            }
            // A column given by AddSpecialValues is written with the time of writing.
            if (pObjeto is Types.BaseTypes)
                foreach (string lEspecial in ((Types.BaseTypes)pObjeto).ValoresEspeciais.Keys.Select(k => k.ToLower()).Where(lColunas.Contains))
                {
                    lValores.RemoveAll(v => v.Key == lEspecial);
                    lValores.Add(new KeyValuePair<string, object>(lEspecial, DateTime.Now));
                }
            return lValores;
        }

        /// <summary>A type that one column holds: a number, text, date, enum or bytes (or their nullables).</summary>
        private static bool Simples(Type pTipo)
        {
            Type lTipo = Nullable.GetUnderlyingType(pTipo) ?? pTipo;
            return lTipo.IsPrimitive || lTipo.IsEnum || lTipo == typeof(string) || lTipo == typeof(decimal) || lTipo == typeof(DateTime) || lTipo == typeof(byte[]);
        }
        #endregion
    }
}
