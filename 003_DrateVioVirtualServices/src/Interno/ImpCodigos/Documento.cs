namespace DrateVio.Virtual.Services.Interno.ImpCodigos
{
    /// <summary>The electronic documents whose schema fills the table of corrections (codes of Types.Enums.TipoDocumento).</summary>
    public enum Documento
    {
        CTe = Types.Enums.TipoDocumento.ConhecimentoTransporteTercerizacao,
        MDFe = Types.Enums.TipoDocumento.ManifestoEletronicoDeDocumentosFiscais
    }
}
