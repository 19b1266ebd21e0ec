/*
 * Generic Entity Framework repository that wraps one BancoContexto for each instance and must be
 * disposed to release it. Queries are built on the context's DbSet. Changes are staged on the same
 * context and written by SaveAll. Sequence asks the database function fnc_sequence for a number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using QuickConfigParametro.Entidades;
using QuickConfigParametro.Contexto;
using System.Data.Common;
using System.Data;

namespace QuickConfigParametro.Repositorios.Base
{
    public abstract class Repositorio<TEntity> : IDisposable, IRepositorio<TEntity> where TEntity : class
    {
        public BancoContexto ctx;

        public Repositorio()
        {
            this.ctx = new BancoContexto();
        }

        public Repositorio(Action<string> pProcedureLog)
        {
            this.ctx = new BancoContexto();
            ctx.Database.Log = pProcedureLog;
        }

        /// <summary>
        /// Creates the connection through the Npgsql provider factory and uses the string as a raw
        /// PostgreSQL connection string. The context then takes ownership of that connection.
        /// </summary>
        public Repositorio(string ConectionString)
        {
            DbConnection innerConnection = DbProviderFactories.GetFactory("Npgsql").CreateConnection();
            innerConnection.ConnectionString = ConectionString;
            this.ctx = new BancoContexto(innerConnection);
        }

        /// <summary>
        /// Unlike the one-argument constructor, this passes the string to DbContext, which reads it
        /// as a configured name or as a connection string.
        /// </summary>
        public Repositorio(string ConectionString, Action<string> pProcedureLog)
        {
            this.ctx = new BancoContexto(ConectionString);
            ctx.Database.Log = pProcedureLog;
        }

        public IQueryable<TEntity> GetAll()
        {
            return ctx.Set<TEntity>();
        }

        /// <summary>
        /// The Expression overload of Where keeps the filter inside the query, so it runs as SQL
        /// when the result is enumerated.
        /// </summary>
        public IQueryable<TEntity> Get(Expression<Func<TEntity, bool>> predicate)
        {
            return ctx.Set<TEntity>().Where(predicate).AsQueryable();
        }

        public TEntity Find(params object[] key)
        {
            return ctx.Set<TEntity>().Find(key);
        }

        public void Atualizar(TEntity obj)
        {
            // Marking the whole entity Modified makes SaveChanges update every mapped column, and
            // attaches the entity first if the context was not tracking it.
            ctx.Entry(obj).State = EntityState.Modified;
        }

        public void SaveAll()
        {
            ctx.SaveChanges();
        }

        public void Adicionar(TEntity obj)
        {
            ctx.Set<TEntity>().Add(obj);
        }

        public void Excluir(Func<TEntity, bool> predicate)
        {
            // A Func binds Where to LINQ to Objects, so every row of the table is loaded and
            // filtered in memory. ToList finishes reading before the matches are removed.
            ctx.Set<TEntity>().Where(predicate).ToList().ForEach(del => ctx.Set<TEntity>().Remove(del));
        }

        public int Sequence(string pTabela)
        {
            string cSQL = "SELECT fnc_sequence(@p0,null,null,null,null,null,null)";
            // Sends the table name as @p0 along with six nulls. FirstOrDefault gives 0 when the
            // function returns no row.
            var result = ctx.Database.SqlQuery<int>(cSQL, pTabela).FirstOrDefault<int>();
            return Convert.ToInt32(result);
        }

        public void Dispose()
        {
            this.ctx.Dispose();
        }
    }
}
