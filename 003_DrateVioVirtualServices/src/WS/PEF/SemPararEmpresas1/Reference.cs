#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestDadosViagemForo {
        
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
    public partial class ManterViagemRequestTransportador {
        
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
    public partial class ManterViagemRequestRotaViagem {
        
        private int[] codigoRotaField;
        
        private ManterViagemRequestRotaViagemOrigemDestinoRota[] origemDestinoRotaField;
        
        private ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade origemDestinoRotaLocalidadeField;
        
        private ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon origemDestinoRotaLatLonField;
        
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
        public ManterViagemRequestRotaViagemOrigemDestinoRota[] OrigemDestinoRota {
            get {
                return this.origemDestinoRotaField;
            }
            set {
                this.origemDestinoRotaField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade OrigemDestinoRotaLocalidade {
            get {
                return this.origemDestinoRotaLocalidadeField;
            }
            set {
                this.origemDestinoRotaLocalidadeField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon OrigemDestinoRotaLatLon {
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
    public partial class ManterViagemRequestRotaViagemOrigemDestinoRota {
        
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
    public partial class ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade {
        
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
    public partial class ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon {
        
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
    public partial class ManterViagemRequestVeiculosViagem {
        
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
    public partial class ManterViagemRequestValoresViagem {
        
        private decimal valorDespesasField;
        
        private decimal valorFreteField;
        
        private decimal valorCombustivelField;
        
        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private decimal pesoCargaEntregueField;
        
        private bool pesoCargaEntregueFieldSpecified;
        
        private ManterViagemRequestValoresViagemUnidadeMedidaPeso unidadeMedidaPesoField;
        
        private bool unidadeMedidaPesoFieldSpecified;
        
        private ManterViagemRequestValoresViagemTipoPagamentoFrete tipoPagamentoFreteField;
        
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
        public ManterViagemRequestValoresViagemUnidadeMedidaPeso UnidadeMedidaPeso {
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
        public ManterViagemRequestValoresViagemTipoPagamentoFrete TipoPagamentoFrete {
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
    public partial class ManterViagemRequestImpostosViagem {
        
        private decimal valorTotalImpostosField;
        
        private ManterViagemRequestImpostosViagemImpostos[] impostosField;
        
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
        public ManterViagemRequestImpostosViagemImpostos[] Impostos {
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
    public partial class ManterViagemRequestImpostosViagemImpostos {
        
        private ManterViagemRequestImpostosViagemImpostosCodigoImposto codigoImpostoField;
        
        private decimal baseCalculoImpostoField;
        
        private decimal percentualImpostoField;
        
        private decimal valorImpostoField;
        
        private bool retencaoImpostoField;
        
        /// <remarks/>
        public ManterViagemRequestImpostosViagemImpostosCodigoImposto CodigoImposto {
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
    public partial class ManterViagemRequestDadosBancarios {
        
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
    public partial class ArrayOfDocumentosViagemDocumentoDocumento {
        
        private string codigoDocumentoField;
        
        private string numeroDocumentoField;
        
        private string codigoAuxiliarField;
        
        private ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido documentoRequeridoField;
        
        private string naturezaCargaField;
        
        private string observacaoDocumentoField;
        
        /// <remarks/>
        public string CodigoDocumento {
            get {
                return this.codigoDocumentoField;
            }
            set {
                this.codigoDocumentoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroDocumento {
            get {
                return this.numeroDocumentoField;
            }
            set {
                this.numeroDocumentoField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoAuxiliar {
            get {
                return this.codigoAuxiliarField;
            }
            set {
                this.codigoAuxiliarField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido DocumentoRequerido {
            get {
                return this.documentoRequeridoField;
            }
            set {
                this.documentoRequeridoField = value;
            }
        }
        
        /// <remarks/>
        public string NaturezaCarga {
            get {
                return this.naturezaCargaField;
            }
            set {
                this.naturezaCargaField = value;
            }
        }
        
        /// <remarks/>
        public string ObservacaoDocumento {
            get {
                return this.observacaoDocumentoField;
            }
            set {
                this.observacaoDocumentoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfOperacaoViagemOperacaoViagem {
        
        private int iDOperacaoViagemField;
        
        private bool iDOperacaoViagemFieldSpecified;
        
        private string codigoOperacaoField;
        
        private string condicaoLiberacaoOperacaoField;
        
        private System.DateTime dataOperacaoField;
        
        private bool dataOperacaoFieldSpecified;
        
        private string localRealizacaoField;
        
        private ArrayOfOperacaoViagemOperacaoViagemEstabelecimento estabelecimentoField;
        
        private ArrayOfOperacaoViagemOperacaoViagemFilialEmpresa filialEmpresaField;
        
        private ArrayOfOperacaoViagemOperacaoViagemEventoOperacao[] eventoOperacaoField;
        
        private string equipamentoField;
        
        private TipoOperacaoType operacaoField;
        
        private bool operacaoFieldSpecified;
        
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
        public ArrayOfOperacaoViagemOperacaoViagemEstabelecimento Estabelecimento {
            get {
                return this.estabelecimentoField;
            }
            set {
                this.estabelecimentoField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfOperacaoViagemOperacaoViagemFilialEmpresa FilialEmpresa {
            get {
                return this.filialEmpresaField;
            }
            set {
                this.filialEmpresaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EventoOperacao")]
        public ArrayOfOperacaoViagemOperacaoViagemEventoOperacao[] EventoOperacao {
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperacaoSpecified {
            get {
                return this.operacaoFieldSpecified;
            }
            set {
                this.operacaoFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfOperacaoViagemOperacaoViagemEstabelecimento {
        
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
    public partial class ArrayOfOperacaoViagemOperacaoViagemFilialEmpresa {
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJFilial", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("IDFilial", typeof(string), DataType="integer")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfOperacaoViagemOperacaoViagemEventoOperacao {
        
        private string codigoEventoOperacaoField;
        
        private decimal valorEventoField;
        
        private bool valorEventoFieldSpecified;
        
        private decimal quantidadeEventoField;
        
        private bool quantidadeEventoFieldSpecified;
        
        private ArrayOfOperacaoViagemOperacaoViagemEventoOperacaoCombustivel combustivelField;
        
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
        public ArrayOfOperacaoViagemOperacaoViagemEventoOperacaoCombustivel Combustivel {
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
    public partial class ManterViagemRequestClausulasViagem {
        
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
    public partial class ManterViagemRequestRecargaCartaoViagem {
        
        private ManterViagemRequestRecargaCartaoViagemCondicaoLiberacao condicaoLiberacaoField;
        
        private System.DateTime dataAgendamentoField;
        
        private bool dataAgendamentoFieldSpecified;
        
        private ManterViagemRequestRecargaCartaoViagemCombustivelCartaoCaminhoneiro combustivelCartaoCaminhoneiroField;
        
        private ManterViagemRequestRecargaCartaoViagemTipoRecargaCartao tipoRecargaCartaoField;
        
        private int validadeField;
        
        private decimal valorOperacaoField;
        
        /// <remarks/>
        public ManterViagemRequestRecargaCartaoViagemCondicaoLiberacao CondicaoLiberacao {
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
        public ManterViagemRequestRecargaCartaoViagemCombustivelCartaoCaminhoneiro CombustivelCartaoCaminhoneiro {
            get {
                return this.combustivelCartaoCaminhoneiroField;
            }
            set {
                this.combustivelCartaoCaminhoneiroField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemRequestRecargaCartaoViagemTipoRecargaCartao TipoRecargaCartao {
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

#pragma warning restore 1591
