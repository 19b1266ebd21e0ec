/*
 * Entity Framework context for the three tables in the manutencao schema. The repositories use it
 * to query and save parameter data. It can be built from a configured connection name, from any
 * name or connection string, or from a DbConnection that it then owns.
 */
using System.Data.Entity;
using System.Data.Common;
using QuickConfigParametro.Entidades;

namespace QuickConfigParametro.Contexto
{
    public class BancoContexto : DbContext
    {

        private DbSet<gerenciamentoservico> _gerenciamentoservico;

        private DbSet<gerenciamentoservico_parametro> _gerenciamentoservico_parametro;
        private DbSet<gerenciamentoservico_parametro_lista> _gerenciamentoservico_parametro_lista;

        /// <summary>
        /// Passes "ConnDB" to DbContext, which treats it as a connection name from configuration or
        /// as a connection string.
        /// </summary>
        public BancoContexto() : base("ConnDB") { }

        public BancoContexto(string NameConnectionString) : base(NameConnectionString) { }

        /// <summary>
        /// Passing true makes the context own the connection, so disposing the context also
        /// disposes the connection.
        /// </summary>
        public BancoContexto(DbConnection DbConn) : base(DbConn, true) { }

        /// <summary>
        /// The public setters let DbContext find and fill these sets when the context is
        /// constructed.
        /// </summary>
        public DbSet<gerenciamentoservico> gerenciamentoservico
        {
            get { return _gerenciamentoservico; }
            set { _gerenciamentoservico = value; }
        }

        public DbSet<gerenciamentoservico_parametro> gerenciamentoservico_parametro
        {
            get { return _gerenciamentoservico_parametro; }
            set { _gerenciamentoservico_parametro = value; }
        }

        public DbSet<gerenciamentoservico_parametro_lista> gerenciamentoservico_parametro_lista
        {
            get { return _gerenciamentoservico_parametro_lista; }
            set { _gerenciamentoservico_parametro_lista = value; }
        }
        

    }
}
