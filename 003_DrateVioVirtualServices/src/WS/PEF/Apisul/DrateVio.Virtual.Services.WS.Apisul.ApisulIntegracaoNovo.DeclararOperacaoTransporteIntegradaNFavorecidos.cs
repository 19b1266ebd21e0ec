namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DeclararOperacaoTransporteIntegradaNFavorecidos : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codigoTransporadoraField;
        
        private ViagemWs viagemField;
        
        private ContratanteWs contratanteField;
        
        private ContratadoWs contratadoField;
        
        private SubContratanteWs subContratanteField;
        
        private VeiculoWs[] veiculosField;
        
        private FavorecidoWs[] favorecidosField;
        
        private PagamentoWs[] pagamentosField;
        
        private DeParaFavorecidoPagamento[] deParaFavPagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
                this.RaisePropertyChanged("CodigoTransporadora");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ViagemWs Viagem {
            get {
                return this.viagemField;
            }
            set {
                this.viagemField = value;
                this.RaisePropertyChanged("Viagem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ContratanteWs Contratante {
            get {
                return this.contratanteField;
            }
            set {
                this.contratanteField = value;
                this.RaisePropertyChanged("Contratante");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ContratadoWs Contratado {
            get {
                return this.contratadoField;
            }
            set {
                this.contratadoField = value;
                this.RaisePropertyChanged("Contratado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SubContratanteWs SubContratante {
            get {
                return this.subContratanteField;
            }
            set {
                this.subContratanteField = value;
                this.RaisePropertyChanged("SubContratante");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public VeiculoWs[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
                this.RaisePropertyChanged("Veiculos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        public FavorecidoWs[] Favorecidos {
            get {
                return this.favorecidosField;
            }
            set {
                this.favorecidosField = value;
                this.RaisePropertyChanged("Favorecidos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public PagamentoWs[] Pagamentos {
            get {
                return this.pagamentosField;
            }
            set {
                this.pagamentosField = value;
                this.RaisePropertyChanged("Pagamentos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        public DeParaFavorecidoPagamento[] DeParaFavPag {
            get {
                return this.deParaFavPagField;
            }
            set {
                this.deParaFavPagField = value;
                this.RaisePropertyChanged("DeParaFavPag");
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
