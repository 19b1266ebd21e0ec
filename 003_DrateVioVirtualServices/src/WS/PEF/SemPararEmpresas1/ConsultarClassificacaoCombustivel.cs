namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarClassificacaoCombustivelRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private int codigoClassificacaoCombustivelField;
        
        private bool codigoClassificacaoCombustivelFieldSpecified;
        
        private string nomeClassificacaoCombustivelField;
        
        private int tipoCombustivelVeiculoField;
        
        private bool tipoCombustivelVeiculoFieldSpecified;

        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public int CodigoClassificacaoCombustivel {
            get {
                return this.codigoClassificacaoCombustivelField;
            }
            set {
                this.codigoClassificacaoCombustivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoClassificacaoCombustivelSpecified {
            get {
                return this.codigoClassificacaoCombustivelFieldSpecified;
            }
            set {
                this.codigoClassificacaoCombustivelFieldSpecified = value;
            }
        }
        
        public string NomeClassificacaoCombustivel {
            get {
                return this.nomeClassificacaoCombustivelField;
            }
            set {
                this.nomeClassificacaoCombustivelField = value;
            }
        }
        
        public int TipoCombustivelVeiculo {
            get {
                return this.tipoCombustivelVeiculoField;
            }
            set {
                this.tipoCombustivelVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoCombustivelVeiculoSpecified {
            get {
                return this.tipoCombustivelVeiculoFieldSpecified;
            }
            set {
                this.tipoCombustivelVeiculoFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarClassificacaoCombustivelResponse {
        
        private ConsultarClassificacaoCombustivelResponseRetornoMensagem retornoMensagemField;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;

        public ConsultarClassificacaoCombustivelResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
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
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarClassificacaoCombustivelResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarClassificacaoCombustivelResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;

        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ConsultarClassificacaoCombustivelResponseRetornoMensagemStatusRetorno StatusRetorno {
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
