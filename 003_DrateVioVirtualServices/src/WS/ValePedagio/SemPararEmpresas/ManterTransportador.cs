// Generated-code shape: the request and response of the Rodocred (Sem Parar Empresas) operation ManterTransportador
// with the members that IntegracaoValePedagio/SemPararEmpresas sets and reads.
namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private ManterTransportadorRequestListaTransportador listaTransportadorField;
        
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
        
        public TipoOperacaoType Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
            }
        }
        
        public ManterTransportadorRequestListaTransportador ListaTransportador {
            get {
                return this.listaTransportadorField;
            }
            set {
                this.listaTransportadorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorRequestListaTransportador {
        
        private DadosTransportadorType[] dadosTransportadorField;
        
        private bool validaFrotaANTTField;
        
        private bool validaTransportadorANTTField;
        
        [System.Xml.Serialization.XmlElementAttribute("DadosTransportador")]
        public DadosTransportadorType[] DadosTransportador {
            get {
                return this.dadosTransportadorField;
            }
            set {
                this.dadosTransportadorField = value;
            }
        }
        
        public bool ValidaFrotaANTT {
            get {
                return this.validaFrotaANTTField;
            }
            set {
                this.validaFrotaANTTField = value;
            }
        }
        
        public bool ValidaTransportadorANTT {
            get {
                return this.validaTransportadorANTTField;
            }
            set {
                this.validaTransportadorANTTField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorResponse {
        
        private ManterRotaResponseRetornoMensagem retornoMensagemField;
        
        private ManterTransportadorResponseTranportadorRetorno[] tranportadorRetornoField;
        
        public ManterRotaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TranportadorRetorno")]
        public ManterTransportadorResponseTranportadorRetorno[] TranportadorRetorno {
            get {
                return this.tranportadorRetornoField;
            }
            set {
                this.tranportadorRetornoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorResponseTranportadorRetorno {
        
        private CertificadoValePedagioResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public CertificadoValePedagioResponseRetornoMensagemStatusRetorno StatusRetorno {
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
