namespace DrateVio.Virtual.Services.WS.NFSe.G2KA.Print
{
    /// <summary>
    /// Client of G2KA's PrintWS (the PDF of an issued NFS-e and the XML sent to the city, by RPS
    /// key and emitter code); generated code written from its callers: only the operations they
    /// call. The Url is set by the caller from the setting UrlPrintG2KA.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PrintWSServiceSoapBinding", Namespace="http://ws.g2ka.com.br/")]
    public partial class PrintWSService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public PrintWSService()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.g2ka.com.br/", ResponseNamespace="http://ws.g2ka.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] visualizarDocumento([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string chaveRPS, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int codigoEmitente, [System.Xml.Serialization.XmlIgnoreAttribute()] bool codigoEmitenteSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] printMode modo, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modoSpecified)
        {
            object[] results = this.Invoke("visualizarDocumento", new object[] { chaveRPS, codigoEmitente, codigoEmitenteSpecified, modo, modoSpecified });
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://ws.g2ka.com.br/", ResponseNamespace="http://ws.g2ka.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public arquivo getDadosEnvio([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string chaveRPS, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int codigoEmitente, [System.Xml.Serialization.XmlIgnoreAttribute()] bool codigoEmitenteSpecified)
        {
            object[] results = this.Invoke("getDadosEnvio", new object[] { chaveRPS, codigoEmitente, codigoEmitenteSpecified });
            return ((arquivo)(results[0]));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.g2ka.com.br/")]
    public enum printMode
    {
        /// <remarks/>
        TODOS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.g2ka.com.br/")]
    public partial class arquivo
    {
        private byte[] dataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }
}
