namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterConsumidorPessoaRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;

        private bool idClienteResponsavelFieldSpecified;

        private TipoOperacaoType operacaoField;

        private int codigoConsumidorField;

        private bool codigoConsumidorFieldSpecified;

        private ManterConsumidorPessoaRequestTipoPessoa tipoPessoaField;
        
        private DadosConsumidorType dadosConsumidorField;
        
        private string codigoCentroCustoField;
        
        private string responsavelConsumidorField;
        
        private EnderecoType enderecoField;
        
        private string numeroCartaoField;

        private int codigoRegraAutorizacaoField;

        private bool codigoRegraAutorizacaoFieldSpecified;

        private int empresaResponsavelConsumidorField;

        private bool empresaResponsavelConsumidorFieldSpecified;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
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
        public ManterConsumidorPessoaRequestTipoPessoa TipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }
        
        /// <remarks/>
        public DadosConsumidorType DadosConsumidor {
            get {
                return this.dadosConsumidorField;
            }
            set {
                this.dadosConsumidorField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        public string ResponsavelConsumidor {
            get {
                return this.responsavelConsumidorField;
            }
            set {
                this.responsavelConsumidorField = value;
            }
        }
        
        /// <remarks/>
        public EnderecoType Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroCartao {
            get {
                return this.numeroCartaoField;
            }
            set {
                this.numeroCartaoField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoRegraAutorizacao {
            get {
                return this.codigoRegraAutorizacaoField;
            }
            set {
                this.codigoRegraAutorizacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoRegraAutorizacaoSpecified {
            get {
                return this.codigoRegraAutorizacaoFieldSpecified;
            }
            set {
                this.codigoRegraAutorizacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int EmpresaResponsavelConsumidor {
            get {
                return this.empresaResponsavelConsumidorField;
            }
            set {
                this.empresaResponsavelConsumidorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpresaResponsavelConsumidorSpecified {
            get {
                return this.empresaResponsavelConsumidorFieldSpecified;
            }
            set {
                this.empresaResponsavelConsumidorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
}
