/*
 * Repository for gerenciamentoservico_parametro rows; all behaviour is inherited from
 * Repositorio<T>, and the constructor only forwards the connection string to it.
 */
using QuickConfigParametro.Entidades;
using QuickConfigParametro.Repositorios.Base;

namespace QuickConfigParametro.Repositorios
{
    public class gerenciamentoservico_parametroRepositorio : Repositorio<gerenciamentoservico_parametro>
    {
        #region Construtores

        public gerenciamentoservico_parametroRepositorio(string pConnectionString) : base(pConnectionString) { }

        #endregion
    }
}
