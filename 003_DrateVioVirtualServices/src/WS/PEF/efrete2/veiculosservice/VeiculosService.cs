// Generated-code shape: the e-frete vehicle SOAP client (VeiculosService) that Services.PEF.Administradoras.EFrete2
// calls, with the operations it calls (Gravar, ObterPorPlaca) and the types it fills and reads. Url, Proxy and
// ClientCertificates are set by the caller (Url from the administrator's URL record).
namespace DrateVio.Virtual.Services.WS.PEF.efrete2.veiculosservice {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="VeiculosServiceSoap", Namespace="http://schemas.ipc.adm.br/efrete/veiculos")]
    public partial class VeiculosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public VeiculosService() {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/veiculos/Gravar", RequestNamespace="http://schemas.ipc.adm.br/efrete/veiculos", ResponseNamespace="http://schemas.ipc.adm.br/efrete/veiculos", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GravarResult")]
        public GravarResponse Gravar(GravarRequest GravarRequest) {
            object[] results = this.Invoke("Gravar", new object[] {
                        GravarRequest});
            return ((GravarResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/veiculos/ObterPorPlaca", RequestNamespace="http://schemas.ipc.adm.br/efrete/veiculos", ResponseNamespace="http://schemas.ipc.adm.br/efrete/veiculos", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ObterPorPlacaResult")]
        public ObterPorPlacaResponse ObterPorPlaca(ObterPorPlacaRequest ObterPorPlacaRequest) {
            object[] results = this.Invoke("ObterPorPlaca", new object[] {
                        ObterPorPlacaRequest});
            return ((ObterPorPlacaResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GravarRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterPorPlacaRequest))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public abstract partial class Request {
        
        public string Token { get; set; }
        
        public string Integrador { get; set; }
        
        public int Versao { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GravarResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterPorPlacaResponse))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public abstract partial class Response {
        
        public bool Sucesso { get; set; }
        
        public Excecao Excecao { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public partial class Excecao {
        
        public string Mensagem { get; set; }
        
        public string Codigo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class GravarRequest : Request {
        
        public Veiculo Veiculo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class GravarResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class ObterPorPlacaRequest : Request {
        
        public string Placa { get; set; }
        
        public long RNTRC { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class ObterPorPlacaResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/veiculos/objects")]
    public partial class Veiculo {
        
        public string Placa { get; set; }
        
        public string Chassi { get; set; }
        
        public long Renavam { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public short? AnoFabricacao { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public short? AnoModelo { get; set; }
        
        public int CapacidadeKg { get; set; }
        
        public int CapacidadeM3 { get; set; }
        
        public int Tara { get; set; }
        
        public long RNTRC { get; set; }
        
        public int CodigoMunicipio { get; set; }
        
        public string Cor { get; set; }
        
        public string Marca { get; set; }
        
        public string Modelo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public int? NumeroDeEixos { get; set; }
    }
}
