using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

// Client of BrasilRisk's monitoring service, written from the calls of Services.SolriRa.BrasilRisk:
// it asks for a trip's monitoring (SolicitarMonitoramento) and cancels it by its id
// (CancelarMonitoramento), with the client's credentials in the Credenciais header. BrasilRisk
// sets Url from the risk manager's configuration (LoginWS.URL).
namespace DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk {
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol {
        
        public Credenciais CredenciaisValue { get; set; }
        
        [SoapHeaderAttribute("CredenciaisValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/SolicitarMonitoramento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoMonitoramento SolicitarMonitoramento(RequisicaoMonitoramento requisicao) {
            object[] results = this.Invoke("SolicitarMonitoramento", new object[] { requisicao });
            return ((RetornoMonitoramento)(results[0]));
        }
        
        [SoapHeaderAttribute("CredenciaisValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/CancelarMonitoramento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoMonitoramento CancelarMonitoramento(int monitoramentoId) {
            object[] results = this.Invoke("CancelarMonitoramento", new object[] { monitoramentoId });
            return ((RetornoMonitoramento)(results[0]));
        }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class Credenciais : SoapHeader {
        public string Usuario { get; set; }
        public string Senha { get; set; }
    }
}
