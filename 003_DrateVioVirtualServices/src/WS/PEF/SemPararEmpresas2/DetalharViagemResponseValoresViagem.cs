namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseValoresViagem {
        
        private decimal valorDespesasField;
        
        private decimal valorFreteField;
        
        private decimal valorCombustivelField;
        
        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private decimal pesoCargaEntregueField;
        
        private bool pesoCargaEntregueFieldSpecified;
        
        private DetalharViagemResponseValoresViagemUnidadeMedidaPeso unidadeMedidaPesoField;
        
        private bool unidadeMedidaPesoFieldSpecified;
        
        private DetalharViagemResponseValoresViagemTipoPagamentoFrete tipoPagamentoFreteField;
        
        private bool tipoPagamentoFreteFieldSpecified;
        
        private decimal valorFreteToneladaField;
        
        private bool valorFreteToneladaFieldSpecified;
        
        private decimal valorCargaField;
        
        private bool valorCargaFieldSpecified;
        
        private int quantidadeCargaField;
        
        private bool quantidadeCargaFieldSpecified;
        
        /// <remarks/>
        public decimal ValorDespesas {
            get {
                return this.valorDespesasField;
            }
            set {
                this.valorDespesasField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
            }
        }
        
        /// <remarks/>
        public decimal PesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                this.pesoCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PesoCargaSpecified {
            get {
                return this.pesoCargaFieldSpecified;
            }
            set {
                this.pesoCargaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal PesoCargaEntregue {
            get {
                return this.pesoCargaEntregueField;
            }
            set {
                this.pesoCargaEntregueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PesoCargaEntregueSpecified {
            get {
                return this.pesoCargaEntregueFieldSpecified;
            }
            set {
                this.pesoCargaEntregueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseValoresViagemUnidadeMedidaPeso UnidadeMedidaPeso {
            get {
                return this.unidadeMedidaPesoField;
            }
            set {
                this.unidadeMedidaPesoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnidadeMedidaPesoSpecified {
            get {
                return this.unidadeMedidaPesoFieldSpecified;
            }
            set {
                this.unidadeMedidaPesoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseValoresViagemTipoPagamentoFrete TipoPagamentoFrete {
            get {
                return this.tipoPagamentoFreteField;
            }
            set {
                this.tipoPagamentoFreteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoPagamentoFreteSpecified {
            get {
                return this.tipoPagamentoFreteFieldSpecified;
            }
            set {
                this.tipoPagamentoFreteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorFreteTonelada {
            get {
                return this.valorFreteToneladaField;
            }
            set {
                this.valorFreteToneladaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorFreteToneladaSpecified {
            get {
                return this.valorFreteToneladaFieldSpecified;
            }
            set {
                this.valorFreteToneladaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorCarga {
            get {
                return this.valorCargaField;
            }
            set {
                this.valorCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCargaSpecified {
            get {
                return this.valorCargaFieldSpecified;
            }
            set {
                this.valorCargaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeCarga {
            get {
                return this.quantidadeCargaField;
            }
            set {
                this.quantidadeCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeCargaSpecified {
            get {
                return this.quantidadeCargaFieldSpecified;
            }
            set {
                this.quantidadeCargaFieldSpecified = value;
            }
        }
    }
}
