namespace DrateVio.Virtual.DAL.Properties
{
    /// <summary>
    /// Messages of the DAL base.
    /// </summary>
    internal static class Resources
    {
        internal const string TabelaNaoInformada = "A tabela de {0} não foi informada.";
        internal const string ChavePrimariaNaoInformada = "{0} não tem campo de chave primária (AtributoCampo.PrimaryKey).";
    }
}
