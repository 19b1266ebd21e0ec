#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class DetalharRotaResponseRotaDestinoRota {
        
        private Estado uFDestinoField;
        
        private bool uFDestinoFieldSpecified;
        
        private string localidadeDestinoField;
        
        private string codigoIBGEDestinoField;
        
        private int codigoLocalidadeField;
        
        private bool codigoLocalidadeFieldSpecified;
        
        private decimal latitudeField;
        
        private bool latitudeFieldSpecified;
        
        private decimal longitudeField;
        
        private bool longitudeFieldSpecified;
        
        public Estado UFDestino {
            get {
                return this.uFDestinoField;
            }
            set {
                this.uFDestinoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFDestinoSpecified {
            get {
                return this.uFDestinoFieldSpecified;
            }
            set {
                this.uFDestinoFieldSpecified = value;
            }
        }
        
        public string LocalidadeDestino {
            get {
                return this.localidadeDestinoField;
            }
            set {
                this.localidadeDestinoField = value;
            }
        }
        
        public string CodigoIBGEDestino {
            get {
                return this.codigoIBGEDestinoField;
            }
            set {
                this.codigoIBGEDestinoField = value;
            }
        }
        
        public int CodigoLocalidade {
            get {
                return this.codigoLocalidadeField;
            }
            set {
                this.codigoLocalidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoLocalidadeSpecified {
            get {
                return this.codigoLocalidadeFieldSpecified;
            }
            set {
                this.codigoLocalidadeFieldSpecified = value;
            }
        }
        
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatitudeSpecified {
            get {
                return this.latitudeFieldSpecified;
            }
            set {
                this.latitudeFieldSpecified = value;
            }
        }
        
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeSpecified {
            get {
                return this.longitudeFieldSpecified;
            }
            set {
                this.longitudeFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
