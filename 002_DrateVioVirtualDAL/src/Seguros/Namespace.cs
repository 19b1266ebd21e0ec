namespace DrateVio.Virtual.DAL.Seguros
{
    /// <summary>
    /// Services.SolriRa.Raster (Raster.cs) imports this namespace and uses nothing from it; this empty class lets the import
    /// compile.
    /// </summary>
    internal static class Namespace
    {
    }
}
