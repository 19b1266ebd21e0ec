#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem {
        
        private string sequenciaField;
        
        private Estado ufField;
        
        private string localidadeField;
        
        private string tipoPontoPassagemField;
        
        private string nomePontoPassagemField;
        
        private int idPontoField;
        
        private bool idPontoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Sequencia {
            get {
                return this.sequenciaField;
            }
            set {
                this.sequenciaField = value;
            }
        }
        
        public Estado UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        public string Localidade {
            get {
                return this.localidadeField;
            }
            set {
                this.localidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TipoPontoPassagem {
            get {
                return this.tipoPontoPassagemField;
            }
            set {
                this.tipoPontoPassagemField = value;
            }
        }
        
        public string NomePontoPassagem {
            get {
                return this.nomePontoPassagemField;
            }
            set {
                this.nomePontoPassagemField = value;
            }
        }
        
        public int IdPonto {
            get {
                return this.idPontoField;
            }
            set {
                this.idPontoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdPontoSpecified {
            get {
                return this.idPontoFieldSpecified;
            }
            set {
                this.idPontoFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
