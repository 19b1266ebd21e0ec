namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarCartaoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroCartaoField;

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
        
        public string NumeroCartao {
            get {
                return this.numeroCartaoField;
            }
            set {
                this.numeroCartaoField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarCartaoResponse {
        
        private ConsultarCartaoResponseRetornoMensagem retornoMensagemField;
        
        private ConsultarCartaoResponseDadosCartao dadosCartaoField;

        public ConsultarCartaoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public ConsultarCartaoResponseDadosCartao DadosCartao {
            get {
                return this.dadosCartaoField;
            }
            set {
                this.dadosCartaoField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarCartaoResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarCartaoResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;

        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ConsultarCartaoResponseRetornoMensagemStatusRetorno StatusRetorno {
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

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarCartaoResponseDadosCartao {
        
        private string cNPJCPFField;
        
        private string rNTRCField;
        
        private string nomePortadorField;
        
        private ConsultarCartaoResponseDadosCartaoSituacaoCartao situacaoCartaoField;
        
        private TipoCartaoType tipoCartaoField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJCPF {
            get {
                return this.cNPJCPFField;
            }
            set {
                this.cNPJCPFField = value;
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
        
        public string NomePortador {
            get {
                return this.nomePortadorField;
            }
            set {
                this.nomePortadorField = value;
            }
        }
        
        public ConsultarCartaoResponseDadosCartaoSituacaoCartao SituacaoCartao {
            get {
                return this.situacaoCartaoField;
            }
            set {
                this.situacaoCartaoField = value;
            }
        }
        
        public TipoCartaoType TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarAbastecimentosRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoLancamentoAbastecimento tipoLancamentoAbastecimentoField;
        
        private ConsultarAbastecimentosRequestPeriodoAbastecimento periodoAbastecimentoField;
        
        private string numeroAutorizacaoField;
        
        private int empresaResponsavelConsumidorField;
        
        private bool empresaResponsavelConsumidorFieldSpecified;
        
        private string cPFMotoristaOperadorField;
        
        private int iDEstabelecimentoField;
        
        private bool iDEstabelecimentoFieldSpecified;
        
        private string cNPJEstabelecimentoField;
        
        private string placaVeiculoField;
        
        private string equipamentoField;
        
        private string codigoCentroCustoField;
        
        private string responsavelConsumidorField;
        
        private string numeroViagemField;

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
        
        public TipoLancamentoAbastecimento TipoLancamentoAbastecimento {
            get {
                return this.tipoLancamentoAbastecimentoField;
            }
            set {
                this.tipoLancamentoAbastecimentoField = value;
            }
        }
        
        public ConsultarAbastecimentosRequestPeriodoAbastecimento PeriodoAbastecimento {
            get {
                return this.periodoAbastecimentoField;
            }
            set {
                this.periodoAbastecimentoField = value;
            }
        }
        
        public string NumeroAutorizacao {
            get {
                return this.numeroAutorizacaoField;
            }
            set {
                this.numeroAutorizacaoField = value;
            }
        }
        
        public int EmpresaResponsavelConsumidor {
            get {
                return this.empresaResponsavelConsumidorField;
            }
            set {
                this.empresaResponsavelConsumidorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpresaResponsavelConsumidorSpecified {
            get {
                return this.empresaResponsavelConsumidorFieldSpecified;
            }
            set {
                this.empresaResponsavelConsumidorFieldSpecified = value;
            }
        }
        
        public string CPFMotoristaOperador {
            get {
                return this.cPFMotoristaOperadorField;
            }
            set {
                this.cPFMotoristaOperadorField = value;
            }
        }
        
        public int IDEstabelecimento {
            get {
                return this.iDEstabelecimentoField;
            }
            set {
                this.iDEstabelecimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDEstabelecimentoSpecified {
            get {
                return this.iDEstabelecimentoFieldSpecified;
            }
            set {
                this.iDEstabelecimentoFieldSpecified = value;
            }
        }
        
        public string CNPJEstabelecimento {
            get {
                return this.cNPJEstabelecimentoField;
            }
            set {
                this.cNPJEstabelecimentoField = value;
            }
        }
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public string Equipamento {
            get {
                return this.equipamentoField;
            }
            set {
                this.equipamentoField = value;
            }
        }
        
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        public string ResponsavelConsumidor {
            get {
                return this.responsavelConsumidorField;
            }
            set {
                this.responsavelConsumidorField = value;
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
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarAbastecimentosRequestPeriodoAbastecimento {
        
        private System.DateTime dataInicioField;
        
        private System.DateTime dataFinalField;

        public System.DateTime DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
            }
        }
        
        public System.DateTime DataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarAbastecimentosResponse {
        
        private ConsultarAbastecimentosResponseRetornoMensagem retornoMensagemField;
        
        private ArrayOfAbastecimentoAbastecimento[] listaAbastecimentosField;

        public ConsultarAbastecimentosResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Abastecimento", IsNullable=false)]
        public ArrayOfAbastecimentoAbastecimento[] ListaAbastecimentos {
            get {
                return this.listaAbastecimentosField;
            }
            set {
                this.listaAbastecimentosField = value;
            }
        }
    }
}
