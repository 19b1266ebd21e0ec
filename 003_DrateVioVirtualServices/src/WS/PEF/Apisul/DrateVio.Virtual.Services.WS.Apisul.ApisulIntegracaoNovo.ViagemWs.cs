namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ViagemWs : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int tipoField;
        
        private System.Nullable<System.DateTime> dataInicioField;
        
        private System.DateTime dataFimField;
        
        private RotaWs rotaField;
        
        private int idTipoRotaField;
        
        private int idCategoriaVeiculoField;
        
        private DestinatarioWs destinatarioField;
        
        private ConsignatarioWs consignatarioField;

        private System.Nullable<decimal> valorFreteField;

        private bool calcularPedagioField;

        private System.Nullable<decimal> valorPedagioField;

        private System.Nullable<decimal> valorCombustivelField;

        private System.Nullable<int> quantidadeTarifasField;

        private System.Nullable<decimal> valorTarifasField;

        private System.Nullable<decimal> valorSestSenatField;

        private System.Nullable<decimal> valorIrrfField;

        private System.Nullable<decimal> valorInssField;

        private System.Nullable<decimal> valorIcmsIssqnField;

        private System.Nullable<decimal> valorImpostosField;
        
        private int codigoTipoCargaField;
        
        private bool altoDesempenhoField;
        
        private bool destinacaoComercialField;
        
        private bool freteRetornoField;
        
        private string cepRetornoField;

        private System.Nullable<decimal> distanciaRetornoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
                this.RaisePropertyChanged("Tipo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
                this.RaisePropertyChanged("DataInicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
                this.RaisePropertyChanged("DataFim");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public RotaWs Rota {
            get {
                return this.rotaField;
            }
            set {
                this.rotaField = value;
                this.RaisePropertyChanged("Rota");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int idTipoRota {
            get {
                return this.idTipoRotaField;
            }
            set {
                this.idTipoRotaField = value;
                this.RaisePropertyChanged("idTipoRota");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int idCategoriaVeiculo {
            get {
                return this.idCategoriaVeiculoField;
            }
            set {
                this.idCategoriaVeiculoField = value;
                this.RaisePropertyChanged("idCategoriaVeiculo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public DestinatarioWs Destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
                this.RaisePropertyChanged("Destinatario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ConsignatarioWs Consignatario {
            get {
                return this.consignatarioField;
            }
            set {
                this.consignatarioField = value;
                this.RaisePropertyChanged("Consignatario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<decimal> ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
                this.RaisePropertyChanged("ValorFrete");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool CalcularPedagio {
            get {
                return this.calcularPedagioField;
            }
            set {
                this.calcularPedagioField = value;
                this.RaisePropertyChanged("CalcularPedagio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
                this.RaisePropertyChanged("ValorPedagio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
                this.RaisePropertyChanged("ValorCombustivel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<int> QuantidadeTarifas {
            get {
                return this.quantidadeTarifasField;
            }
            set {
                this.quantidadeTarifasField = value;
                this.RaisePropertyChanged("QuantidadeTarifas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<decimal> ValorTarifas {
            get {
                return this.valorTarifasField;
            }
            set {
                this.valorTarifasField = value;
                this.RaisePropertyChanged("ValorTarifas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<decimal> ValorSestSenat {
            get {
                return this.valorSestSenatField;
            }
            set {
                this.valorSestSenatField = value;
                this.RaisePropertyChanged("ValorSestSenat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<decimal> ValorIrrf {
            get {
                return this.valorIrrfField;
            }
            set {
                this.valorIrrfField = value;
                this.RaisePropertyChanged("ValorIrrf");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<decimal> ValorInss {
            get {
                return this.valorInssField;
            }
            set {
                this.valorInssField = value;
                this.RaisePropertyChanged("ValorInss");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<decimal> valorIcmsIssqn {
            get {
                return this.valorIcmsIssqnField;
            }
            set {
                this.valorIcmsIssqnField = value;
                this.RaisePropertyChanged("valorIcmsIssqn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<decimal> ValorImpostos {
            get {
                return this.valorImpostosField;
            }
            set {
                this.valorImpostosField = value;
                this.RaisePropertyChanged("ValorImpostos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public int CodigoTipoCarga {
            get {
                return this.codigoTipoCargaField;
            }
            set {
                this.codigoTipoCargaField = value;
                this.RaisePropertyChanged("CodigoTipoCarga");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool AltoDesempenho {
            get {
                return this.altoDesempenhoField;
            }
            set {
                this.altoDesempenhoField = value;
                this.RaisePropertyChanged("AltoDesempenho");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool DestinacaoComercial {
            get {
                return this.destinacaoComercialField;
            }
            set {
                this.destinacaoComercialField = value;
                this.RaisePropertyChanged("DestinacaoComercial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool FreteRetorno {
            get {
                return this.freteRetornoField;
            }
            set {
                this.freteRetornoField = value;
                this.RaisePropertyChanged("FreteRetorno");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string CepRetorno {
            get {
                return this.cepRetornoField;
            }
            set {
                this.cepRetornoField = value;
                this.RaisePropertyChanged("CepRetorno");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<decimal> DistanciaRetorno {
            get {
                return this.distanciaRetornoField;
            }
            set {
                this.distanciaRetornoField = value;
                this.RaisePropertyChanged("DistanciaRetorno");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
