namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponse {
        
        private DetalharViagemResponseRetornoMensagem retornoMensagemField;
        
        private TipoViagemType tipoViagemField;
        
        private DetalharViagemResponseDadosViagem dadosViagemField;
        
        private DetalharViagemResponseCIOT cIOTField;
        
        private DetalharViagemResponseTransportador transportadorField;
        
        private DetalharViagemResponseRotaViagem rotaViagemField;
        
        private DetalharViagemResponseVeiculosViagem[] veiculosViagemField;
        
        private ValePedagioViagemType valePedagioViagemField;
        
        private ArrayOfPedidoValePedagioPedidoValePedagio[] listaPedidosValePedagioField;
        
        private MotoristaViagemType[] motoristaViagemField;
        
        private EnvolvidosTransporteViagemType envolvidosTransporteViagemField;
        
        private DetalharViagemResponseValoresViagem valoresViagemField;
        
        private DetalharViagemResponseImpostosViagem impostosViagemField;
        
        private DetalharViagemResponseDadosBancarios dadosBancariosField;
        
        private ArrayOfDocumentosViagemDocumentoDocumento[] documentosViagemField;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] detalheProgramacaoViagemField;
        
        private DetalharViagemResponseClausulasViagem[] clausulasViagemField;
        
        private PercentualCentroCustoType[] listaCentroCustoField;

        /// <remarks/>
        public DetalharViagemResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        public TipoViagemType TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseDadosViagem DadosViagem {
            get {
                return this.dadosViagemField;
            }
            set {
                this.dadosViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseRotaViagem RotaViagem {
            get {
                return this.rotaViagemField;
            }
            set {
                this.rotaViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VeiculosViagem")]
        public DetalharViagemResponseVeiculosViagem[] VeiculosViagem {
            get {
                return this.veiculosViagemField;
            }
            set {
                this.veiculosViagemField = value;
            }
        }
        
        /// <remarks/>
        public ValePedagioViagemType ValePedagioViagem {
            get {
                return this.valePedagioViagemField;
            }
            set {
                this.valePedagioViagemField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("MotoristaViagem")]
        public MotoristaViagemType[] MotoristaViagem {
            get {
                return this.motoristaViagemField;
            }
            set {
                this.motoristaViagemField = value;
            }
        }
        
        /// <remarks/>
        public EnvolvidosTransporteViagemType EnvolvidosTransporteViagem {
            get {
                return this.envolvidosTransporteViagemField;
            }
            set {
                this.envolvidosTransporteViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseValoresViagem ValoresViagem {
            get {
                return this.valoresViagemField;
            }
            set {
                this.valoresViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseImpostosViagem ImpostosViagem {
            get {
                return this.impostosViagemField;
            }
            set {
                this.impostosViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseDadosBancarios DadosBancarios {
            get {
                return this.dadosBancariosField;
            }
            set {
                this.dadosBancariosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Documento", IsNullable=false)]
        public ArrayOfDocumentosViagemDocumentoDocumento[] DocumentosViagem {
            get {
                return this.documentosViagemField;
            }
            set {
                this.documentosViagemField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("ClausulasViagem")]
        public DetalharViagemResponseClausulasViagem[] ClausulasViagem {
            get {
                return this.clausulasViagemField;
            }
            set {
                this.clausulasViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PercentualCentroCusto", IsNullable=false)]
        public PercentualCentroCustoType[] ListaCentroCusto {
            get {
                return this.listaCentroCustoField;
            }
            set {
                this.listaCentroCustoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRetornoMensagem {
        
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
    public partial class DetalharViagemResponseDadosViagem {
        
        private string numeroViagemField;
        
        private System.DateTime embarqueField;
        
        private bool embarqueFieldSpecified;
        
        private System.DateTime previsaoEntregaField;
        
        private bool previsaoEntregaFieldSpecified;
        
        private DetalharViagemResponseDadosViagemForo foroField;
        
        private string documentoRefField;
        
        private System.DateTime dataVigenciaField;
        
        private bool dataVigenciaFieldSpecified;
        
        private string numeroViagemContratacaoField;
        
        private string centrodeCustoField;
        
        private string observacaoField;
        
        private bool gerarCIOTField;
        
        private bool semTransporteCargaField;
        
        private int qtdeViagensField;
        
        private bool qtdeViagensFieldSpecified;
        
        public DetalharViagemResponseDadosViagem() {
            this.gerarCIOTField = true;
            this.semTransporteCargaField = false;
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
        public System.DateTime Embarque {
            get {
                return this.embarqueField;
            }
            set {
                this.embarqueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmbarqueSpecified {
            get {
                return this.embarqueFieldSpecified;
            }
            set {
                this.embarqueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PrevisaoEntrega {
            get {
                return this.previsaoEntregaField;
            }
            set {
                this.previsaoEntregaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevisaoEntregaSpecified {
            get {
                return this.previsaoEntregaFieldSpecified;
            }
            set {
                this.previsaoEntregaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseDadosViagemForo Foro {
            get {
                return this.foroField;
            }
            set {
                this.foroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRef {
            get {
                return this.documentoRefField;
            }
            set {
                this.documentoRefField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataVigencia {
            get {
                return this.dataVigenciaField;
            }
            set {
                this.dataVigenciaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataVigenciaSpecified {
            get {
                return this.dataVigenciaFieldSpecified;
            }
            set {
                this.dataVigenciaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string NumeroViagemContratacao {
            get {
                return this.numeroViagemContratacaoField;
            }
            set {
                this.numeroViagemContratacaoField = value;
            }
        }
        
        /// <remarks/>
        public string CentrodeCusto {
            get {
                return this.centrodeCustoField;
            }
            set {
                this.centrodeCustoField = value;
            }
        }
        
        /// <remarks/>
        public string Observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool GerarCIOT {
            get {
                return this.gerarCIOTField;
            }
            set {
                this.gerarCIOTField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SemTransporteCarga {
            get {
                return this.semTransporteCargaField;
            }
            set {
                this.semTransporteCargaField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeViagens {
            get {
                return this.qtdeViagensField;
            }
            set {
                this.qtdeViagensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtdeViagensSpecified {
            get {
                return this.qtdeViagensFieldSpecified;
            }
            set {
                this.qtdeViagensFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseDadosViagemForo {
        
        private Estado estadoField;
        
        private string cidadeField;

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
        public string Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseCIOT {
        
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
    public partial class DetalharViagemResponseTransportador {
        
        private string cNPJCPFTransportadorField;
        
        private string rNTRCField;
        
        private string nomeTransportadorField;

        /// <remarks/>
        public string CNPJCPFTransportador {
            get {
                return this.cNPJCPFTransportadorField;
            }
            set {
                this.cNPJCPFTransportadorField = value;
            }
        }
        
        /// <remarks/>
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        /// <remarks/>
        public string NomeTransportador {
            get {
                return this.nomeTransportadorField;
            }
            set {
                this.nomeTransportadorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagem {
        
        private int[] codigoRotaField;
        
        private DetalharViagemResponseRotaViagemOrigemDestinoRota[] origemDestinoRotaField;
        
        private DetalharViagemResponseRotaViagemOrigemDestinoRotaLocalidade origemDestinoRotaLocalidadeField;
        
        private DetalharViagemResponseRotaViagemOrigemDestinoRotaLatLon origemDestinoRotaLatLonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CodigoRota")]
        public int[] CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrigemDestinoRota")]
        public DetalharViagemResponseRotaViagemOrigemDestinoRota[] OrigemDestinoRota {
            get {
                return this.origemDestinoRotaField;
            }
            set {
                this.origemDestinoRotaField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseRotaViagemOrigemDestinoRotaLocalidade OrigemDestinoRotaLocalidade {
            get {
                return this.origemDestinoRotaLocalidadeField;
            }
            set {
                this.origemDestinoRotaLocalidadeField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseRotaViagemOrigemDestinoRotaLatLon OrigemDestinoRotaLatLon {
            get {
                return this.origemDestinoRotaLatLonField;
            }
            set {
                this.origemDestinoRotaLatLonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagemOrigemDestinoRota {
        
        private string codigoIBGEOrigemField;
        
        private string codigoIBGEDestinoField;

        private ListaPontosIntermediariosType listaPontosIntermediariosField;

        /// <remarks/>
        public string CodigoIBGEOrigem {
            get {
                return this.codigoIBGEOrigemField;
            }
            set {
                this.codigoIBGEOrigemField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoIBGEDestino {
            get {
                return this.codigoIBGEDestinoField;
            }
            set {
                this.codigoIBGEDestinoField = value;
            }
        }

        /// <remarks/>
        public ListaPontosIntermediariosType ListaPontosIntermediarios {
            get {
                return this.listaPontosIntermediariosField;
            }
            set {
                this.listaPontosIntermediariosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagemOrigemDestinoRotaLocalidade {
        private int codigoLocalidadeOrigemField;
        private int codigoLocalidadeDestinoField;
        private ListaPontosIntermediariosType listaPontosIntermediariosField;

        /// <remarks/>
        public int CodigoLocalidadeOrigem {
            get {
                return this.codigoLocalidadeOrigemField;
            }
            set {
                this.codigoLocalidadeOrigemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoLocalidadeDestino {
            get {
                return this.codigoLocalidadeDestinoField;
            }
            set {
                this.codigoLocalidadeDestinoField = value;
            }
        }

        /// <remarks/>
        public ListaPontosIntermediariosType ListaPontosIntermediarios {
            get {
                return this.listaPontosIntermediariosField;
            }
            set {
                this.listaPontosIntermediariosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseRotaViagemOrigemDestinoRotaLatLon {
        private decimal latitudeOrigemField;
        private decimal longitudeOrigemField;
        private decimal latitudeDestinoField;
        private decimal longitudeDestinoField;
        private ListaPontosIntermediariosType listaPontosIntermediariosField;

        /// <remarks/>
        public decimal LatitudeOrigem {
            get {
                return this.latitudeOrigemField;
            }
            set {
                this.latitudeOrigemField = value;
            }
        }
        
        /// <remarks/>
        public decimal LongitudeOrigem {
            get {
                return this.longitudeOrigemField;
            }
            set {
                this.longitudeOrigemField = value;
            }
        }
        
        /// <remarks/>
        public decimal LatitudeDestino {
            get {
                return this.latitudeDestinoField;
            }
            set {
                this.latitudeDestinoField = value;
            }
        }
        
        /// <remarks/>
        public decimal LongitudeDestino {
            get {
                return this.longitudeDestinoField;
            }
            set {
                this.longitudeDestinoField = value;
            }
        }

        /// <remarks/>
        public ListaPontosIntermediariosType ListaPontosIntermediarios {
            get {
                return this.listaPontosIntermediariosField;
            }
            set {
                this.listaPontosIntermediariosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseVeiculosViagem {
        
        private string placaVeiculoField;
        
        private int tipoVeiculoField;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
        private string rNTRCField;
        
        private string cNPJCPFField;

        /// <remarks/>
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public int TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string QtdeEixos {
            get {
                return this.qtdeEixosField;
            }
            set {
                this.qtdeEixosField = value;
            }
        }
        
        /// <remarks/>
        public TipoRodagemType TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
            }
        }
        
        /// <remarks/>
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseValoresViagem {
        
        private decimal valorDespesasField;
        
        private decimal valorFreteField;
        
        private decimal valorCombustivelField;
        
        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private decimal pesoCargaEntregueField;
        
        private bool pesoCargaEntregueFieldSpecified;
        
        private DetalharViagemResponseValoresViagemUnidadeMedidaPeso unidadeMedidaPesoField;
        
        private bool unidadeMedidaPesoFieldSpecified;
        
        private DetalharViagemResponseValoresViagemTipoPagamentoFrete tipoPagamentoFreteField;
        
        private bool tipoPagamentoFreteFieldSpecified;
        
        private decimal valorFreteToneladaField;
        
        private bool valorFreteToneladaFieldSpecified;
        
        private decimal valorCargaField;
        
        private bool valorCargaFieldSpecified;
        
        private int quantidadeCargaField;
        
        private bool quantidadeCargaFieldSpecified;

        /// <remarks/>
        public decimal ValorDespesas {
            get {
                return this.valorDespesasField;
            }
            set {
                this.valorDespesasField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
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
        public DetalharViagemResponseValoresViagemUnidadeMedidaPeso UnidadeMedidaPeso {
            get {
                return this.unidadeMedidaPesoField;
            }
            set {
                this.unidadeMedidaPesoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnidadeMedidaPesoSpecified {
            get {
                return this.unidadeMedidaPesoFieldSpecified;
            }
            set {
                this.unidadeMedidaPesoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseValoresViagemTipoPagamentoFrete TipoPagamentoFrete {
            get {
                return this.tipoPagamentoFreteField;
            }
            set {
                this.tipoPagamentoFreteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoPagamentoFreteSpecified {
            get {
                return this.tipoPagamentoFreteFieldSpecified;
            }
            set {
                this.tipoPagamentoFreteFieldSpecified = value;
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
        public decimal ValorCarga {
            get {
                return this.valorCargaField;
            }
            set {
                this.valorCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCargaSpecified {
            get {
                return this.valorCargaFieldSpecified;
            }
            set {
                this.valorCargaFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseImpostosViagem {
        
        private decimal valorTotalImpostosField;
        
        private DetalharViagemResponseImpostosViagemImpostos[] impostosField;

        /// <remarks/>
        public decimal ValorTotalImpostos {
            get {
                return this.valorTotalImpostosField;
            }
            set {
                this.valorTotalImpostosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Impostos")]
        public DetalharViagemResponseImpostosViagemImpostos[] Impostos {
            get {
                return this.impostosField;
            }
            set {
                this.impostosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseImpostosViagemImpostos {
        
        private DetalharViagemResponseImpostosViagemImpostosCodigoImposto codigoImpostoField;
        
        private decimal baseCalculoImpostoField;
        
        private decimal percentualImpostoField;
        
        private decimal valorImpostoField;

        private bool retencaoImpostoField;

        /// <remarks/>
        public DetalharViagemResponseImpostosViagemImpostosCodigoImposto CodigoImposto {
            get {
                return this.codigoImpostoField;
            }
            set {
                this.codigoImpostoField = value;
            }
        }
        
        /// <remarks/>
        public decimal BaseCalculoImposto {
            get {
                return this.baseCalculoImpostoField;
            }
            set {
                this.baseCalculoImpostoField = value;
            }
        }
        
        /// <remarks/>
        public decimal PercentualImposto {
            get {
                return this.percentualImpostoField;
            }
            set {
                this.percentualImpostoField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorImposto {
            get {
                return this.valorImpostoField;
            }
            set {
                this.valorImpostoField = value;
            }
        }

        /// <remarks/>
        public bool RetencaoImposto {
            get {
                return this.retencaoImpostoField;
            }
            set {
                this.retencaoImpostoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseDadosBancarios {
        private string codigoBancoField;
        private string numeroAgenciaField;
        private string dvAgenciaField;
        private string numeroContaField;
        private string dVContaField;
        private string informacoesPagamentoField;

        /// <remarks/>
        public string CodigoBanco {
            get {
                return this.codigoBancoField;
            }
            set {
                this.codigoBancoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroAgencia {
            get {
                return this.numeroAgenciaField;
            }
            set {
                this.numeroAgenciaField = value;
            }
        }
        
        /// <remarks/>
        public string DvAgencia {
            get {
                return this.dvAgenciaField;
            }
            set {
                this.dvAgenciaField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroConta {
            get {
                return this.numeroContaField;
            }
            set {
                this.numeroContaField = value;
            }
        }
        
        /// <remarks/>
        public string DVConta {
            get {
                return this.dVContaField;
            }
            set {
                this.dVContaField = value;
            }
        }
        
        /// <remarks/>
        public string InformacoesPagamento {
            get {
                return this.informacoesPagamentoField;
            }
            set {
                this.informacoesPagamentoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseClausulasViagem {
        
        private string codigoClausulaField;
        
        private string descricaoClausulaField;

        /// <remarks/>
        public string CodigoClausula {
            get {
                return this.codigoClausulaField;
            }
            set {
                this.codigoClausulaField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoClausula {
            get {
                return this.descricaoClausulaField;
            }
            set {
                this.descricaoClausulaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarEstabelecimentosRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private int codigoRotaField;
        
        private string cNPJEstabelecimentoField;
        
        private string nomeEstabelecimentoField;
        
        private string cidadeField;
        
        private Estado ufField;
        
        private bool ufFieldSpecified;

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
        public int CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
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
        public Estado UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFSpecified {
            get {
                return this.ufFieldSpecified;
            }
            set {
                this.ufFieldSpecified = value;
            }
        }
    }
}
