namespace DrateVio.Virtual.Services.FennoNia
{
    /// <summary>The print codes of the toll voucher and the WMS picking queue (as FennoNia2 maps them).</summary>
    public static class TypeDocPrint
    {
        public const int ValePedagio = 76;
        public const int WmsFilaPedido = 119;
    }
}
