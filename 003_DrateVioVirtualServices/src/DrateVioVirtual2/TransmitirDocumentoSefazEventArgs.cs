using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>The transmission of a request about one document (situation query).</summary>
    public class TransmitirDocumentoSefazEventArgs : TransmitirXmlSefazEventArgs
    {
        public TransmitirDocumentoSefazEventArgs(X509Certificate2 pCertificado, XmlDocument pXmlEnvio, Configuracao pConfiguracoes)
            : base(pCertificado, pXmlEnvio, pConfiguracoes)
        {
        }
    }
}
