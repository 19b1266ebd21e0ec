using DrateVio.Virtual.Dictionary;

namespace DrateVio.Virtual.DAL.ComandoSql
{
    /// <summary>
    /// Writes a value as a SQL literal of the given PostgreSQL type (see TipoSql.Formata).
    /// </summary>
    public static class Helper
    {
        public static string Format(string pTipoSql, object pValor)
        {
            return TipoSql.Formata(pTipoSql, pValor);
        }
    }
}
