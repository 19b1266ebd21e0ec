namespace DrateVio.Virtual.Services.WS.INFISC.DMSe
{
    /// <summary>
    /// Client of the Infisc DMS-e 1.00 web service; generated code written from its callers: only the
    /// operations they call, each sending the signed XML as text and answering the provider's XML as text.
    /// The Url is set by the caller from the configuration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServicosPortBinding", Namespace="http://ws.pc.gif.com.br/")]
    public partial class ServicosService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public ServicosService()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.pc.gif.com.br/", ResponseNamespace="http://ws.pc.gif.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string enviarLoteDms([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml)
        {
            object[] results = this.Invoke("enviarLoteDms", new object[] { xml });
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.pc.gif.com.br/", ResponseNamespace="http://ws.pc.gif.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string obterCriticaLoteDms([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml)
        {
            object[] results = this.Invoke("obterCriticaLoteDms", new object[] { xml });
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.pc.gif.com.br/", ResponseNamespace="http://ws.pc.gif.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string obterStatusLoteDms([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml)
        {
            object[] results = this.Invoke("obterStatusLoteDms", new object[] { xml });
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.pc.gif.com.br/", ResponseNamespace="http://ws.pc.gif.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pedidoGuia([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml)
        {
            object[] results = this.Invoke("pedidoGuia", new object[] { xml });
            return ((string)(results[0]));
        }
    }
}
