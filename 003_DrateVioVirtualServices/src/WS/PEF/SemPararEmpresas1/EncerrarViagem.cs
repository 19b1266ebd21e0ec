namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class EncerrarViagemRequestOperacaoViagemEventoOperacao {
        
        private string codigoEventoOperacaoField;
        
        private decimal valorEventoField;
        
        private bool valorEventoFieldSpecified;
        
        private decimal quantidadeEventoField;
        
        private bool quantidadeEventoFieldSpecified;
        
        private EncerrarViagemRequestOperacaoViagemEventoOperacaoCombustivel combustivelField;
        
        private bool combustivelFieldSpecified;
        
        private System.DateTime dataEventoField;
        
        private bool dataEventoFieldSpecified;
        
        private string observacaoEventoField;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
        private string documentoRefOperacaoField;

        public string CodigoEventoOperacao {
            get {
                return this.codigoEventoOperacaoField;
            }
            set {
                this.codigoEventoOperacaoField = value;
            }
        }
        
        public decimal ValorEvento {
            get {
                return this.valorEventoField;
            }
            set {
                this.valorEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorEventoSpecified {
            get {
                return this.valorEventoFieldSpecified;
            }
            set {
                this.valorEventoFieldSpecified = value;
            }
        }
        
        public decimal QuantidadeEvento {
            get {
                return this.quantidadeEventoField;
            }
            set {
                this.quantidadeEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeEventoSpecified {
            get {
                return this.quantidadeEventoFieldSpecified;
            }
            set {
                this.quantidadeEventoFieldSpecified = value;
            }
        }
        
        public EncerrarViagemRequestOperacaoViagemEventoOperacaoCombustivel Combustivel {
            get {
                return this.combustivelField;
            }
            set {
                this.combustivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CombustivelSpecified {
            get {
                return this.combustivelFieldSpecified;
            }
            set {
                this.combustivelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEvento {
            get {
                return this.dataEventoField;
            }
            set {
                this.dataEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEventoSpecified {
            get {
                return this.dataEventoFieldSpecified;
            }
            set {
                this.dataEventoFieldSpecified = value;
            }
        }
        
        public string ObservacaoEvento {
            get {
                return this.observacaoEventoField;
            }
            set {
                this.observacaoEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ClassificacaoCombustivel", IsNullable=false)]
        public ClassificacaoCombustivelType[] ListaClassificacaoCombustivel {
            get {
                return this.listaClassificacaoCombustivelField;
            }
            set {
                this.listaClassificacaoCombustivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRefOperacao {
            get {
                return this.documentoRefOperacaoField;
            }
            set {
                this.documentoRefOperacaoField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class EncerrarViagemResponse {
        
        private EncerrarViagemResponseRetornoMensagem retornoMensagemField;
        
        private string numeroViagemField;
        
        private EncerrarViagemResponseSituacaoViagem situacaoViagemField;
        
        private bool situacaoViagemFieldSpecified;

        public EncerrarViagemResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        public EncerrarViagemResponseSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoViagemSpecified {
            get {
                return this.situacaoViagemFieldSpecified;
            }
            set {
                this.situacaoViagemFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class EncerrarViagemResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private RetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;

        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public RetornoMensagemStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }
}
