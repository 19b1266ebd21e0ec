// Generated-code shape: the e-frete driver SOAP client (MotoristasService) that Services.PEF.Administradoras.EFrete2
// calls, with the operations it calls (Gravar, Obter) and the types it fills and reads. Url, Proxy and
// ClientCertificates are set by the caller (Url from the administrator's URL record).
namespace DrateVio.Virtual.Services.WS.PEF.efrete2.motoristasservice {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MotoristasServiceSoap", Namespace="http://schemas.ipc.adm.br/efrete/motoristas")]
    public partial class MotoristasService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public MotoristasService() {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/motoristas/Gravar", RequestNamespace="http://schemas.ipc.adm.br/efrete/motoristas", ResponseNamespace="http://schemas.ipc.adm.br/efrete/motoristas", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GravarResult")]
        public GravarResponse Gravar(GravarRequest GravarRequest) {
            object[] results = this.Invoke("Gravar", new object[] {
                        GravarRequest});
            return ((GravarResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/motoristas/Obter", RequestNamespace="http://schemas.ipc.adm.br/efrete/motoristas", ResponseNamespace="http://schemas.ipc.adm.br/efrete/motoristas", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ObterResult")]
        public ObterResponse Obter(ObterRequest ObterRequest) {
            object[] results = this.Invoke("Obter", new object[] {
                        ObterRequest});
            return ((ObterResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GravarRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterRequest))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterResponse))]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class GravarRequest : Request {
        
        public long CPF { get; set; }
        
        public string Nome { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public long? CNH { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public System.DateTime? DataNascimento { get; set; }
        
        public Endereco Endereco { get; set; }
        
        public Telefones Telefones { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class GravarResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class ObterRequest : Request {
        
        public long CPF { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public long? CNH { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/motoristas/objects")]
    public partial class ObterResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public partial class Endereco {
        
        public string Bairro { get; set; }
        
        public string Rua { get; set; }
        
        public string Numero { get; set; }
        
        public string Complemento { get; set; }
        
        public string CEP { get; set; }
        
        public int CodigoMunicipio { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public partial class Telefones {
        
        public Telefone Celular { get; set; }
        
        public Telefone Fixo { get; set; }
        
        public Telefone Fax { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public partial class Telefone {
        
        public int DDD { get; set; }
        
        public int Numero { get; set; }
    }
}
