namespace DrateVio.Virtual.Services.WS.NFSe.G2KA.Integracao
{
    /// <summary>
    /// Client of G2KA's IntegracaoWS (NFS-e issue, cancellation and reprint requests sent as XML);
    /// generated code written from its callers: only the operations they call. The Url is set by
    /// the caller from the setting UrlIntegracaoG2KA.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IntegracaoWSServiceSoapBinding", Namespace="http://ws.g2ka.com.br/")]
    public partial class IntegracaoWSService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public IntegracaoWSService()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.g2ka.com.br/", ResponseNamespace="http://ws.g2ka.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void enviarDocumentoFormatoXML([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int formato, [System.Xml.Serialization.XmlIgnoreAttribute()] bool formatoSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml)
        {
            this.Invoke("enviarDocumentoFormatoXML", new object[] { formato, formatoSpecified, xml });
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.g2ka.com.br/", ResponseNamespace="http://ws.g2ka.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void enviarCancelamentoFormatoXML([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int formato, [System.Xml.Serialization.XmlIgnoreAttribute()] bool formatoSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml)
        {
            this.Invoke("enviarCancelamentoFormatoXML", new object[] { formato, formatoSpecified, xml });
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.g2ka.com.br/", ResponseNamespace="http://ws.g2ka.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void enviarImpressaoFormatoXML([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int formato, [System.Xml.Serialization.XmlIgnoreAttribute()] bool formatoSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml)
        {
            this.Invoke("enviarImpressaoFormatoXML", new object[] { formato, formatoSpecified, xml });
        }
    }
}
