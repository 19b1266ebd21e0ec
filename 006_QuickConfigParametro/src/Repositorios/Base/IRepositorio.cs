/*
 * Contract for generic data access: queries return IQueryable, while Adicionar, Atualizar and
 * Excluir only stage changes until SaveAll writes them.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace QuickConfigParametro.Repositorios.Base
{

    public interface IRepositorio<TEntity> where TEntity : class
    {
        void Adicionar(TEntity obj);
        void Atualizar(TEntity obj);
        void SaveAll();

        IQueryable<TEntity> GetAll();

        IQueryable<TEntity> Get(Expression<Func<TEntity, bool>> predicate);
        /// <summary>
        /// Takes a plain Func rather than an Expression, so any filtering it does cannot become
        /// part of a SQL query.
        /// </summary>
        void Excluir(Func<TEntity, bool> predicate);

        TEntity Find(params object[] key);

        int Sequence(string pTabela);
    }
}
