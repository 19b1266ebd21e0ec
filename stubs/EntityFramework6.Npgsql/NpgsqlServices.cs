// STAND-IN (stubs/): the Entity Framework 6 provider of PostgreSQL (the role of the package
// EntityFramework6.Npgsql, which no registry here serves), over Npgsql 4.1.3.1. Only what
// QuickConfigParametro's repositories make: queries (scan, filter, order by, limit, projection),
// insert, update and delete of a row. The SQL is built from EF's command trees by NpgsqlSqlGerador;
// the raw queries (Database.SqlQuery) go to Npgsql as they are. Registered in App.config under the
// invariant name "Npgsql".
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        #region Campos de Classe

        /// <summary>Entity Framework takes the provider from this field.</summary>
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        #endregion

        #region Métodos

        /// <summary>A single manifest serves every server version.</summary>
        protected override string GetDbProviderManifestToken(DbConnection pConexao)
        {
            return NpgsqlManifesto.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string pToken)
        {
            return new NpgsqlManifesto();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest pManifesto, DbCommandTree pArvore)
        {
            NpgsqlCommand lComando = new NpgsqlCommand();
            new NpgsqlSqlGerador(lComando).Gerar(pArvore);
            return CreateCommandDefinition(lComando);
        }

        #endregion
    }
}
