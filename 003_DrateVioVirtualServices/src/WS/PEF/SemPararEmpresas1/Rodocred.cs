// Generated-code shape: the Rodocred (Sem Parar Empresas) freight payment SOAP client that
// Services.PEF.Administradoras.SemPararEmpresasVersao1 calls, with the operations it calls; Url and Proxy
// are set by the caller (Url from the administrator's configuration).
namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RodocredSoapBinding", Namespace="https://ws.rodocred.com.br/")]
    public partial class Rodocred : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Rodocred() {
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
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarViagensResponse", Namespace="https://ws.rodocred.com.br/")]
        public ConsultarViagensResponse ConsultarViagens([System.Xml.Serialization.XmlElementAttribute("ConsultarViagensRequest", Namespace="https://ws.rodocred.com.br/")] ConsultarViagensRequest ConsultarViagensRequest) {
            object[] results = this.Invoke("ConsultarViagens", new object[] {
                        ConsultarViagensRequest});
            return ((ConsultarViagensResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("DetalharViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public DetalharViagemResponse DetalharViagem([System.Xml.Serialization.XmlElementAttribute("DetalharViagemRequest", Namespace="https://ws.rodocred.com.br/")] DetalharViagemRequest DetalharViagemRequest) {
            object[] results = this.Invoke("DetalharViagem", new object[] {
                        DetalharViagemRequest});
            return ((DetalharViagemResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("EncerrarContratoAgregadoResponse", Namespace="https://ws.rodocred.com.br/")]
        public EncerrarContratoAgregadoResponse EncerrarContratoAgregado([System.Xml.Serialization.XmlElementAttribute("EncerrarContratoAgregadoRequest", Namespace="https://ws.rodocred.com.br/")] EncerrarContratoAgregadoRequest EncerrarContratoAgregadoRequest) {
            object[] results = this.Invoke("EncerrarContratoAgregado", new object[] {
                        EncerrarContratoAgregadoRequest});
            return ((EncerrarContratoAgregadoResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("EncerrarViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public EncerrarViagemResponse EncerrarViagem([System.Xml.Serialization.XmlElementAttribute("EncerrarViagemRequest", Namespace="https://ws.rodocred.com.br/")] EncerrarViagemRequest EncerrarViagemRequest) {
            object[] results = this.Invoke("EncerrarViagem", new object[] {
                        EncerrarViagemRequest});
            return ((EncerrarViagemResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ManterContratoAgregadoResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterContratoAgregadoResponse ManterContratoAgregado([System.Xml.Serialization.XmlElementAttribute("ManterContratoAgregadoRequest", Namespace="https://ws.rodocred.com.br/")] ManterContratoAgregadoRequest ManterContratoAgregadoRequest) {
            object[] results = this.Invoke("ManterContratoAgregado", new object[] {
                        ManterContratoAgregadoRequest});
            return ((ManterContratoAgregadoResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ManterMotoristaResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterMotoristaResponse ManterMotorista([System.Xml.Serialization.XmlElementAttribute("ManterMotoristaRequest", Namespace="https://ws.rodocred.com.br/")] ManterMotoristaRequest ManterMotoristaRequest) {
            object[] results = this.Invoke("ManterMotorista", new object[] {
                        ManterMotoristaRequest});
            return ((ManterMotoristaResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ManterOperacaoViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterOperacaoViagemResponse ManterOperacaoViagem([System.Xml.Serialization.XmlElementAttribute("ManterOperacaoViagemRequest", Namespace="https://ws.rodocred.com.br/")] ManterOperacaoViagemRequest ManterOperacaoViagemRequest) {
            object[] results = this.Invoke("ManterOperacaoViagem", new object[] {
                        ManterOperacaoViagemRequest});
            return ((ManterOperacaoViagemResponse)(results[0]));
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ManterViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterViagemResponse ManterViagem([System.Xml.Serialization.XmlElementAttribute("ManterViagemRequest", Namespace="https://ws.rodocred.com.br/")] ManterViagemRequest ManterViagemRequest) {
            object[] results = this.Invoke("ManterViagem", new object[] {
                        ManterViagemRequest});
            return ((ManterViagemResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RegistrarOperacaoViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public RegistrarOperacaoViagemResponse RegistrarOperacaoViagem([System.Xml.Serialization.XmlElementAttribute("RegistrarOperacaoViagemRequest", Namespace="https://ws.rodocred.com.br/")] RegistrarOperacaoViagemRequest RegistrarOperacaoViagemRequest) {
            object[] results = this.Invoke("RegistrarOperacaoViagem", new object[] {
                        RegistrarOperacaoViagemRequest});
            return ((RegistrarOperacaoViagemResponse)(results[0]));
        }
    }
}
