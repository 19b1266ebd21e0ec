namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// The version of the installed library (DrateVio.Virtual.dll).
    /// </summary>
    public static class Versao
    {
        public static string Get()
        {
            return typeof(Versao).Assembly.GetName().Version.ToString(3);
        }
    }
}
