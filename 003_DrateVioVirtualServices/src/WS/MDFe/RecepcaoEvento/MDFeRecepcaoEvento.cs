namespace DrateVio.Virtual.Services.WS.MDFe.RecepcaoEvento
{
    /// <summary>
    /// Client of the MDFeRecepcaoEvento web service (SOAP 1.2, document/literal; the header mdfeCabecMsg carries the state and the layout version). Generated code written
    /// from its callers: only the operations they call. The callers set Url (the address kept per state
    /// and environment in the document parameters) and add the certificate to ClientCertificates.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MDFeRecepcaoEventoSoap12", Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento")]
    public partial class MDFeRecepcaoEvento : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public mdfeCabecMsg mdfeCabecMsgValue;

        /// <remarks/>
        public MDFeRecepcaoEvento()
        {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("mdfeCabecMsgValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento/mdfeRecepcaoEvento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("mdfeRecepcaoEventoResult", Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento")]
        public System.Xml.XmlNode mdfeRecepcaoEvento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento")] System.Xml.XmlNode mdfeDadosMsg)
        {
            object[] results = this.Invoke("mdfeRecepcaoEvento", new object[] { mdfeDadosMsg });
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
}
