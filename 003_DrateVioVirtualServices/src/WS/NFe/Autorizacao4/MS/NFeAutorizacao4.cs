namespace DrateVio.Virtual.Services.WS.NFe.Autorizacao4.MS
{
    /// <summary>
    /// Client of the NFeAutorizacao4 (MS) web service (SOAP 1.2, document/literal; the body and the answer as typed messages). Generated code written
    /// from its callers: only the operations they call. The callers set Url (the address kept per state
    /// and environment in the document parameters) and add the certificate to ClientCertificates.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NFeAutorizacao4Soap12", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")]
    public partial class NFeAutorizacao4 : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public NFeAutorizacao4()
        {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4/nfeAutorizacaoLote", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("nfeResultMsg", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")]
        public nfeResultMsg1 nfeAutorizacaoLote([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")] nfeResultMsg nfeDadosMsg)
        {
            object[] results = this.Invoke("nfeAutorizacaoLote", new object[] { nfeDadosMsg });
            return ((nfeResultMsg1)(results[0]));
        }
    }
}
