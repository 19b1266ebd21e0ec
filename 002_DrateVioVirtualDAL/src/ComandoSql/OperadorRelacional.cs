namespace DrateVio.Virtual.DAL.ComandoSql
{
    /// <summary>
    /// Comparison of a column with a value in a WHERE clause (Where.Format, WhereCollection.Add).
    /// </summary>
    public enum OperadorRelacional
    {
        /// <summary>"= valor"; with a null value, "IS NULL".</summary>
        Igual
    }
}
