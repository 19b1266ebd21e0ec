namespace DrateVio.Virtual.OpenAccess.Structs
{
    /// <summary>
    /// EFrete3.6 imports this namespace and uses nothing from it; this empty class lets the import
    /// compile.
    /// </summary>
    internal static class Namespace
    {
    }
}
