namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterConsumidorPessoaResponse {
        
        private ManterConsumidorPessoaResponseRetornoMensagem retornoMensagemField;

        private int codigoConsumidorField;

        private bool codigoConsumidorFieldSpecified;
        
        private string cPFConsumidorField;
        
        private string nomeConsumidorField;
        
        private string senhaAbastecimentoField;
        
        /// <remarks/>
        public ManterConsumidorPessoaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoConsumidor {
            get {
                return this.codigoConsumidorField;
            }
            set {
                this.codigoConsumidorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoConsumidorSpecified {
            get {
                return this.codigoConsumidorFieldSpecified;
            }
            set {
                this.codigoConsumidorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CPFConsumidor {
            get {
                return this.cPFConsumidorField;
            }
            set {
                this.cPFConsumidorField = value;
            }
        }
        
        /// <remarks/>
        public string NomeConsumidor {
            get {
                return this.nomeConsumidorField;
            }
            set {
                this.nomeConsumidorField = value;
            }
        }
        
        /// <remarks/>
        public string SenhaAbastecimento {
            get {
                return this.senhaAbastecimentoField;
            }
            set {
                this.senhaAbastecimentoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterConsumidorPessoaResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ManterConsumidorPessoaResponseRetornoMensagemStatusRetorno statusRetornoField;

        private ExcecaoType excecaoField;
        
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
        public ManterConsumidorPessoaResponseRetornoMensagemStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        /// <remarks/>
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
