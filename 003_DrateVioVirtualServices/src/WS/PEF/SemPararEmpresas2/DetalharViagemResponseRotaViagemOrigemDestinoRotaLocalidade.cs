namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagemOrigemDestinoRotaLocalidade {
        
        private int codigoLocalidadeOrigemField;
        
        private int codigoLocalidadeDestinoField;
        
        private ListaPontosIntermediariosType listaPontosIntermediariosField;
        
        /// <remarks/>
        public int CodigoLocalidadeOrigem {
            get {
                return this.codigoLocalidadeOrigemField;
            }
            set {
                this.codigoLocalidadeOrigemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoLocalidadeDestino {
            get {
                return this.codigoLocalidadeDestinoField;
            }
            set {
                this.codigoLocalidadeDestinoField = value;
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
