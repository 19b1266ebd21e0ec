namespace DrateVio.Virtual.DAL.PEF
{
    /// <summary>
    /// Services PEF eFrete1.5.cs and EFrete3.5.cs imports this namespace and uses nothing from it; this empty class lets the import
    /// compile.
    /// </summary>
    internal static class Namespace
    {
    }
}
