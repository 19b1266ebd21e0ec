namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EncerrarOperacaoTransporteRetorno : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroCiotField;
        
        private bool sucessoField;
        
        private Excecao excecaoField;
        
        private string protocoloEncerramentoField;
        
        private System.DateTime dataEncerramentoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NumeroCiot {
            get {
                return this.numeroCiotField;
            }
            set {
                this.numeroCiotField = value;
                this.RaisePropertyChanged("NumeroCiot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
                this.RaisePropertyChanged("Sucesso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Excecao Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
                this.RaisePropertyChanged("Excecao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ProtocoloEncerramento {
            get {
                return this.protocoloEncerramentoField;
            }
            set {
                this.protocoloEncerramentoField = value;
                this.RaisePropertyChanged("ProtocoloEncerramento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime DataEncerramento {
            get {
                return this.dataEncerramentoField;
            }
            set {
                this.dataEncerramentoField = value;
                this.RaisePropertyChanged("DataEncerramento");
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
