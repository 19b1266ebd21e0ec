namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseImpostosViagem {
        
        private decimal valorTotalImpostosField;
        
        private DetalharViagemResponseImpostosViagemImpostos[] impostosField;
        
        /// <remarks/>
        public decimal ValorTotalImpostos {
            get {
                return this.valorTotalImpostosField;
            }
            set {
                this.valorTotalImpostosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Impostos")]
        public DetalharViagemResponseImpostosViagemImpostos[] Impostos {
            get {
                return this.impostosField;
            }
            set {
                this.impostosField = value;
            }
        }
    }
}
