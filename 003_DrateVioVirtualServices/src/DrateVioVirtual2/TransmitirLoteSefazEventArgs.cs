/*
 * Batch transmission arguments: nothing is added to TransmitirXmlSefazEventArgs, so the type
 * serves to give TransmitirXmlLoteAddHandler its own parameter, apart from document and generic
 * handlers.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>The transmission of a batch (reception, receipt query).</summary>
    public class TransmitirLoteSefazEventArgs : TransmitirXmlSefazEventArgs
    {
        public TransmitirLoteSefazEventArgs(X509Certificate2 pCertificado, XmlDocument pXmlEnvio, Configuracao pConfiguracoes)
            : base(pCertificado, pXmlEnvio, pConfiguracoes)
        {
        }
    }
}
