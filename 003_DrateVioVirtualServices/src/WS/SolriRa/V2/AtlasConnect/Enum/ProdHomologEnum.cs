namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect.Enum
{
    /// <summary>The prod_homolog value of Atlas Connect's requests: P in production, H in homologation.</summary>
    public enum ProdHomologEnum
    {
        P,
        H
    }
}
