#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class DetalharRotaResponse {
        
        private DetalharRotaResponseRetornoMensagem retornoMensagemField;
        
        private DetalharRotaResponseRota rotaField;
        
        public DetalharRotaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public DetalharRotaResponseRota Rota {
            get {
                return this.rotaField;
            }
            set {
                this.rotaField = value;
            }
        }
    }
}

#pragma warning restore 1591
