namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private System.DateTime dataVigenciaField;
        
        private ManterContratoAgregadoRequestTransportador transportadorField;
        
        private string numeroContratoField;
        
        private string documentoRefField;
        
        private string motivoCancelamentoField;
        
        private ManterContratoAgregadoRequestVeiculosViagem[] veiculosViagemField;
        
        private TarifasCIOTType tarifasCIOTField;
        
        private bool gerarContratoRegistroField;
        
        private bool gerarContratoRegistroFieldSpecified;
        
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataVigencia {
            get {
                return this.dataVigenciaField;
            }
            set {
                this.dataVigenciaField = value;
            }
        }

        public ManterContratoAgregadoRequestTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        public string NumeroContrato {
            get {
                return this.numeroContratoField;
            }
            set {
                this.numeroContratoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRef {
            get {
                return this.documentoRefField;
            }
            set {
                this.documentoRefField = value;
            }
        }
        
        public string MotivoCancelamento {
            get {
                return this.motivoCancelamentoField;
            }
            set {
                this.motivoCancelamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VeiculosViagem")]
        public ManterContratoAgregadoRequestVeiculosViagem[] VeiculosViagem {
            get {
                return this.veiculosViagemField;
            }
            set {
                this.veiculosViagemField = value;
            }
        }
        
        public TarifasCIOTType TarifasCIOT {
            get {
                return this.tarifasCIOTField;
            }
            set {
                this.tarifasCIOTField = value;
            }
        }
        
        public bool GerarContratoRegistro {
            get {
                return this.gerarContratoRegistroField;
            }
            set {
                this.gerarContratoRegistroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GerarContratoRegistroSpecified {
            get {
                return this.gerarContratoRegistroFieldSpecified;
            }
            set {
                this.gerarContratoRegistroFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoRequestTransportador {
        
        private string cNPJCPFTransportadorField;
        
        private string rNTRCField;
        
        private string nomeTransportadorField;
        
        public string CNPJCPFTransportador {
            get {
                return this.cNPJCPFTransportadorField;
            }
            set {
                this.cNPJCPFTransportadorField = value;
            }
        }
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        public string NomeTransportador {
            get {
                return this.nomeTransportadorField;
            }
            set {
                this.nomeTransportadorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoRequestVeiculosViagem {
        
        private string placaVeiculoField;
        
        private int tipoVeiculoField;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
        private string rNTRCField;
        
        private string cNPJCPFField;
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public int TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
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
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJCPF {
            get {
                return this.cNPJCPFField;
            }
            set {
                this.cNPJCPFField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoResponse {
        
        private ManterContratoAgregadoResponseRetornoMensagem retornoMensagemField;
        
        private ContratoAgregadoType contratoAgregadoField;
        
        private TarifasCIOTType tarifasCIOTField;
        
        public ManterContratoAgregadoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public ContratoAgregadoType ContratoAgregado {
            get {
                return this.contratoAgregadoField;
            }
            set {
                this.contratoAgregadoField = value;
            }
        }
        
        public TarifasCIOTType TarifasCIOT {
            get {
                return this.tarifasCIOTField;
            }
            set {
                this.tarifasCIOTField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoResponseRetornoMensagem {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarContratoAgregadoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private PeriodoDeclaracaoType periodoDeclaracaoField;
        
        private VigenciaContratoType vigenciaContratoField;
        
        private ConsultarContratoAgregadoRequestTransportador transportadorField;
        
        private string documentoRefField;
        
        private string numeroContratoField;
        
        private ConsultarContratoAgregadoRequestCIOT cIOTField;
        
        private ArrayOfSituacaoContratoSituacaoContrato[] listaSituacoesField;
        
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
        
        public PeriodoDeclaracaoType PeriodoDeclaracao {
            get {
                return this.periodoDeclaracaoField;
            }
            set {
                this.periodoDeclaracaoField = value;
            }
        }
        
        public VigenciaContratoType VigenciaContrato {
            get {
                return this.vigenciaContratoField;
            }
            set {
                this.vigenciaContratoField = value;
            }
        }
        
        public ConsultarContratoAgregadoRequestTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRef {
            get {
                return this.documentoRefField;
            }
            set {
                this.documentoRefField = value;
            }
        }
        
        public string NumeroContrato {
            get {
                return this.numeroContratoField;
            }
            set {
                this.numeroContratoField = value;
            }
        }
        
        public ConsultarContratoAgregadoRequestCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SituacaoContrato", IsNullable=false)]
        public ArrayOfSituacaoContratoSituacaoContrato[] ListaSituacoes {
            get {
                return this.listaSituacoesField;
            }
            set {
                this.listaSituacoesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarContratoAgregadoRequestTransportador {
        
        private string cNPJCPFTransportadorField;
        
        private string rNTRCField;
        
        private string nomeTransportadorField;
        
        public string CNPJCPFTransportador {
            get {
                return this.cNPJCPFTransportadorField;
            }
            set {
                this.cNPJCPFTransportadorField = value;
            }
        }
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        public string NomeTransportador {
            get {
                return this.nomeTransportadorField;
            }
            set {
                this.nomeTransportadorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarContratoAgregadoRequestCIOT {
        
        private string codigoOperacaoTransporteField;
        
        private string codigoOperacaoTransporteDVField;
        
        public string CodigoOperacaoTransporte {
            get {
                return this.codigoOperacaoTransporteField;
            }
            set {
                this.codigoOperacaoTransporteField = value;
            }
        }
        
        public string CodigoOperacaoTransporteDV {
            get {
                return this.codigoOperacaoTransporteDVField;
            }
            set {
                this.codigoOperacaoTransporteDVField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarContratoAgregadoResponse {
        
        private ConsultarContratoAgregadoResponseRetornoMensagem retornoMensagemField;
        
        private ContratoAgregadoType[] contratoAgregadoField;
        
        public ConsultarContratoAgregadoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ContratoAgregado")]
        public ContratoAgregadoType[] ContratoAgregado {
            get {
                return this.contratoAgregadoField;
            }
            set {
                this.contratoAgregadoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ConsultarContratoAgregadoResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarContratoAgregadoResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ConsultarContratoAgregadoResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class EncerrarContratoAgregadoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroContratoField;
        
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
        
        public string NumeroContrato {
            get {
                return this.numeroContratoField;
            }
            set {
                this.numeroContratoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class EncerrarContratoAgregadoResponse {
        
        private EncerrarContratoAgregadoResponseRetornoMensagem retornoMensagemField;
        
        private EncerrarContratoAgregadoResponseSituacaoContrato situacaoContratoField;
        
        private bool situacaoContratoFieldSpecified;
        
        public EncerrarContratoAgregadoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public EncerrarContratoAgregadoResponseSituacaoContrato SituacaoContrato {
            get {
                return this.situacaoContratoField;
            }
            set {
                this.situacaoContratoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoContratoSpecified {
            get {
                return this.situacaoContratoFieldSpecified;
            }
            set {
                this.situacaoContratoFieldSpecified = value;
            }
        }
    }
}
