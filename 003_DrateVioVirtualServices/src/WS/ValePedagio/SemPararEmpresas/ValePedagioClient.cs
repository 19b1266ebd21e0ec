// Generated-code shape: the Rodocred (Sem Parar Empresas) toll voucher SOAP client that
// IntegracaoValePedagio/SemPararEmpresas calls, with the nine operations it calls; Url and Proxy are
// set by the caller (Url from the administrator's URL record).
namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ValePedagioSoapBinding", Namespace="https://ws.rodocred.com.br/")]
    public partial class ValePedagio : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ValePedagio() {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AutenticarClienteResponse", Namespace="https://ws.rodocred.com.br/")]
        public AutenticarClienteResponse AutenticarCliente([System.Xml.Serialization.XmlElementAttribute("AutenticarClienteRequest", Namespace="https://ws.rodocred.com.br/")] AutenticarClienteRequest AutenticarClienteRequest) {
            object[] results = this.Invoke("AutenticarCliente", new object[] {
                        AutenticarClienteRequest});
            return ((AutenticarClienteResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelarViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public CancelarViagemResponse CancelarViagem([System.Xml.Serialization.XmlElementAttribute("CancelarViagemRequest", Namespace="https://ws.rodocred.com.br/")] CancelarViagemRequest CancelarViagemRequest) {
            object[] results = this.Invoke("CancelarViagem", new object[] {
                        CancelarViagemRequest});
            return ((CancelarViagemResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ComprarPedagioResponse", Namespace="https://ws.rodocred.com.br/")]
        public ComprarPedagioResponse ComprarPedagio([System.Xml.Serialization.XmlElementAttribute("ComprarPedagioRequest", Namespace="https://ws.rodocred.com.br/")] ComprarPedagioRequest ComprarPedagioRequest) {
            object[] results = this.Invoke("ComprarPedagio", new object[] {
                        ComprarPedagioRequest});
            return ((ComprarPedagioResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarLocalidadesResponse", Namespace="https://ws.rodocred.com.br/")]
        public ConsultarLocalidadesResponse ConsultarLocalidades([System.Xml.Serialization.XmlElementAttribute("ConsultarLocalidadesRequest", Namespace="https://ws.rodocred.com.br/")] ConsultarLocalidadesRequest ConsultarLocalidadesRequest) {
            object[] results = this.Invoke("ConsultarLocalidades", new object[] {
                        ConsultarLocalidadesRequest});
            return ((ConsultarLocalidadesResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarTarifasResponse", Namespace="https://ws.rodocred.com.br/")]
        public ConsultarTarifasResponse ConsultarTarifas([System.Xml.Serialization.XmlElementAttribute("ConsultarTarifasRequest", Namespace="https://ws.rodocred.com.br/")] ConsultarTarifasRequest ConsultarTarifasRequest) {
            object[] results = this.Invoke("ConsultarTarifas", new object[] {
                        ConsultarTarifasRequest});
            return ((ConsultarTarifasResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ManterMotoristaResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterMotoristaResponse ManterMotorista([System.Xml.Serialization.XmlElementAttribute("ManterMotoristaRequest", Namespace="https://ws.rodocred.com.br/")] ManterMotoristaRequest ManterMotoristaRequest) {
            object[] results = this.Invoke("ManterMotorista", new object[] {
                        ManterMotoristaRequest});
            return ((ManterMotoristaResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ManterRotaResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterRotaResponse ManterRota([System.Xml.Serialization.XmlElementAttribute("ManterRotaRequest", Namespace="https://ws.rodocred.com.br/")] ManterRotaRequest ManterRotaRequest) {
            object[] results = this.Invoke("ManterRota", new object[] {
                        ManterRotaRequest});
            return ((ManterRotaResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ManterTransportadorResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterTransportadorResponse ManterTransportador([System.Xml.Serialization.XmlElementAttribute("ManterTransportadorRequest", Namespace="https://ws.rodocred.com.br/")] ManterTransportadorRequest ManterTransportadorRequest) {
            object[] results = this.Invoke("ManterTransportador", new object[] {
                        ManterTransportadorRequest});
            return ((ManterTransportadorResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ManterVeiculoResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterVeiculoResponse ManterVeiculo([System.Xml.Serialization.XmlElementAttribute("ManterVeiculoRequest", Namespace="https://ws.rodocred.com.br/")] ManterVeiculoRequest ManterVeiculoRequest) {
            object[] results = this.Invoke("ManterVeiculo", new object[] {
                        ManterVeiculoRequest});
            return ((ManterVeiculoResponse)(results[0]));
        }
    }
}
