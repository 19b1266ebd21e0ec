namespace DrateVio.Virtual.Services.WS.NFe.Autorizacao.PR
{
    /// <summary>
    /// Client of the NfeAutorizacao3 web service (SOAP 1.2, document/literal; the header nfeCabecMsg carries the state and the layout version). Generated code written
    /// from its callers: only the operations they call. The callers set Url (the address kept per state
    /// and environment in the document parameters) and add the certificate to ClientCertificates.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NfeAutorizacao3Soap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao3")]
    public partial class NfeAutorizacao3 : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public nfeCabecMsg nfeCabecMsgValue;

        /// <remarks/>
        public NfeAutorizacao3()
        {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("nfeCabecMsgValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao3/nfeAutorizacaoLote", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("nfeAutorizacaoLoteResult", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao3")]
        public System.Xml.XmlNode nfeAutorizacaoLote([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao3")] System.Xml.XmlNode nfeDadosMsg)
        {
            object[] results = this.Invoke("nfeAutorizacaoLote", new object[] { nfeDadosMsg });
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
}
