#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ArrayOfClausulasClausulas {
        
        private TipoViagemType tipoViagemField;
        
        private string codigoClausulaField;
        
        private string descricaoClausulaField;
        
        private string possuiRegraCalculoField;
        
        private string codigoRegraCalculoField;
        
        private string descricaoRegraCalculoField;
        
        public TipoViagemType TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
            }
        }
        
        public string CodigoClausula {
            get {
                return this.codigoClausulaField;
            }
            set {
                this.codigoClausulaField = value;
            }
        }
        
        public string DescricaoClausula {
            get {
                return this.descricaoClausulaField;
            }
            set {
                this.descricaoClausulaField = value;
            }
        }
        
        public string PossuiRegraCalculo {
            get {
                return this.possuiRegraCalculoField;
            }
            set {
                this.possuiRegraCalculoField = value;
            }
        }
        
        public string CodigoRegraCalculo {
            get {
                return this.codigoRegraCalculoField;
            }
            set {
                this.codigoRegraCalculoField = value;
            }
        }
        
        public string DescricaoRegraCalculo {
            get {
                return this.descricaoRegraCalculoField;
            }
            set {
                this.descricaoRegraCalculoField = value;
            }
        }
    }
}

#pragma warning restore 1591
