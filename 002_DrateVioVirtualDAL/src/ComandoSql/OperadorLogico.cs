namespace DrateVio.Virtual.DAL.ComandoSql
{
    /// <summary>
    /// Joins a clause of a WHERE to the clauses before it; the first clause takes none.
    /// </summary>
    public enum OperadorLogico
    {
        AND
    }
}
