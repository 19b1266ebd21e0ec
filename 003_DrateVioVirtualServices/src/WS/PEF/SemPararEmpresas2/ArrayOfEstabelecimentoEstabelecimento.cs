#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ArrayOfEstabelecimentoEstabelecimento {
        
        private int iDEstabelecimentoField;
        
        private string cNPJEstabelecimentoField;
        
        private string nomeEstabelecimentoField;
        
        public int IDEstabelecimento {
            get {
                return this.iDEstabelecimentoField;
            }
            set {
                this.iDEstabelecimentoField = value;
            }
        }
        
        public string CNPJEstabelecimento {
            get {
                return this.cNPJEstabelecimentoField;
            }
            set {
                this.cNPJEstabelecimentoField = value;
            }
        }
        
        public string NomeEstabelecimento {
            get {
                return this.nomeEstabelecimentoField;
            }
            set {
                this.nomeEstabelecimentoField = value;
            }
        }
    }
}

#pragma warning restore 1591
