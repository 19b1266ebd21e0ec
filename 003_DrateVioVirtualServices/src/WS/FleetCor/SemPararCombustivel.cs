// Generated-code shape: the SemPararCombustivel SOAP client that FleetCor/FleetCor.cs calls, with
// the three operations it calls; Url and Credentials are set by the caller (Url from the
// integration's URL record).
namespace DrateVio.Virtual.Services.WS.FleetCor {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SemPararCombustivelSoapBinding", Namespace="https://ws.rodocred.com.br/")]
    public partial class SemPararCombustivel : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public SemPararCombustivel() {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AutenticarClienteResponse", Namespace="https://ws.rodocred.com.br/")]
        public AutenticarClienteResponseType AutenticarCliente([System.Xml.Serialization.XmlElementAttribute("AutenticarClienteRequest", Namespace="https://ws.rodocred.com.br/")] AutenticarClienteRequestType AutenticarClienteRequest) {
            object[] results = this.Invoke("AutenticarCliente", new object[] {
                        AutenticarClienteRequest});
            return ((AutenticarClienteResponseType)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarUtilizacaoFrotaResponse", Namespace="https://ws.rodocred.com.br/")]
        public ConsultarUtilizacaoFrotaResponseType ConsultarUtilizacaoFrota([System.Xml.Serialization.XmlElementAttribute("ConsultarUtilizacaoFrotaRequest", Namespace="https://ws.rodocred.com.br/")] ConsultarUtilizacaoFrotaRequestType ConsultarUtilizacaoFrotaRequest) {
            object[] results = this.Invoke("ConsultarUtilizacaoFrota", new object[] {
                        ConsultarUtilizacaoFrotaRequest});
            return ((ConsultarUtilizacaoFrotaResponseType)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("DetalharUtilizacaoFrotaResponse", Namespace="https://ws.rodocred.com.br/")]
        public DetalharUtilizacaoFrotaResponseType DetalharUtilizacaoFrota([System.Xml.Serialization.XmlElementAttribute("DetalharUtilizacaoFrotaRequest", Namespace="https://ws.rodocred.com.br/")] DetalharUtilizacaoFrotaRequestType DetalharUtilizacaoFrotaRequest) {
            object[] results = this.Invoke("DetalharUtilizacaoFrota", new object[] {
                        DetalharUtilizacaoFrotaRequest});
            return ((DetalharUtilizacaoFrotaResponseType)(results[0]));
        }
    }
}
