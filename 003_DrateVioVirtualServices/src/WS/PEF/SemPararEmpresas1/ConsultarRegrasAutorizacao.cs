namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarRegrasAutorizacaoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private int codigoRegraAutorizacaoField;
        
        private bool codigoRegraAutorizacaoFieldSpecified;
        
        private string nomeRegraAutorizacaoField;
        
        private ArrayOfCodigoTipoRegraAutorizacaoCodigoTipoRegraAutorizacao[] listaCodigoTipoRegraAutorizacaoField;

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
        
        public int CodigoRegraAutorizacao {
            get {
                return this.codigoRegraAutorizacaoField;
            }
            set {
                this.codigoRegraAutorizacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoRegraAutorizacaoSpecified {
            get {
                return this.codigoRegraAutorizacaoFieldSpecified;
            }
            set {
                this.codigoRegraAutorizacaoFieldSpecified = value;
            }
        }
        
        public string NomeRegraAutorizacao {
            get {
                return this.nomeRegraAutorizacaoField;
            }
            set {
                this.nomeRegraAutorizacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CodigoTipoRegraAutorizacao", IsNullable=false)]
        public ArrayOfCodigoTipoRegraAutorizacaoCodigoTipoRegraAutorizacao[] ListaCodigoTipoRegraAutorizacao {
            get {
                return this.listaCodigoTipoRegraAutorizacaoField;
            }
            set {
                this.listaCodigoTipoRegraAutorizacaoField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarRegrasAutorizacaoResponse {
        
        private ConsultarRegrasAutorizacaoResponseRetornoMensagem retornoMensagemField;
        
        private RegraAutorizacaoType[] listaRegrasAutorizacaoField;

        public ConsultarRegrasAutorizacaoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("RegraAutorizacao", IsNullable=false)]
        public RegraAutorizacaoType[] ListaRegrasAutorizacao {
            get {
                return this.listaRegrasAutorizacaoField;
            }
            set {
                this.listaRegrasAutorizacaoField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarRegrasAutorizacaoResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarRegrasAutorizacaoResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;

        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ConsultarRegrasAutorizacaoResponseRetornoMensagemStatusRetorno StatusRetorno {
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
