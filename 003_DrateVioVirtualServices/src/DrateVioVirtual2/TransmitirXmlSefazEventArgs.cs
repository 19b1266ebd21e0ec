using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// What a Transmitir handler gets: the certificate, the signed XML to send and the loaded
    /// configuration (address, version, proxy). The handler puts the authority's reply in XmlResposta.
    /// </summary>
    public class TransmitirXmlSefazEventArgs : EventArgs
    {
        public TransmitirXmlSefazEventArgs(X509Certificate2 pCertificado, XmlDocument pXmlEnvio, Configuracao pConfiguracoes)
        {
            this.Certificado = pCertificado;
            this.XmlEnvio = pXmlEnvio;
            this.Configuracoes = pConfiguracoes;
        }

        public X509Certificate2 Certificado { get; private set; }
        public XmlDocument XmlEnvio { get; private set; }
        public XmlDocument XmlResposta { get; set; }
        public Configuracao Configuracoes { get; private set; }
    }
}
