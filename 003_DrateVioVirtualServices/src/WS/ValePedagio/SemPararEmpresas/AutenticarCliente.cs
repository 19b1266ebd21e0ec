// Generated-code shape: the request and response of the Rodocred (Sem Parar Empresas) operation AutenticarCliente
// with the members that IntegracaoValePedagio/SemPararEmpresas sets and reads.
namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteRequest {
        
        private int idClienteRodocredField;
        
        private string loginIntegracaoField;
        
        private string chaveAutenticacaoField;
        
        public int IdClienteRodocred {
            get {
                return this.idClienteRodocredField;
            }
            set {
                this.idClienteRodocredField = value;
            }
        }
        
        public string LoginIntegracao {
            get {
                return this.loginIntegracaoField;
            }
            set {
                this.loginIntegracaoField = value;
            }
        }
        
        public string ChaveAutenticacao {
            get {
                return this.chaveAutenticacaoField;
            }
            set {
                this.chaveAutenticacaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteResponse {
        
        private ManterRotaResponseRetornoMensagem retornoMensagemField;
        
        public ManterRotaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
    }
}
