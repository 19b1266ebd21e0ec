namespace DrateVio.Virtual.Services.Interno.ImpCodigos
{
    /// <summary>The electronic documents whose schema fills the table of corrections (codes of Types.Enums.TipoDocumento).</summary>
    public enum Documento
    {
        CTe = 5,
        MDFe = 19
    }
}
