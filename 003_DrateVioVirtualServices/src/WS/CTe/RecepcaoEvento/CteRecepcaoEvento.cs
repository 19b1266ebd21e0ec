namespace DrateVio.Virtual.Services.WS.CTe.RecepcaoEvento
{
    /// <summary>
    /// Client of the CteRecepcaoEvento web service (SOAP 1.2, document/literal; the header cteCabecMsg carries the state and the layout version). Generated code written
    /// from its callers: only the operations they call. The callers set Url (the address kept per state
    /// and environment in the document parameters) and add the certificate to ClientCertificates.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CteRecepcaoEventoSoap12", Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento")]
    public partial class CteRecepcaoEvento : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public cteCabecMsg cteCabecMsgValue;

        /// <remarks/>
        public CteRecepcaoEvento()
        {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("cteCabecMsgValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento/cteRecepcaoEvento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("cteRecepcaoEventoResult", Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento")]
        public System.Xml.XmlNode cteRecepcaoEvento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CteRecepcaoEvento")] System.Xml.XmlNode cteDadosMsg)
        {
            object[] results = this.Invoke("cteRecepcaoEvento", new object[] { cteDadosMsg });
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
}
