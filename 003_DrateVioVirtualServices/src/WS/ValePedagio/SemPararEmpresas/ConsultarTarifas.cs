// Generated-code shape: the request and response of the Rodocred (Sem Parar Empresas) operation ConsultarTarifas
// with the members that IntegracaoValePedagio/SemPararEmpresas sets and reads.
namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarTarifasRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private int codigoRotaField;
        
        private bool codigoRotaFieldSpecified;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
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
        
        public int CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoRotaSpecified {
            get {
                return this.codigoRotaFieldSpecified;
            }
            set {
                this.codigoRotaFieldSpecified = value;
            }
        }
        
        public string QtdeEixos {
            get {
                return this.qtdeEixosField;
            }
            set {
                this.qtdeEixosField = value;
            }
        }
        
        public TipoRodagemType TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarTarifasResponse {
        
        private ManterRotaResponseRetornoMensagem retornoMensagemField;
        
        private ConsultarTarifasResponseListaTarifas[] listaTarifasField;
        
        public ManterRotaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ListaTarifas")]
        public ConsultarTarifasResponseListaTarifas[] ListaTarifas {
            get {
                return this.listaTarifasField;
            }
            set {
                this.listaTarifasField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarTarifasResponseListaTarifas {
        
        private decimal valorTarifaPedagioField;
        
        public decimal ValorTarifaPedagio {
            get {
                return this.valorTarifaPedagioField;
            }
            set {
                this.valorTarifaPedagioField = value;
            }
        }
    }
}
