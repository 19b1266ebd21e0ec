/*
 * Repository for gerenciamentoservico rows; it adds nothing to Repositorio<T> beyond a constructor
 * that forwards the connection string.
 */
using QuickConfigParametro.Entidades;
using QuickConfigParametro.Repositorios.Base;

namespace QuickConfigParametro.Repositorios
{
    public class gerenciamentoservicoRepositorio : Repositorio<gerenciamentoservico>
    {
        #region Construtores

        public gerenciamentoservicoRepositorio(string pConnectionString) : base(pConnectionString) { }

        #endregion
    }
}
