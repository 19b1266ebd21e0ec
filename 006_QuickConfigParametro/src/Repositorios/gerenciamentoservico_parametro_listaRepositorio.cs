/*
 * Repository for gerenciamentoservico_parametro_lista rows; all behaviour is inherited from
 * Repositorio<T>, and the constructor only forwards the connection string to it.
 */
using QuickConfigParametro.Entidades;
using QuickConfigParametro.Repositorios.Base;

namespace QuickConfigParametro.Repositorios
{
    public class gerenciamentoservico_parametro_listaRepositorio : Repositorio<gerenciamentoservico_parametro_lista>
    {
        #region Construtores

        public gerenciamentoservico_parametro_listaRepositorio(string pConnectionString) : base(pConnectionString) { }

        #endregion
    }
}
