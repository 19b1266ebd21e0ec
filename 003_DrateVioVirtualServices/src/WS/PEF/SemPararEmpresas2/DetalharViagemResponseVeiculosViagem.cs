namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseVeiculosViagem {
        
        private string placaVeiculoField;
        
        private int tipoVeiculoField;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
        private string rNTRCField;
        
        private string cNPJCPFField;
        
        /// <remarks/>
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public int TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string QtdeEixos {
            get {
                return this.qtdeEixosField;
            }
            set {
                this.qtdeEixosField = value;
            }
        }
        
        /// <remarks/>
        public TipoRodagemType TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
            }
        }
        
        /// <remarks/>
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJCPF {
            get {
                return this.cNPJCPFField;
            }
            set {
                this.cNPJCPFField = value;
            }
        }
    }
}
