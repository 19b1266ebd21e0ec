using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.DAL.ComandoSql.Pesquisa;
using DrateVio.Virtual.DAL.Properties;
using DrateVio.Virtual.DAL.Util;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using Npgsql;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Base of the DAL class of one table (Schema.Tabela, unquoted, so PostgreSQL folds the names
    /// to lower case): selects rows into the types that derive from BaseTypes and writes them back
    /// through their AtributoCampo properties (NomeCampo, TipoSql, PrimaryKey, DbType).
    /// </summary>
    public abstract class BaseDALFactory : BaseSQLFactory
    {
        #region Construtores
        protected BaseDALFactory(PelvivioConnection pConexao)
            : base(pConexao)
        {
        }
        #endregion

        #region Propriedades
        public string Schema { get; set; }

        public string Tabela { get; set; }

        private string NomeTabela
        {
            get
            {
                if (string.IsNullOrEmpty(this.Tabela))
                    throw new InvalidOperationException(string.Format(Resources.TabelaNaoInformada, this.GetType().FullName));
                return string.IsNullOrEmpty(this.Schema) ? this.Tabela : this.Schema + "." + this.Tabela;
            }
        }
        #endregion

        #region Select
        /// <summary>
        /// The rows of the table that match pWhere (a WHERE without the word; all rows when empty),
        /// with the columns pCamposCarregar (all when none): a List&lt;X&gt; of every row, or the
        /// first row as an X, a new X (key 0) when none matches.
        /// </summary>
        public T Select<T>(string pWhere, params string[] pCamposCarregar)
        {
            return base.SelectByQueryString<T>(Consulta.Select(this.NomeTabela, pWhere, pCamposCarregar));
        }
        #endregion

        #region Update
        /// <summary>
        /// Writes the changed fields of pObjeto (all of them when none is marked changed) to its
        /// row, found by its primary key, and clears the changes.
        /// </summary>
        public void Update(BaseTypes pObjeto)
        {
            List<Mapeamento.Campo> lCampos = Mapeamento.Campos(pObjeto.GetType());
            List<Mapeamento.Campo> lChave = lCampos.Where(c => c.Atributo.PrimaryKey).ToList();
            if (lChave.Count == 0)
                throw new InvalidOperationException(string.Format(Resources.ChavePrimariaNaoInformada, pObjeto.GetType().FullName));

            ICollection<string> lAlterados = pObjeto.CamposAlterados;
            ICollection<string> lEspeciais = pObjeto.ValoresEspeciais.Keys.Select(k => k.ToLower()).ToList();
            List<Mapeamento.Campo> lGravar = lCampos.Where(c => !c.Atributo.PrimaryKey && !lEspeciais.Contains(c.Atributo.NomeCampo.ToLower()) && (lAlterados.Count == 0 || lAlterados.Contains(c.Propriedade.Name))).ToList();
            if (lGravar.Count + lEspeciais.Count > 0)
            {
                var lParametros = new List<NpgsqlParameter>();
                // A column given by AddSpecialValues is written with the database's current time.
                string lSet = string.Join(", ", lGravar.Select(c => c.Atributo.NomeCampo + " = " + Parametro(lParametros, c, pObjeto)).Concat(lEspeciais.Select(e => e + " = localtimestamp")));
                string lWhere = string.Join(" AND ", lChave.Select(c => c.Atributo.NomeCampo + " = " + Parametro(lParametros, c, pObjeto)));
                string lSql = string.Format("UPDATE {0} SET {1} WHERE {2}", this.NomeTabela, lSet, lWhere);
                base.PelvivioConection.Executar(lSql, lParametros, c => c.ExecuteNonQuery());
            }
            pObjeto.LimpaAlteracoes();
        }

        private static string Parametro(List<NpgsqlParameter> pParametros, Mapeamento.Campo pCampo, object pObjeto)
        {
            object lValor = pCampo.Propriedade.GetValue(pObjeto, null);
            if (lValor is Enum)
                lValor = Convert.ChangeType(lValor, Enum.GetUnderlyingType(lValor.GetType()));
            var lParametro = new NpgsqlParameter("p" + pParametros.Count, lValor ?? DBNull.Value) { DbType = pCampo.Atributo.DbType };
            pParametros.Add(lParametro);
            string lTipo = pCampo.Atributo.TipoSql;
            return "@" + lParametro.ParameterName + (string.IsNullOrEmpty(lTipo) ? string.Empty : "::" + lTipo);
        }
        #endregion
    }
}
