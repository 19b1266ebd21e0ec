namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Modelo.Filtro.SMPPlanoViagem" +
        "")]
    public partial class FiltroBuscaSMPPlanoViagem {
        
        private short anoSMPField;
        
        private bool anoSMPFieldSpecified;
        
        private int numeroSMPField;
        
        private bool numeroSMPFieldSpecified;
        
        /// <remarks/>
        public short AnoSMP {
            get {
                return this.anoSMPField;
            }
            set {
                this.anoSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnoSMPSpecified {
            get {
                return this.anoSMPFieldSpecified;
            }
            set {
                this.anoSMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int NumeroSMP {
            get {
                return this.numeroSMPField;
            }
            set {
                this.numeroSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumeroSMPSpecified {
            get {
                return this.numeroSMPFieldSpecified;
            }
            set {
                this.numeroSMPFieldSpecified = value;
            }
        }
    }
}
