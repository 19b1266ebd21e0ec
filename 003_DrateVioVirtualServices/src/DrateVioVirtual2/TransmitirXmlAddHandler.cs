namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>Handlers of the services' Transmitir events: each sends e.XmlEnvio and fills e.XmlResposta.</summary>
    public delegate void TransmitirXmlGenericoAddHandler(TransmitirXmlSefazEventArgs e);

    public delegate void TransmitirXmlLoteAddHandler(TransmitirLoteSefazEventArgs e);

    public delegate void TransmitirXmlDocumentoAddHandler(TransmitirDocumentoSefazEventArgs e);
}
