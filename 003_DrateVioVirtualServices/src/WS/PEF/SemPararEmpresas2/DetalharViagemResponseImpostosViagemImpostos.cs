namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseImpostosViagemImpostos {
        
        private DetalharViagemResponseImpostosViagemImpostosCodigoImposto codigoImpostoField;
        
        private decimal baseCalculoImpostoField;
        
        private decimal percentualImpostoField;
        
        private decimal valorImpostoField;
        
        private bool retencaoImpostoField;
        
        /// <remarks/>
        public DetalharViagemResponseImpostosViagemImpostosCodigoImposto CodigoImposto {
            get {
                return this.codigoImpostoField;
            }
            set {
                this.codigoImpostoField = value;
            }
        }
        
        /// <remarks/>
        public decimal BaseCalculoImposto {
            get {
                return this.baseCalculoImpostoField;
            }
            set {
                this.baseCalculoImpostoField = value;
            }
        }
        
        /// <remarks/>
        public decimal PercentualImposto {
            get {
                return this.percentualImpostoField;
            }
            set {
                this.percentualImpostoField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorImposto {
            get {
                return this.valorImpostoField;
            }
            set {
                this.valorImpostoField = value;
            }
        }
        
        /// <remarks/>
        public bool RetencaoImposto {
            get {
                return this.retencaoImpostoField;
            }
            set {
                this.retencaoImpostoField = value;
            }
        }
    }
}
