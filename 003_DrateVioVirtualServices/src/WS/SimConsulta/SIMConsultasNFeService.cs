namespace DrateVio.Virtual.Services.WS.SimConsulta {
    
    
    /// <summary>Client of SimConsultas' NF-e service (the XML of an NF-e by its access key); Url is set by the caller.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SIMConsultasNFeServiceSoap", Namespace="http://nfe.simconsultas.com.br")]
    public class SIMConsultasNFeService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://nfe.simconsultas.com.br/GetNfe4", RequestNamespace="http://nfe.simconsultas.com.br", ResponseNamespace="http://nfe.simconsultas.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetNfe4(string chaveAcesso, string chaveNfe) {
            object[] results = this.Invoke("GetNfe4", new object[] {
                        chaveAcesso,
                        chaveNfe});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://nfe.simconsultas.com.br/GetNfeResumido310", RequestNamespace="http://nfe.simconsultas.com.br", ResponseNamespace="http://nfe.simconsultas.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNfeResumido310(string chaveAcesso, string chaveNfe) {
            object[] results = this.Invoke("GetNfeResumido310", new object[] {
                        chaveAcesso,
                        chaveNfe});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://nfe.simconsultas.com.br/GetNfeXMLOriginal", RequestNamespace="http://nfe.simconsultas.com.br", ResponseNamespace="http://nfe.simconsultas.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetNfeXMLOriginal(XmlOrginalNFe xmlOriginal) {
            object[] results = this.Invoke("GetNfeXMLOriginal", new object[] {
                        xmlOriginal});
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
}
