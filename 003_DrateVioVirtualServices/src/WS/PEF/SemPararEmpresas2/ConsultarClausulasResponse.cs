#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarClausulasResponse {
        
        private ConsultarClausulasResponseRetornoMensagem retornoMensagemField;
        
        private ArrayOfClausulasClausulas[] listaClausulasField;
        
        public ConsultarClausulasResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Clausulas", IsNullable=false)]
        public ArrayOfClausulasClausulas[] ListaClausulas {
            get {
                return this.listaClausulasField;
            }
            set {
                this.listaClausulasField = value;
            }
        }
    }
}

#pragma warning restore 1591
