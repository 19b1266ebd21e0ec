namespace DrateVio.Virtual.DAL.DAO.Virtual
{
    /// <summary>
    /// Services.SolriRa.Raster (Raster.9.cs) imports this namespace and uses nothing from it; this empty class lets the import
    /// compile.
    /// </summary>
    internal static class Namespace
    {
    }
}
