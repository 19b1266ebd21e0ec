// Generated-code shape: the e-frete logon SOAP client (LogonService), version 2, that
// PEF.Administradoras.EFrete2 calls, with the one operation they call (Login) and the
// request/response types they name. Url and Proxy are set by the caller (Url from the administrator's
// URL record for the Login operation).
namespace DrateVio.Virtual.Services.WS.PEF.efrete2.logonservice {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LogonServiceSoap", Namespace="http://schemas.ipc.adm.br/efrete/logon")]
    public partial class LogonService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public LogonService() {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/logon/Login", RequestNamespace="http://schemas.ipc.adm.br/efrete/logon", ResponseNamespace="http://schemas.ipc.adm.br/efrete/logon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("LoginResult")]
        public LoginResponse Login(LoginRequest LoginRequest) {
            object[] results = this.Invoke("Login", new object[] {
                        LoginRequest});
            return ((LoginResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public partial class LoginRequest {
        
        public string Integrador { get; set; }
        
        public int Versao { get; set; }
        
        public string Usuario { get; set; }
        
        public string Senha { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public partial class LogoutRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/logon/objects")]
    public partial class LoginResponse {
        
        public bool Sucesso { get; set; }
        
        public Excecao Excecao { get; set; }
        
        public string Token { get; set; }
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
}
