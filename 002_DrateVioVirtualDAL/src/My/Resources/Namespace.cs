namespace DrateVio.Virtual.DAL.My.Resources
{
    /// <summary>
    /// Services PEF SemPararEmpresasVersao1.4.cs imports this namespace and uses nothing from it; this empty class lets the import
    /// compile.
    /// </summary>
    internal static class Namespace
    {
    }
}
