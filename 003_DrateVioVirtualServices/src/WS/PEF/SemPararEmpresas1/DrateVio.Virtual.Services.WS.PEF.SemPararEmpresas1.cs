namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarConsumidorPessoaRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private ConsultarConsumidorPessoaRequestTipoPessoa tipoPessoaField;
        
        private bool tipoPessoaFieldSpecified;
        
        private string cPFConsumidorField;
        
        private string nomeConsumidorField;
        
        private string codigoCentroCustoField;
        
        private string responsavelConsumidorField;
        
        private int empresaResponsavelConsumidorField;
        
        private bool empresaResponsavelConsumidorFieldSpecified;
        
        private SituacaoType situacaoField;
        
        private bool situacaoFieldSpecified;
        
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
        
        public ConsultarConsumidorPessoaRequestTipoPessoa TipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoPessoaSpecified {
            get {
                return this.tipoPessoaFieldSpecified;
            }
            set {
                this.tipoPessoaFieldSpecified = value;
            }
        }
        
        public string CPFConsumidor {
            get {
                return this.cPFConsumidorField;
            }
            set {
                this.cPFConsumidorField = value;
            }
        }

        public string NomeConsumidor {
            get {
                return this.nomeConsumidorField;
            }
            set {
                this.nomeConsumidorField = value;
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
        
        public SituacaoType Situacao {
            get {
                return this.situacaoField;
            }
            set {
                this.situacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoSpecified {
            get {
                return this.situacaoFieldSpecified;
            }
            set {
                this.situacaoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarConsumidorPessoaResponse {
        private ConsultarConsumidorPessoaResponseRetornoMensagem retornoMensagemField;
        
        private ConsumidoresType[] listaConsumidorField;
        
        public ConsultarConsumidorPessoaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Consumidores", IsNullable=false)]
        public ConsumidoresType[] ListaConsumidor {
            get {
                return this.listaConsumidorField;
            }
            set {
                this.listaConsumidorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarConsumidorPessoaResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarConsumidorPessoaResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ConsultarConsumidorPessoaResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    public partial class ConsultarEquipamentoRequest {
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string codigoEquipamentoField;
        
        private string descricaoEquipamentoField;
        
        private string equipamentoField;
        
        private string codigoCentroCustoField;
        
        private string responsavelConsumidorField;
        
        private int empresaResponsavelConsumidorField;
        
        private bool empresaResponsavelConsumidorFieldSpecified;
        
        private SituacaoType situacaoField;
        
        private bool situacaoFieldSpecified;
        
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
        
        public string CodigoEquipamento {
            get {
                return this.codigoEquipamentoField;
            }
            set {
                this.codigoEquipamentoField = value;
            }
        }

        public string DescricaoEquipamento {
            get {
                return this.descricaoEquipamentoField;
            }
            set {
                this.descricaoEquipamentoField = value;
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
        
        public SituacaoType Situacao {
            get {
                return this.situacaoField;
            }
            set {
                this.situacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoSpecified {
            get {
                return this.situacaoFieldSpecified;
            }
            set {
                this.situacaoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarEquipamentoResponse {
        
        private ConsultarEquipamentoResponseRetornoMensagem retornoMensagemField;
        
        private EquipamentoType[] listaEquipamentoField;
        
        public ConsultarEquipamentoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Equipamentos", IsNullable=false)]
        public EquipamentoType[] ListaEquipamento {
            get {
                return this.listaEquipamentoField;
            }
            set {
                this.listaEquipamentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarEquipamentoResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarEquipamentoResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ConsultarEquipamentoResponseRetornoMensagemStatusRetorno StatusRetorno {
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
        
        public int CodigoConsumidor {
            get {
                return this.codigoConsumidorField;
            }
            set {
                this.codigoConsumidorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoConsumidorSpecified {
            get {
                return this.codigoConsumidorFieldSpecified;
            }
            set {
                this.codigoConsumidorFieldSpecified = value;
            }
        }
        
        public ManterConsumidorPessoaRequestTipoPessoa TipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }

        public DadosConsumidorType DadosConsumidor {
            get {
                return this.dadosConsumidorField;
            }
            set {
                this.dadosConsumidorField = value;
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

        public EnderecoType Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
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
        
        public ManterConsumidorPessoaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public int CodigoConsumidor {
            get {
                return this.codigoConsumidorField;
            }
            set {
                this.codigoConsumidorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoConsumidorSpecified {
            get {
                return this.codigoConsumidorFieldSpecified;
            }
            set {
                this.codigoConsumidorFieldSpecified = value;
            }
        }
        
        public string CPFConsumidor {
            get {
                return this.cPFConsumidorField;
            }
            set {
                this.cPFConsumidorField = value;
            }
        }
        
        public string NomeConsumidor {
            get {
                return this.nomeConsumidorField;
            }
            set {
                this.nomeConsumidorField = value;
            }
        }
        
        public string SenhaAbastecimento {
            get {
                return this.senhaAbastecimentoField;
            }
            set {
                this.senhaAbastecimentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterConsumidorPessoaResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ManterConsumidorPessoaResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ManterConsumidorPessoaResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    public partial class ManterEquipamentoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private int codigoConsumidorField;
        
        private bool codigoConsumidorFieldSpecified;
        
        private string codigoEquipamentoField;
        
        private string descricaoEquipamentoField;
        
        private string numeroSerieField;
        
        private string equipamentoField;
        
        private decimal capacidadeTanqueVeiculoField;
        
        private bool capacidadeTanqueVeiculoFieldSpecified;
        
        private decimal capacidadeTanqueGNVField;
        
        private bool capacidadeTanqueGNVFieldSpecified;
        
        private decimal mediaConsumoVeiculoField;
        
        private bool mediaConsumoVeiculoFieldSpecified;
        
        private int horimetroField;
        
        private bool horimetroFieldSpecified;
        
        private int digitosHorimetroField;
        
        private bool digitosHorimetroFieldSpecified;
        
        private string placaVeiculoField;
        
        private string codigoCentroCustoField;
        
        private string responsavelConsumidorField;
        
        private EnderecoType enderecoField;
        
        private string numeroCartaoField;
        
        private int codigoRegraAutorizacaoField;
        
        private bool codigoRegraAutorizacaoFieldSpecified;
        
        private int empresaResponsavelConsumidorField;
        
        private bool empresaResponsavelConsumidorFieldSpecified;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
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
        
        public int CodigoConsumidor {
            get {
                return this.codigoConsumidorField;
            }
            set {
                this.codigoConsumidorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoConsumidorSpecified {
            get {
                return this.codigoConsumidorFieldSpecified;
            }
            set {
                this.codigoConsumidorFieldSpecified = value;
            }
        }

        public string CodigoEquipamento {
            get {
                return this.codigoEquipamentoField;
            }
            set {
                this.codigoEquipamentoField = value;
            }
        }
        
        public string DescricaoEquipamento {
            get {
                return this.descricaoEquipamentoField;
            }
            set {
                this.descricaoEquipamentoField = value;
            }
        }
        
        public string NumeroSerie {
            get {
                return this.numeroSerieField;
            }
            set {
                this.numeroSerieField = value;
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
        
        public decimal CapacidadeTanqueVeiculo {
            get {
                return this.capacidadeTanqueVeiculoField;
            }
            set {
                this.capacidadeTanqueVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapacidadeTanqueVeiculoSpecified {
            get {
                return this.capacidadeTanqueVeiculoFieldSpecified;
            }
            set {
                this.capacidadeTanqueVeiculoFieldSpecified = value;
            }
        }
        
        public decimal CapacidadeTanqueGNV {
            get {
                return this.capacidadeTanqueGNVField;
            }
            set {
                this.capacidadeTanqueGNVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapacidadeTanqueGNVSpecified {
            get {
                return this.capacidadeTanqueGNVFieldSpecified;
            }
            set {
                this.capacidadeTanqueGNVFieldSpecified = value;
            }
        }
        
        public decimal MediaConsumoVeiculo {
            get {
                return this.mediaConsumoVeiculoField;
            }
            set {
                this.mediaConsumoVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MediaConsumoVeiculoSpecified {
            get {
                return this.mediaConsumoVeiculoFieldSpecified;
            }
            set {
                this.mediaConsumoVeiculoFieldSpecified = value;
            }
        }
        
        public int Horimetro {
            get {
                return this.horimetroField;
            }
            set {
                this.horimetroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HorimetroSpecified {
            get {
                return this.horimetroFieldSpecified;
            }
            set {
                this.horimetroFieldSpecified = value;
            }
        }
        
        public int DigitosHorimetro {
            get {
                return this.digitosHorimetroField;
            }
            set {
                this.digitosHorimetroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigitosHorimetroSpecified {
            get {
                return this.digitosHorimetroFieldSpecified;
            }
            set {
                this.digitosHorimetroFieldSpecified = value;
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
        
        public EnderecoType Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterEquipamentoResponse {
        
        private ManterEquipamentoResponseRetornoMensagem retornoMensagemField;
        
        private int codigoConsumidorField;
        
        private bool codigoConsumidorFieldSpecified;
        
        private string equipamentoField;
        
        public ManterEquipamentoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public int CodigoConsumidor {
            get {
                return this.codigoConsumidorField;
            }
            set {
                this.codigoConsumidorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoConsumidorSpecified {
            get {
                return this.codigoConsumidorFieldSpecified;
            }
            set {
                this.codigoConsumidorFieldSpecified = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterEquipamentoResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ManterEquipamentoResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public ManterEquipamentoResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    public partial class ManterRotaRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private int codigoRotaField;
        
        private bool codigoRotaFieldSpecified;
        
        private string nomeRotaField;
        
        private string descricaoRotaField;
        
        private string codigoCentroCustoField;
        
        private int resolucaoCidadesField;
        
        private ManterRotaRequestOrigemRota origemRotaField;
        
        private ManterRotaRequestDestinoRota destinoRotaField;
        
        private int[] listaPontosIntermediariosField;

        public ManterRotaRequest() {
            this.resolucaoCidadesField = 1;
        }
        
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
        
        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }
        
        public string DescricaoRota {
            get {
                return this.descricaoRotaField;
            }
            set {
                this.descricaoRotaField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int ResolucaoCidades {
            get {
                return this.resolucaoCidadesField;
            }
            set {
                this.resolucaoCidadesField = value;
            }
        }
        
        public ManterRotaRequestOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        public ManterRotaRequestDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CodigoLocalidade", IsNullable=false)]
        public int[] ListaPontosIntermediarios {
            get {
                return this.listaPontosIntermediariosField;
            }
            set {
                this.listaPontosIntermediariosField = value;
            }
        }
    }
}
