namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <summary>
    /// Client of the Infisc DMS-Te 4.00 web service (ServicosPort); generated code written from its
    /// callers: only the operations they call, each taking its request element and answering the
    /// provider's XML as text. The Url is set by the caller from the configuration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServicosPortBinding", Namespace="http://ws.pc.gif.com.br/")]
    public partial class ServicosPortService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public ServicosPortService()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("enviarLoteDmsResponse", Namespace="http://ws.pc.gif.com.br/")]
        public string enviarLoteDms([System.Xml.Serialization.XmlElementAttribute("enviarLoteDms", Namespace="http://ws.pc.gif.com.br/")] enviarLoteDmsRequest enviarLoteDms)
        {
            object[] results = this.Invoke("enviarLoteDms", new object[] { enviarLoteDms });
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("obterCriticaLoteDmsResponse", Namespace="http://ws.pc.gif.com.br/")]
        public string obterCriticaLoteDms([System.Xml.Serialization.XmlElementAttribute("obterCriticaLoteDms", Namespace="http://ws.pc.gif.com.br/")] obterCriticaLoteDmsRequest obterCriticaLoteDms)
        {
            object[] results = this.Invoke("obterCriticaLoteDms", new object[] { obterCriticaLoteDms });
            return ((string)(results[0]));
        }
    }
}
