#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.FleetCor {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteRequestType {
        
        private int idClienteField;
        
        private string usuarioIntegracaoField;
        
        private string senhaIntegracaoField;
        
        public int IdCliente {
            get {
                return this.idClienteField;
            }
            set {
                this.idClienteField = value;
            }
        }
        
        public string UsuarioIntegracao {
            get {
                return this.usuarioIntegracaoField;
            }
            set {
                this.usuarioIntegracaoField = value;
            }
        }
        
        public string SenhaIntegracao {
            get {
                return this.senhaIntegracaoField;
            }
            set {
                this.senhaIntegracaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PostoType {
        
        private int idPostoGoodCardField;
        
        private string cNPJPostoGoodCardField;
        
        private string nomeReduzidoPostoGoodCardField;
        
        private string ramoAtividadePostoGoodCardField;
        
        private string enderecoBairroPostoGoodCardField;
        
        private string enderecoComplementoPostoGoodCardField;
        
        private string enderecoLogradouroPostoGoodCardField;
        
        private string enderecoNumeroPostoGoodCardField;
        
        private string enderecoCepPostoGoodCardField;
        
        private string enderecoCidadePostoGoodCardField;
        
        private string enderecoUfPostoGoodCardField;
        
        private PostoTypeSituacaoPostoGoodCard situacaoPostoGoodCardField;
        
        private System.DateTime dataSituacaoField;
        
        public int IdPostoGoodCard {
            get {
                return this.idPostoGoodCardField;
            }
            set {
                this.idPostoGoodCardField = value;
            }
        }
        
        public string CNPJPostoGoodCard {
            get {
                return this.cNPJPostoGoodCardField;
            }
            set {
                this.cNPJPostoGoodCardField = value;
            }
        }
        
        public string NomeReduzidoPostoGoodCard {
            get {
                return this.nomeReduzidoPostoGoodCardField;
            }
            set {
                this.nomeReduzidoPostoGoodCardField = value;
            }
        }
        
        public string RamoAtividadePostoGoodCard {
            get {
                return this.ramoAtividadePostoGoodCardField;
            }
            set {
                this.ramoAtividadePostoGoodCardField = value;
            }
        }
        
        public string EnderecoBairroPostoGoodCard {
            get {
                return this.enderecoBairroPostoGoodCardField;
            }
            set {
                this.enderecoBairroPostoGoodCardField = value;
            }
        }
        
        public string EnderecoComplementoPostoGoodCard {
            get {
                return this.enderecoComplementoPostoGoodCardField;
            }
            set {
                this.enderecoComplementoPostoGoodCardField = value;
            }
        }
        
        public string EnderecoLogradouroPostoGoodCard {
            get {
                return this.enderecoLogradouroPostoGoodCardField;
            }
            set {
                this.enderecoLogradouroPostoGoodCardField = value;
            }
        }
        
        public string EnderecoNumeroPostoGoodCard {
            get {
                return this.enderecoNumeroPostoGoodCardField;
            }
            set {
                this.enderecoNumeroPostoGoodCardField = value;
            }
        }
        
        public string EnderecoCepPostoGoodCard {
            get {
                return this.enderecoCepPostoGoodCardField;
            }
            set {
                this.enderecoCepPostoGoodCardField = value;
            }
        }
        
        public string EnderecoCidadePostoGoodCard {
            get {
                return this.enderecoCidadePostoGoodCardField;
            }
            set {
                this.enderecoCidadePostoGoodCardField = value;
            }
        }
        
        public string EnderecoUfPostoGoodCard {
            get {
                return this.enderecoUfPostoGoodCardField;
            }
            set {
                this.enderecoUfPostoGoodCardField = value;
            }
        }
        
        public PostoTypeSituacaoPostoGoodCard SituacaoPostoGoodCard {
            get {
                return this.situacaoPostoGoodCardField;
            }
            set {
                this.situacaoPostoGoodCardField = value;
            }
        }
        
        public System.DateTime DataSituacao {
            get {
                return this.dataSituacaoField;
            }
            set {
                this.dataSituacaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharUtilizacaoFrotaResponseType {
        
        private RetornoMensagemType retornoMensagemField;
        
        private long idOperacaoField;
        
        private System.DateTime dataOperacaoField;
        
        private string nomeMotoristaField;
        
        private string placaVeiculoField;
        
        private string nomeProdutoField;
        
        private decimal qtdeLitrosField;
        
        private bool qtdeLitrosFieldSpecified;
        
        private decimal precoLitroField;
        
        private bool precoLitroFieldSpecified;
        
        private decimal numeroAutorizacaoField;
        
        private decimal valorOperacaoField;
        
        private PostoType dadosPostoField;
        
        private int codigoProdutoField;
        
        private bool codigoProdutoFieldSpecified;
        
        private string descricaoProdutoField;
        
        private string logXMLUtilizacaoField;
        
        private string tipoTransacaoField;
        
        private int hodometroInformadoField;
        
        private bool hodometroInformadoFieldSpecified;
        
        private int hodometroAnteriorField;
        
        private bool hodometroAnteriorFieldSpecified;
        
        private bool transacaoContingenciaField;
        
        private bool transacaoLiberadaGestorField;
        
        public RetornoMensagemType RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public long IdOperacao {
            get {
                return this.idOperacaoField;
            }
            set {
                this.idOperacaoField = value;
            }
        }
        
        public System.DateTime DataOperacao {
            get {
                return this.dataOperacaoField;
            }
            set {
                this.dataOperacaoField = value;
            }
        }
        
        public string NomeMotorista {
            get {
                return this.nomeMotoristaField;
            }
            set {
                this.nomeMotoristaField = value;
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
        
        public string NomeProduto {
            get {
                return this.nomeProdutoField;
            }
            set {
                this.nomeProdutoField = value;
            }
        }
        
        public decimal QtdeLitros {
            get {
                return this.qtdeLitrosField;
            }
            set {
                this.qtdeLitrosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtdeLitrosSpecified {
            get {
                return this.qtdeLitrosFieldSpecified;
            }
            set {
                this.qtdeLitrosFieldSpecified = value;
            }
        }
        
        public decimal PrecoLitro {
            get {
                return this.precoLitroField;
            }
            set {
                this.precoLitroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrecoLitroSpecified {
            get {
                return this.precoLitroFieldSpecified;
            }
            set {
                this.precoLitroFieldSpecified = value;
            }
        }
        
        public decimal NumeroAutorizacao {
            get {
                return this.numeroAutorizacaoField;
            }
            set {
                this.numeroAutorizacaoField = value;
            }
        }
        
        public decimal ValorOperacao {
            get {
                return this.valorOperacaoField;
            }
            set {
                this.valorOperacaoField = value;
            }
        }
        
        public PostoType DadosPosto {
            get {
                return this.dadosPostoField;
            }
            set {
                this.dadosPostoField = value;
            }
        }
        
        public int CodigoProduto {
            get {
                return this.codigoProdutoField;
            }
            set {
                this.codigoProdutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoProdutoSpecified {
            get {
                return this.codigoProdutoFieldSpecified;
            }
            set {
                this.codigoProdutoFieldSpecified = value;
            }
        }
        
        public string DescricaoProduto {
            get {
                return this.descricaoProdutoField;
            }
            set {
                this.descricaoProdutoField = value;
            }
        }
        
        public string LogXMLUtilizacao {
            get {
                return this.logXMLUtilizacaoField;
            }
            set {
                this.logXMLUtilizacaoField = value;
            }
        }
        
        public string TipoTransacao {
            get {
                return this.tipoTransacaoField;
            }
            set {
                this.tipoTransacaoField = value;
            }
        }
        
        public int HodometroInformado {
            get {
                return this.hodometroInformadoField;
            }
            set {
                this.hodometroInformadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HodometroInformadoSpecified {
            get {
                return this.hodometroInformadoFieldSpecified;
            }
            set {
                this.hodometroInformadoFieldSpecified = value;
            }
        }
        
        public int HodometroAnterior {
            get {
                return this.hodometroAnteriorField;
            }
            set {
                this.hodometroAnteriorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HodometroAnteriorSpecified {
            get {
                return this.hodometroAnteriorFieldSpecified;
            }
            set {
                this.hodometroAnteriorFieldSpecified = value;
            }
        }
        
        public bool TransacaoContingencia {
            get {
                return this.transacaoContingenciaField;
            }
            set {
                this.transacaoContingenciaField = value;
            }
        }
        
        public bool TransacaoLiberadaGestor {
            get {
                return this.transacaoLiberadaGestorField;
            }
            set {
                this.transacaoLiberadaGestorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class RetornoMensagemType {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private RetornoMensagemTypeStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public RetornoMensagemTypeStatusRetorno StatusRetorno {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class IdentificacaoIntegracaoType {
        
        private int idClienteField;
        
        private string tokenAutenticacaoField;
        
        private string versaoServicoField;
        
        private string numeroTransacaoField;
        
        public int IdCliente {
            get {
                return this.idClienteField;
            }
            set {
                this.idClienteField = value;
            }
        }
        
        public string TokenAutenticacao {
            get {
                return this.tokenAutenticacaoField;
            }
            set {
                this.tokenAutenticacaoField = value;
            }
        }
        
        public string VersaoServico {
            get {
                return this.versaoServicoField;
            }
            set {
                this.versaoServicoField = value;
            }
        }
        
        public string NumeroTransacao {
            get {
                return this.numeroTransacaoField;
            }
            set {
                this.numeroTransacaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ExcecaoType {
        
        private ExcecaoTypeTipoExcecao tipoExcecaoField;
        
        private string codigoExcecaoField;
        
        private string mensagemExcecaoField;
        
        public ExcecaoTypeTipoExcecao TipoExcecao {
            get {
                return this.tipoExcecaoField;
            }
            set {
                this.tipoExcecaoField = value;
            }
        }
        
        public string CodigoExcecao {
            get {
                return this.codigoExcecaoField;
            }
            set {
                this.codigoExcecaoField = value;
            }
        }
        
        public string MensagemExcecao {
            get {
                return this.mensagemExcecaoField;
            }
            set {
                this.mensagemExcecaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharUtilizacaoFrotaRequestType {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private long idOperacaoField;
        
        private string tipoUtilizacaoField;
        
        private int codigoProdutoField;
        
        private bool codigoProdutoFieldSpecified;
        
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
        
        public long IdOperacao {
            get {
                return this.idOperacaoField;
            }
            set {
                this.idOperacaoField = value;
            }
        }
        
        public string TipoUtilizacao {
            get {
                return this.tipoUtilizacaoField;
            }
            set {
                this.tipoUtilizacaoField = value;
            }
        }
        
        public int CodigoProduto {
            get {
                return this.codigoProdutoField;
            }
            set {
                this.codigoProdutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoProdutoSpecified {
            get {
                return this.codigoProdutoFieldSpecified;
            }
            set {
                this.codigoProdutoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ListaUtilizacaoFrotaType {
        
        private long idOperacaoField;
        
        private string tipoUtilizacaoField;
        
        private string nomeReduzidoPostoGoodCardField;
        
        private decimal valorOperacaoField;
        
        private System.DateTime dataOperacaoField;
        
        private decimal qtdeLitrosField;
        
        private bool qtdeLitrosFieldSpecified;
        
        private int codigoProdutoField;
        
        private bool codigoProdutoFieldSpecified;
        
        private string descricaoProdutoField;
        
        private string numeroCartaoField;
        
        private string tipoCartaoField;
        
        private string tipoTransacaoField;
        
        private string placaVeiculoField;
        
        private string cPFMotoristaField;
        
        private string nomeMotoristaField;
        
        public long IdOperacao {
            get {
                return this.idOperacaoField;
            }
            set {
                this.idOperacaoField = value;
            }
        }
        
        public string TipoUtilizacao {
            get {
                return this.tipoUtilizacaoField;
            }
            set {
                this.tipoUtilizacaoField = value;
            }
        }
        
        public string NomeReduzidoPostoGoodCard {
            get {
                return this.nomeReduzidoPostoGoodCardField;
            }
            set {
                this.nomeReduzidoPostoGoodCardField = value;
            }
        }
        
        public decimal ValorOperacao {
            get {
                return this.valorOperacaoField;
            }
            set {
                this.valorOperacaoField = value;
            }
        }
        
        public System.DateTime DataOperacao {
            get {
                return this.dataOperacaoField;
            }
            set {
                this.dataOperacaoField = value;
            }
        }
        
        public decimal QtdeLitros {
            get {
                return this.qtdeLitrosField;
            }
            set {
                this.qtdeLitrosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtdeLitrosSpecified {
            get {
                return this.qtdeLitrosFieldSpecified;
            }
            set {
                this.qtdeLitrosFieldSpecified = value;
            }
        }
        
        public int CodigoProduto {
            get {
                return this.codigoProdutoField;
            }
            set {
                this.codigoProdutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoProdutoSpecified {
            get {
                return this.codigoProdutoFieldSpecified;
            }
            set {
                this.codigoProdutoFieldSpecified = value;
            }
        }
        
        public string DescricaoProduto {
            get {
                return this.descricaoProdutoField;
            }
            set {
                this.descricaoProdutoField = value;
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
        
        public string TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
        
        public string TipoTransacao {
            get {
                return this.tipoTransacaoField;
            }
            set {
                this.tipoTransacaoField = value;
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
        
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
            }
        }
        
        public string NomeMotorista {
            get {
                return this.nomeMotoristaField;
            }
            set {
                this.nomeMotoristaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarUtilizacaoFrotaResponseType {
        
        private RetornoMensagemType retornoMensagemField;
        
        private ListaUtilizacaoFrotaType[] listaUtilizacaoFrotaField;
        
        public RetornoMensagemType RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ListaUtilizacaoFrota")]
        public ListaUtilizacaoFrotaType[] ListaUtilizacaoFrota {
            get {
                return this.listaUtilizacaoFrotaField;
            }
            set {
                this.listaUtilizacaoFrotaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PeriodoType {
        
        private System.DateTime dataInicioField;
        
        private System.DateTime dataFimField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarUtilizacaoFrotaRequestType {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroCartaoField;
        
        private string tipoCartaoField;
        
        private PeriodoType periodoUtilizacaoField;
        
        private string tipoUtilizacaoField;
        
        private string tipoTransacaoField;
        
        private string placaVeiculoField;
        
        private string cPFMotoristaField;
        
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
        
        public string TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
        
        public PeriodoType PeriodoUtilizacao {
            get {
                return this.periodoUtilizacaoField;
            }
            set {
                this.periodoUtilizacaoField = value;
            }
        }
        
        public string TipoUtilizacao {
            get {
                return this.tipoUtilizacaoField;
            }
            set {
                this.tipoUtilizacaoField = value;
            }
        }
        
        public string TipoTransacao {
            get {
                return this.tipoTransacaoField;
            }
            set {
                this.tipoTransacaoField = value;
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
        
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class IncluirAporteResponseType {
        
        private RetornoMensagemType retornoMensagemField;
        
        public RetornoMensagemType RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class IncluirAporteRequestType {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private string numeroCartaoField;
        
        private string tipoCartaoField;
        
        private System.DateTime validadeAporteField;
        
        private string periodicidadeField;
        
        private decimal valorAporteField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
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
        
        public string TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ValidadeAporte {
            get {
                return this.validadeAporteField;
            }
            set {
                this.validadeAporteField = value;
            }
        }
        
        public string Periodicidade {
            get {
                return this.periodicidadeField;
            }
            set {
                this.periodicidadeField = value;
            }
        }
        
        public decimal ValorAporte {
            get {
                return this.valorAporteField;
            }
            set {
                this.valorAporteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class LimiteCartaoType {
        
        private string periodicidadeField;
        
        private decimal valorLimiteField;
        
        private decimal valorSaldoField;
        
        private decimal valorAporteField;
        
        private bool valorAporteFieldSpecified;
        
        private System.DateTime validadeAporteField;
        
        private bool validadeAporteFieldSpecified;
        
        public string Periodicidade {
            get {
                return this.periodicidadeField;
            }
            set {
                this.periodicidadeField = value;
            }
        }
        
        public decimal ValorLimite {
            get {
                return this.valorLimiteField;
            }
            set {
                this.valorLimiteField = value;
            }
        }
        
        public decimal ValorSaldo {
            get {
                return this.valorSaldoField;
            }
            set {
                this.valorSaldoField = value;
            }
        }
        
        public decimal ValorAporte {
            get {
                return this.valorAporteField;
            }
            set {
                this.valorAporteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorAporteSpecified {
            get {
                return this.valorAporteFieldSpecified;
            }
            set {
                this.valorAporteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ValidadeAporte {
            get {
                return this.validadeAporteField;
            }
            set {
                this.validadeAporteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidadeAporteSpecified {
            get {
                return this.validadeAporteFieldSpecified;
            }
            set {
                this.validadeAporteFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharCartaoResponseType {
        
        private RetornoMensagemType retornoMensagemField;
        
        private string numeroCartaoField;
        
        private string portadorCartaoField;
        
        private string tipoCartaoField;
        
        private string situacaoCartaoField;
        
        private LimiteCartaoType[] limiteCartaoField;
        
        public RetornoMensagemType RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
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
        
        public string PortadorCartao {
            get {
                return this.portadorCartaoField;
            }
            set {
                this.portadorCartaoField = value;
            }
        }
        
        public string TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
        
        public string SituacaoCartao {
            get {
                return this.situacaoCartaoField;
            }
            set {
                this.situacaoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LimiteCartao")]
        public LimiteCartaoType[] LimiteCartao {
            get {
                return this.limiteCartaoField;
            }
            set {
                this.limiteCartaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharCartaoRequestType {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private string numeroCartaoField;
        
        private string tipoCartaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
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
        
        public string TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class BuscarCartaoResponseType {
        
        private RetornoMensagemType retornoMensagemField;
        
        private string numeroCartaoField;
        
        private string portadorCartaoField;
        
        private string tipoCartaoField;
        
        public RetornoMensagemType RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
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
        
        public string PortadorCartao {
            get {
                return this.portadorCartaoField;
            }
            set {
                this.portadorCartaoField = value;
            }
        }
        
        public string TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class BuscarCartaoRequestType {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private string cartaoCPFPlacaField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public string CartaoCPFPlaca {
            get {
                return this.cartaoCPFPlacaField;
            }
            set {
                this.cartaoCPFPlacaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteResponseType {
        
        private RetornoMensagemType retornoMensagemField;
        
        public RetornoMensagemType RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
    }
}

#pragma warning restore 1591
