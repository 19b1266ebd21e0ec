namespace DrateVio.Virtual.Services.FennoNia
{
    /// <summary>
    /// The codes of the documents that the print service prints (the codes FennoNia2 maps to
    /// their print classes). Declared in this namespace so the print classes' bare name finds it
    /// before the other TipoDocumento they import (BLL.TipoDocumento, Types.Enums.TipoDocumento).
    /// </summary>
    public enum TipoDocumento
    {
        CTE = 6,
        NotaFiscalServico = 10,
        NotaFiscalSaida = 12,
        PagamentoEletronicoFrete = 133,
        ManifestoEletronico = 142
    }
}
