namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponse {
        
        private ManterViagemResponseRetornoMensagem retornoMensagemField;
        
        private string numeroViagemField;
        
        private ManterViagemResponseCIOT cIOTField;
        
        private ArrayOfPedidoValePedagioPedidoValePedagio[] listaPedidosValePedagioField;
        
        private ManterViagemResponsePedidoValePedagio[] pedidoValePedagioField;
        
        private ManterViagemResponseResumoFinanceiro resumoFinanceiroField;
        
        private ManterViagemResponseSituacaoViagem situacaoViagemField;
        
        private bool situacaoViagemFieldSpecified;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] detalheProgramacaoViagemField;
        
        private TarifasCIOTType tarifasCIOTField;
        
        private ManterViagemResponseRecargaCartaoViagem recargaCartaoViagemField;
        
        /// <remarks/>
        public ManterViagemResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PedidoValePedagio", IsNullable=false)]
        public ArrayOfPedidoValePedagioPedidoValePedagio[] ListaPedidosValePedagio {
            get {
                return this.listaPedidosValePedagioField;
            }
            set {
                this.listaPedidosValePedagioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PedidoValePedagio")]
        public ManterViagemResponsePedidoValePedagio[] PedidoValePedagio {
            get {
                return this.pedidoValePedagioField;
            }
            set {
                this.pedidoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseResumoFinanceiro ResumoFinanceiro {
            get {
                return this.resumoFinanceiroField;
            }
            set {
                this.resumoFinanceiroField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoViagemSpecified {
            get {
                return this.situacaoViagemFieldSpecified;
            }
            set {
                this.situacaoViagemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("OperacaoViagem", IsNullable=false)]
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] DetalheProgramacaoViagem {
            get {
                return this.detalheProgramacaoViagemField;
            }
            set {
                this.detalheProgramacaoViagemField = value;
            }
        }
        
        /// <remarks/>
        public TarifasCIOTType TarifasCIOT {
            get {
                return this.tarifasCIOTField;
            }
            set {
                this.tarifasCIOTField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseRecargaCartaoViagem RecargaCartaoViagem {
            get {
                return this.recargaCartaoViagemField;
            }
            set {
                this.recargaCartaoViagemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private RetornoMensagemStatusRetorno statusRetornoField;
        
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
        public RetornoMensagemStatusRetorno StatusRetorno {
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponseCIOT {
        
        private string codigoOperacaoTransporteField;
        
        private string codigoOperacaoTransporteDVField;
        
        /// <remarks/>
        public string CodigoOperacaoTransporte {
            get {
                return this.codigoOperacaoTransporteField;
            }
            set {
                this.codigoOperacaoTransporteField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoOperacaoTransporteDV {
            get {
                return this.codigoOperacaoTransporteDVField;
            }
            set {
                this.codigoOperacaoTransporteDVField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfPedidoValePedagioPedidoValePedagio {
        
        private string numeroPedidoValePedagioField;
        
        private string numeroComprovanteField;
        
        private string numeroComprovanteFormatadoField;
        
        private int quantidadeCuponsField;
        
        private string senhaField;
        
        private int iDLocalImpressaoField;
        
        private string localImpressaoField;
        
        private ModalidadeImpressaoType modalidadeLocalImpressaoField;
        
        /// <remarks/>
        public string NumeroPedidoValePedagio {
            get {
                return this.numeroPedidoValePedagioField;
            }
            set {
                this.numeroPedidoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroComprovante {
            get {
                return this.numeroComprovanteField;
            }
            set {
                this.numeroComprovanteField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroComprovanteFormatado {
            get {
                return this.numeroComprovanteFormatadoField;
            }
            set {
                this.numeroComprovanteFormatadoField = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeCupons {
            get {
                return this.quantidadeCuponsField;
            }
            set {
                this.quantidadeCuponsField = value;
            }
        }
        
        /// <remarks/>
        public string Senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
            }
        }
        
        /// <remarks/>
        public int IDLocalImpressao {
            get {
                return this.iDLocalImpressaoField;
            }
            set {
                this.iDLocalImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public string LocalImpressao {
            get {
                return this.localImpressaoField;
            }
            set {
                this.localImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public ModalidadeImpressaoType ModalidadeLocalImpressao {
            get {
                return this.modalidadeLocalImpressaoField;
            }
            set {
                this.modalidadeLocalImpressaoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponsePedidoValePedagio {
        
        private string numeroPedidoValePedagioField;
        
        private string numeroComprovanteField;
        
        private string numeroComprovanteFormatadoField;
        
        private int quantidadeCuponsField;
        
        private string senhaField;
        
        private int iDLocalImpressaoField;
        
        private string localImpressaoField;
        
        private ModalidadeImpressaoType modalidadeLocalImpressaoField;
        
        /// <remarks/>
        public string NumeroPedidoValePedagio {
            get {
                return this.numeroPedidoValePedagioField;
            }
            set {
                this.numeroPedidoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroComprovante {
            get {
                return this.numeroComprovanteField;
            }
            set {
                this.numeroComprovanteField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroComprovanteFormatado {
            get {
                return this.numeroComprovanteFormatadoField;
            }
            set {
                this.numeroComprovanteFormatadoField = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeCupons {
            get {
                return this.quantidadeCuponsField;
            }
            set {
                this.quantidadeCuponsField = value;
            }
        }
        
        /// <remarks/>
        public string Senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
            }
        }
        
        /// <remarks/>
        public int IDLocalImpressao {
            get {
                return this.iDLocalImpressaoField;
            }
            set {
                this.iDLocalImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public string LocalImpressao {
            get {
                return this.localImpressaoField;
            }
            set {
                this.localImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public ModalidadeImpressaoType ModalidadeLocalImpressao {
            get {
                return this.modalidadeLocalImpressaoField;
            }
            set {
                this.modalidadeLocalImpressaoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponseResumoFinanceiro {
        
        private decimal totalFreteField;
        
        private decimal totalFreteLiquidoField;
        
        private decimal totalAbastecimentoField;
        
        private decimal totalPedagioField;
        
        private decimal totalImpostosRetidosField;
        
        private decimal totalAdministrativasField;
        
        private decimal totalViagemField;
        
        private decimal totalCustosViagemField;
        
        private bool totalCustosViagemFieldSpecified;
        
        private decimal valorQuebraClausulaField;
        
        private bool valorQuebraClausulaFieldSpecified;
        
        private decimal valorFreteToneladaField;
        
        private bool valorFreteToneladaFieldSpecified;
        
        private decimal valorUnitarioCargaField;
        
        private bool valorUnitarioCargaFieldSpecified;
        
        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private decimal pesoCargaEntregueField;
        
        private bool pesoCargaEntregueFieldSpecified;
        
        private int quantidadeCargaField;
        
        private bool quantidadeCargaFieldSpecified;
        
        private int quantidadeCargaEntregueField;
        
        private bool quantidadeCargaEntregueFieldSpecified;
        
        /// <remarks/>
        public decimal TotalFrete {
            get {
                return this.totalFreteField;
            }
            set {
                this.totalFreteField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFreteLiquido {
            get {
                return this.totalFreteLiquidoField;
            }
            set {
                this.totalFreteLiquidoField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalAbastecimento {
            get {
                return this.totalAbastecimentoField;
            }
            set {
                this.totalAbastecimentoField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalPedagio {
            get {
                return this.totalPedagioField;
            }
            set {
                this.totalPedagioField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalImpostosRetidos {
            get {
                return this.totalImpostosRetidosField;
            }
            set {
                this.totalImpostosRetidosField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalAdministrativas {
            get {
                return this.totalAdministrativasField;
            }
            set {
                this.totalAdministrativasField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalViagem {
            get {
                return this.totalViagemField;
            }
            set {
                this.totalViagemField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalCustosViagem {
            get {
                return this.totalCustosViagemField;
            }
            set {
                this.totalCustosViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCustosViagemSpecified {
            get {
                return this.totalCustosViagemFieldSpecified;
            }
            set {
                this.totalCustosViagemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorQuebraClausula {
            get {
                return this.valorQuebraClausulaField;
            }
            set {
                this.valorQuebraClausulaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorQuebraClausulaSpecified {
            get {
                return this.valorQuebraClausulaFieldSpecified;
            }
            set {
                this.valorQuebraClausulaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorFreteTonelada {
            get {
                return this.valorFreteToneladaField;
            }
            set {
                this.valorFreteToneladaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorFreteToneladaSpecified {
            get {
                return this.valorFreteToneladaFieldSpecified;
            }
            set {
                this.valorFreteToneladaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorUnitarioCarga {
            get {
                return this.valorUnitarioCargaField;
            }
            set {
                this.valorUnitarioCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorUnitarioCargaSpecified {
            get {
                return this.valorUnitarioCargaFieldSpecified;
            }
            set {
                this.valorUnitarioCargaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal PesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                this.pesoCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PesoCargaSpecified {
            get {
                return this.pesoCargaFieldSpecified;
            }
            set {
                this.pesoCargaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal PesoCargaEntregue {
            get {
                return this.pesoCargaEntregueField;
            }
            set {
                this.pesoCargaEntregueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PesoCargaEntregueSpecified {
            get {
                return this.pesoCargaEntregueFieldSpecified;
            }
            set {
                this.pesoCargaEntregueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeCarga {
            get {
                return this.quantidadeCargaField;
            }
            set {
                this.quantidadeCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeCargaSpecified {
            get {
                return this.quantidadeCargaFieldSpecified;
            }
            set {
                this.quantidadeCargaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeCargaEntregue {
            get {
                return this.quantidadeCargaEntregueField;
            }
            set {
                this.quantidadeCargaEntregueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeCargaEntregueSpecified {
            get {
                return this.quantidadeCargaEntregueFieldSpecified;
            }
            set {
                this.quantidadeCargaEntregueFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem {
        
        private int iDOperacaoViagemField;
        
        private bool iDOperacaoViagemFieldSpecified;
        
        private string codigoOperacaoField;
        
        private string condicaoLiberacaoOperacaoField;
        
        private System.DateTime dataOperacaoField;
        
        private bool dataOperacaoFieldSpecified;
        
        private string localRealizacaoField;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEstabelecimento estabelecimentoField;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa filialEmpresaField;
        
        private string cidadeField;
        
        private Estado estadoField;
        
        private bool estadoFieldSpecified;
        
        private string situacaoOperacaoField;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao[] eventoOperacaoField;
        
        private string equipamentoField;
        
        /// <remarks/>
        public int IDOperacaoViagem {
            get {
                return this.iDOperacaoViagemField;
            }
            set {
                this.iDOperacaoViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDOperacaoViagemSpecified {
            get {
                return this.iDOperacaoViagemFieldSpecified;
            }
            set {
                this.iDOperacaoViagemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CodigoOperacao {
            get {
                return this.codigoOperacaoField;
            }
            set {
                this.codigoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public string CondicaoLiberacaoOperacao {
            get {
                return this.condicaoLiberacaoOperacaoField;
            }
            set {
                this.condicaoLiberacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataOperacao {
            get {
                return this.dataOperacaoField;
            }
            set {
                this.dataOperacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataOperacaoSpecified {
            get {
                return this.dataOperacaoFieldSpecified;
            }
            set {
                this.dataOperacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LocalRealizacao {
            get {
                return this.localRealizacaoField;
            }
            set {
                this.localRealizacaoField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEstabelecimento Estabelecimento {
            get {
                return this.estabelecimentoField;
            }
            set {
                this.estabelecimentoField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa FilialEmpresa {
            get {
                return this.filialEmpresaField;
            }
            set {
                this.filialEmpresaField = value;
            }
        }
        
        /// <remarks/>
        public string Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        /// <remarks/>
        public Estado Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstadoSpecified {
            get {
                return this.estadoFieldSpecified;
            }
            set {
                this.estadoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string SituacaoOperacao {
            get {
                return this.situacaoOperacaoField;
            }
            set {
                this.situacaoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EventoOperacao")]
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao[] EventoOperacao {
            get {
                return this.eventoOperacaoField;
            }
            set {
                this.eventoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public string Equipamento {
            get {
                return this.equipamentoField;
            }
            set {
                this.equipamentoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEstabelecimento {
        
        private int iDEstabelecimentoField;
        
        private string cNPJEstabelecimentoField;
        
        private string nomeEstabelecimentoField;
        
        /// <remarks/>
        public int IDEstabelecimento {
            get {
                return this.iDEstabelecimentoField;
            }
            set {
                this.iDEstabelecimentoField = value;
            }
        }
        
        /// <remarks/>
        public string CNPJEstabelecimento {
            get {
                return this.cNPJEstabelecimentoField;
            }
            set {
                this.cNPJEstabelecimentoField = value;
            }
        }
        
        /// <remarks/>
        public string NomeEstabelecimento {
            get {
                return this.nomeEstabelecimentoField;
            }
            set {
                this.nomeEstabelecimentoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa {
        
        private string iDFilialField;
        
        private string cNPJFilialField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IDFilial {
            get {
                return this.iDFilialField;
            }
            set {
                this.iDFilialField = value;
            }
        }
        
        /// <remarks/>
        public string CNPJFilial {
            get {
                return this.cNPJFilialField;
            }
            set {
                this.cNPJFilialField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao {
        
        private string codigoEventoOperacaoField;
        
        private decimal valorEventoField;
        
        private bool valorEventoFieldSpecified;
        
        private decimal quantidadeEventoField;
        
        private bool quantidadeEventoFieldSpecified;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel combustivelField;
        
        private bool combustivelFieldSpecified;
        
        private System.DateTime dataEventoField;
        
        private bool dataEventoFieldSpecified;
        
        private string observacaoEventoField;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
        private string documentoRefOperacaoField;
        
        /// <remarks/>
        public string CodigoEventoOperacao {
            get {
                return this.codigoEventoOperacaoField;
            }
            set {
                this.codigoEventoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorEvento {
            get {
                return this.valorEventoField;
            }
            set {
                this.valorEventoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorEventoSpecified {
            get {
                return this.valorEventoFieldSpecified;
            }
            set {
                this.valorEventoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal QuantidadeEvento {
            get {
                return this.quantidadeEventoField;
            }
            set {
                this.quantidadeEventoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeEventoSpecified {
            get {
                return this.quantidadeEventoFieldSpecified;
            }
            set {
                this.quantidadeEventoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel Combustivel {
            get {
                return this.combustivelField;
            }
            set {
                this.combustivelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CombustivelSpecified {
            get {
                return this.combustivelFieldSpecified;
            }
            set {
                this.combustivelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEvento {
            get {
                return this.dataEventoField;
            }
            set {
                this.dataEventoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEventoSpecified {
            get {
                return this.dataEventoFieldSpecified;
            }
            set {
                this.dataEventoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ObservacaoEvento {
            get {
                return this.observacaoEventoField;
            }
            set {
                this.observacaoEventoField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRefOperacao {
            get {
                return this.documentoRefOperacaoField;
            }
            set {
                this.documentoRefOperacaoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponseRecargaCartaoViagem {
        
        private ManterViagemResponseRecargaCartaoViagemCondicaoLiberacao condicaoLiberacaoField;
        
        private System.DateTime dataAgendamentoField;
        
        private bool dataAgendamentoFieldSpecified;
        
        private ManterViagemResponseRecargaCartaoViagemCombustivelCartaoCaminhoneiro combustivelCartaoCaminhoneiroField;
        
        private ManterViagemResponseRecargaCartaoViagemTipoRecargaCartao tipoRecargaCartaoField;
        
        private int validadeField;
        
        private decimal valorOperacaoField;
        
        /// <remarks/>
        public ManterViagemResponseRecargaCartaoViagemCondicaoLiberacao CondicaoLiberacao {
            get {
                return this.condicaoLiberacaoField;
            }
            set {
                this.condicaoLiberacaoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataAgendamento {
            get {
                return this.dataAgendamentoField;
            }
            set {
                this.dataAgendamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataAgendamentoSpecified {
            get {
                return this.dataAgendamentoFieldSpecified;
            }
            set {
                this.dataAgendamentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseRecargaCartaoViagemCombustivelCartaoCaminhoneiro CombustivelCartaoCaminhoneiro {
            get {
                return this.combustivelCartaoCaminhoneiroField;
            }
            set {
                this.combustivelCartaoCaminhoneiroField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseRecargaCartaoViagemTipoRecargaCartao TipoRecargaCartao {
            get {
                return this.tipoRecargaCartaoField;
            }
            set {
                this.tipoRecargaCartaoField = value;
            }
        }
        
        /// <remarks/>
        public int Validade {
            get {
                return this.validadeField;
            }
            set {
                this.validadeField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorOperacao {
            get {
                return this.valorOperacaoField;
            }
            set {
                this.valorOperacaoField = value;
            }
        }
    }
}
