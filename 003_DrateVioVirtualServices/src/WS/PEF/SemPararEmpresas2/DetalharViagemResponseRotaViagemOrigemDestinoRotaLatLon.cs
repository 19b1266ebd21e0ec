namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagemOrigemDestinoRotaLatLon {
        
        private decimal latitudeOrigemField;
        
        private decimal longitudeOrigemField;
        
        private decimal latitudeDestinoField;
        
        private decimal longitudeDestinoField;
        
        private ListaPontosIntermediariosType listaPontosIntermediariosField;
        
        /// <remarks/>
        public decimal LatitudeOrigem {
            get {
                return this.latitudeOrigemField;
            }
            set {
                this.latitudeOrigemField = value;
            }
        }
        
        /// <remarks/>
        public decimal LongitudeOrigem {
            get {
                return this.longitudeOrigemField;
            }
            set {
                this.longitudeOrigemField = value;
            }
        }
        
        /// <remarks/>
        public decimal LatitudeDestino {
            get {
                return this.latitudeDestinoField;
            }
            set {
                this.latitudeDestinoField = value;
            }
        }
        
        /// <remarks/>
        public decimal LongitudeDestino {
            get {
                return this.longitudeDestinoField;
            }
            set {
                this.longitudeDestinoField = value;
            }
        }
        
        /// <remarks/>
        public ListaPontosIntermediariosType ListaPontosIntermediarios {
            get {
                return this.listaPontosIntermediariosField;
            }
            set {
                this.listaPontosIntermediariosField = value;
            }
        }
    }
}
