using System;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// What a ProcessarRetorno handler gets: the XML sent, the reply and the configuration. A
    /// handler that could not store the reply sets Rejeitar, and the service reports an error.
    /// </summary>
    public abstract class ProcessarRetornoSefazEventArgs : EventArgs
    {
        protected ProcessarRetornoSefazEventArgs(XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
        {
            this.XmlEnvio = pXmlEnvio;
            this.XmlResposta = pXmlResposta;
            this.Configuracoes = pConfiguracoes;
        }

        public XmlDocument XmlEnvio { get; private set; }
        public XmlDocument XmlResposta { get; private set; }
        public Configuracao Configuracoes { get; private set; }
        public bool Rejeitar { get; set; }
    }
}
