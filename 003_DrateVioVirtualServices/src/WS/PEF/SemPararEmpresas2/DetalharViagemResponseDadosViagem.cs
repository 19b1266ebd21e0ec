namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseDadosViagem {
        
        private string numeroViagemField;
        
        private System.DateTime embarqueField;
        
        private bool embarqueFieldSpecified;
        
        private System.DateTime previsaoEntregaField;
        
        private bool previsaoEntregaFieldSpecified;
        
        private DetalharViagemResponseDadosViagemForo foroField;
        
        private string documentoRefField;
        
        private System.DateTime dataVigenciaField;
        
        private bool dataVigenciaFieldSpecified;
        
        private string numeroViagemContratacaoField;
        
        private string centrodeCustoField;
        
        private string observacaoField;
        
        private bool gerarCIOTField;
        
        private bool semTransporteCargaField;
        
        private int qtdeViagensField;
        
        private bool qtdeViagensFieldSpecified;
        
        private string codigoTipoCargaField;
        
        private bool altoDesempenhoField;
        
        private bool altoDesempenhoFieldSpecified;
        
        private FreteRetornoType freteRetornoField;
        
        public DetalharViagemResponseDadosViagem() {
            this.gerarCIOTField = true;
            this.semTransporteCargaField = false;
        }
        
        /// <remarks/>
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Embarque {
            get {
                return this.embarqueField;
            }
            set {
                this.embarqueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmbarqueSpecified {
            get {
                return this.embarqueFieldSpecified;
            }
            set {
                this.embarqueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PrevisaoEntrega {
            get {
                return this.previsaoEntregaField;
            }
            set {
                this.previsaoEntregaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevisaoEntregaSpecified {
            get {
                return this.previsaoEntregaFieldSpecified;
            }
            set {
                this.previsaoEntregaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseDadosViagemForo Foro {
            get {
                return this.foroField;
            }
            set {
                this.foroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRef {
            get {
                return this.documentoRefField;
            }
            set {
                this.documentoRefField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataVigencia {
            get {
                return this.dataVigenciaField;
            }
            set {
                this.dataVigenciaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataVigenciaSpecified {
            get {
                return this.dataVigenciaFieldSpecified;
            }
            set {
                this.dataVigenciaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string NumeroViagemContratacao {
            get {
                return this.numeroViagemContratacaoField;
            }
            set {
                this.numeroViagemContratacaoField = value;
            }
        }
        
        /// <remarks/>
        public string CentrodeCusto {
            get {
                return this.centrodeCustoField;
            }
            set {
                this.centrodeCustoField = value;
            }
        }
        
        /// <remarks/>
        public string Observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool GerarCIOT {
            get {
                return this.gerarCIOTField;
            }
            set {
                this.gerarCIOTField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SemTransporteCarga {
            get {
                return this.semTransporteCargaField;
            }
            set {
                this.semTransporteCargaField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeViagens {
            get {
                return this.qtdeViagensField;
            }
            set {
                this.qtdeViagensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtdeViagensSpecified {
            get {
                return this.qtdeViagensFieldSpecified;
            }
            set {
                this.qtdeViagensFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CodigoTipoCarga {
            get {
                return this.codigoTipoCargaField;
            }
            set {
                this.codigoTipoCargaField = value;
            }
        }
        
        /// <remarks/>
        public bool AltoDesempenho {
            get {
                return this.altoDesempenhoField;
            }
            set {
                this.altoDesempenhoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AltoDesempenhoSpecified {
            get {
                return this.altoDesempenhoFieldSpecified;
            }
            set {
                this.altoDesempenhoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FreteRetornoType FreteRetorno {
            get {
                return this.freteRetornoField;
            }
            set {
                this.freteRetornoField = value;
            }
        }
    }
}
