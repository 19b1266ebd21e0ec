namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterAcertoAbastecimentoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;

        private bool idClienteResponsavelFieldSpecified;

        private TipoOperacaoType operacaoField;

        private int codigoAbastecimentoField;

        private bool codigoAbastecimentoFieldSpecified;

        private string placaVeiculoField;
        
        private string equipamentoField;

        private System.DateTime dataAbastecimentoField;

        private bool dataAbastecimentoFieldSpecified;

        private int odometroField;

        private bool odometroFieldSpecified;

        private decimal litrosAbastecimentoField;

        private bool litrosAbastecimentoFieldSpecified;

        private bool abastecimentoCompletoField;

        private bool abastecimentoCompletoFieldSpecified;

        private bool viradaMarcadorField;

        private bool viradaMarcadorFieldSpecified;
        
        private string observacaoField;
        
        /// <remarks/>
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        /// <remarks/>
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TipoOperacaoType Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoAbastecimento {
            get {
                return this.codigoAbastecimentoField;
            }
            set {
                this.codigoAbastecimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoAbastecimentoSpecified {
            get {
                return this.codigoAbastecimentoFieldSpecified;
            }
            set {
                this.codigoAbastecimentoFieldSpecified = value;
            }
        }
        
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
        public string Equipamento {
            get {
                return this.equipamentoField;
            }
            set {
                this.equipamentoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataAbastecimento {
            get {
                return this.dataAbastecimentoField;
            }
            set {
                this.dataAbastecimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataAbastecimentoSpecified {
            get {
                return this.dataAbastecimentoFieldSpecified;
            }
            set {
                this.dataAbastecimentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Odometro {
            get {
                return this.odometroField;
            }
            set {
                this.odometroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OdometroSpecified {
            get {
                return this.odometroFieldSpecified;
            }
            set {
                this.odometroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal LitrosAbastecimento {
            get {
                return this.litrosAbastecimentoField;
            }
            set {
                this.litrosAbastecimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LitrosAbastecimentoSpecified {
            get {
                return this.litrosAbastecimentoFieldSpecified;
            }
            set {
                this.litrosAbastecimentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool AbastecimentoCompleto {
            get {
                return this.abastecimentoCompletoField;
            }
            set {
                this.abastecimentoCompletoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbastecimentoCompletoSpecified {
            get {
                return this.abastecimentoCompletoFieldSpecified;
            }
            set {
                this.abastecimentoCompletoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ViradaMarcador {
            get {
                return this.viradaMarcadorField;
            }
            set {
                this.viradaMarcadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViradaMarcadorSpecified {
            get {
                return this.viradaMarcadorFieldSpecified;
            }
            set {
                this.viradaMarcadorFieldSpecified = value;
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
    }
}
