namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagem {
        
        private int[] codigoRotaField;
        
        private DetalharViagemResponseRotaViagemOrigemDestinoRota[] origemDestinoRotaField;
        
        private DetalharViagemResponseRotaViagemOrigemDestinoRotaLocalidade origemDestinoRotaLocalidadeField;
        
        private DetalharViagemResponseRotaViagemOrigemDestinoRotaLatLon origemDestinoRotaLatLonField;
        
        private DetalharViagemResponseRotaViagemOrigemDestinoRotaCEP origemDestinoRotaCEPField;
        
        private int distanciaPercorridaField;
        
        private bool distanciaPercorridaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CodigoRota")]
        public int[] CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrigemDestinoRota")]
        public DetalharViagemResponseRotaViagemOrigemDestinoRota[] OrigemDestinoRota {
            get {
                return this.origemDestinoRotaField;
            }
            set {
                this.origemDestinoRotaField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseRotaViagemOrigemDestinoRotaLocalidade OrigemDestinoRotaLocalidade {
            get {
                return this.origemDestinoRotaLocalidadeField;
            }
            set {
                this.origemDestinoRotaLocalidadeField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseRotaViagemOrigemDestinoRotaLatLon OrigemDestinoRotaLatLon {
            get {
                return this.origemDestinoRotaLatLonField;
            }
            set {
                this.origemDestinoRotaLatLonField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseRotaViagemOrigemDestinoRotaCEP OrigemDestinoRotaCEP {
            get {
                return this.origemDestinoRotaCEPField;
            }
            set {
                this.origemDestinoRotaCEPField = value;
            }
        }
        
        /// <remarks/>
        public int DistanciaPercorrida {
            get {
                return this.distanciaPercorridaField;
            }
            set {
                this.distanciaPercorridaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanciaPercorridaSpecified {
            get {
                return this.distanciaPercorridaFieldSpecified;
            }
            set {
                this.distanciaPercorridaFieldSpecified = value;
            }
        }
    }
}
