namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarTarifasResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarTarifasResponseRetornoMensagemStatusRetorno statusRetornoField;
        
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
        public ConsultarTarifasResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarTarifasResponseListaTarifas {
        
        private int qtdeCuponsField;
        
        private bool qtdeCuponsFieldSpecified;
        
        private decimal valorTarifaPedagioField;
        
        private int codigoRotaField;
        
        private bool codigoRotaFieldSpecified;
        
        private PracaType pracaField;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
        /// <remarks/>
        public int QtdeCupons {
            get {
                return this.qtdeCuponsField;
            }
            set {
                this.qtdeCuponsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtdeCuponsSpecified {
            get {
                return this.qtdeCuponsFieldSpecified;
            }
            set {
                this.qtdeCuponsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal ValorTarifaPedagio {
            get {
                return this.valorTarifaPedagioField;
            }
            set {
                this.valorTarifaPedagioField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoRotaSpecified {
            get {
                return this.codigoRotaFieldSpecified;
            }
            set {
                this.codigoRotaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PracaType Praca {
            get {
                return this.pracaField;
            }
            set {
                this.pracaField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarViagensRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private ConsultarViagensRequestPeriodoEmbarque periodoEmbarqueField;
        
        private ConsultarViagensRequestPeriodoEntrega periodoEntregaField;
        
        private string rNTRCField;
        
        private string numeroViagemField;
        
        private string cPFMotoristaField;
        
        private string placaVeiculoField;
        
        private ConsultarViagensRequestOrigemRota origemRotaField;
        
        private ConsultarViagensRequestDestinoRota destinoRotaField;
        
        private ConsultarViagensRequestSituacaoViagem situacaoViagemField;
        
        private string documentoRefField;
        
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
        public ConsultarViagensRequestPeriodoEmbarque PeriodoEmbarque {
            get {
                return this.periodoEmbarqueField;
            }
            set {
                this.periodoEmbarqueField = value;
            }
        }
        
        /// <remarks/>
        public ConsultarViagensRequestPeriodoEntrega PeriodoEntrega {
            get {
                return this.periodoEntregaField;
            }
            set {
                this.periodoEntregaField = value;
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
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        /// <remarks/>
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
            }
        }
        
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
        public ConsultarViagensRequestOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        /// <remarks/>
        public ConsultarViagensRequestDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        /// <remarks/>
        public ConsultarViagensRequestSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarViagensRequestPeriodoEmbarque {
        
        private System.DateTime dataInicialEmbarqueField;
        
        private System.DateTime dataFinalEmbarqueField;
        
        /// <remarks/>
        public System.DateTime DataInicialEmbarque {
            get {
                return this.dataInicialEmbarqueField;
            }
            set {
                this.dataInicialEmbarqueField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataFinalEmbarque {
            get {
                return this.dataFinalEmbarqueField;
            }
            set {
                this.dataFinalEmbarqueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarViagensRequestPeriodoEntrega {
        
        private System.DateTime dataInicialEntregaField;
        
        private System.DateTime dataFinalEntregaField;
        
        /// <remarks/>
        public System.DateTime DataInicialEntrega {
            get {
                return this.dataInicialEntregaField;
            }
            set {
                this.dataInicialEntregaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataFinalEntrega {
            get {
                return this.dataFinalEntregaField;
            }
            set {
                this.dataFinalEntregaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarViagensRequestOrigemRota {
        
        private Estado uFOrigemField;
        
        private bool uFOrigemFieldSpecified;
        
        private string localidadeOrigemField;
        
        private string codigoIBGEOrigemField;
        
        private int codigoLocalidadeField;
        
        private bool codigoLocalidadeFieldSpecified;
        
        private decimal latitudeField;
        
        private bool latitudeFieldSpecified;
        
        private decimal longitudeField;
        
        private bool longitudeFieldSpecified;
        
        /// <remarks/>
        public Estado UFOrigem {
            get {
                return this.uFOrigemField;
            }
            set {
                this.uFOrigemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFOrigemSpecified {
            get {
                return this.uFOrigemFieldSpecified;
            }
            set {
                this.uFOrigemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LocalidadeOrigem {
            get {
                return this.localidadeOrigemField;
            }
            set {
                this.localidadeOrigemField = value;
            }
        }
        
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
        public int CodigoLocalidade {
            get {
                return this.codigoLocalidadeField;
            }
            set {
                this.codigoLocalidadeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoLocalidadeSpecified {
            get {
                return this.codigoLocalidadeFieldSpecified;
            }
            set {
                this.codigoLocalidadeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatitudeSpecified {
            get {
                return this.latitudeFieldSpecified;
            }
            set {
                this.latitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeSpecified {
            get {
                return this.longitudeFieldSpecified;
            }
            set {
                this.longitudeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarViagensRequestDestinoRota {
        
        private Estado uFDestinoField;
        
        private bool uFDestinoFieldSpecified;
        
        private string localidadeDestinoField;
        
        private string codigoIBGEDestinoField;
        
        private int codigoLocalidadeField;
        
        private bool codigoLocalidadeFieldSpecified;
        
        private decimal latitudeField;
        
        private bool latitudeFieldSpecified;
        
        private decimal longitudeField;
        
        private bool longitudeFieldSpecified;
        
        /// <remarks/>
        public Estado UFDestino {
            get {
                return this.uFDestinoField;
            }
            set {
                this.uFDestinoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFDestinoSpecified {
            get {
                return this.uFDestinoFieldSpecified;
            }
            set {
                this.uFDestinoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LocalidadeDestino {
            get {
                return this.localidadeDestinoField;
            }
            set {
                this.localidadeDestinoField = value;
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
        public int CodigoLocalidade {
            get {
                return this.codigoLocalidadeField;
            }
            set {
                this.codigoLocalidadeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoLocalidadeSpecified {
            get {
                return this.codigoLocalidadeFieldSpecified;
            }
            set {
                this.codigoLocalidadeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatitudeSpecified {
            get {
                return this.latitudeFieldSpecified;
            }
            set {
                this.latitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeSpecified {
            get {
                return this.longitudeFieldSpecified;
            }
            set {
                this.longitudeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarViagensRequestSituacaoViagem {
        
        private bool emAbertoField;
        
        private bool agendadaField;
        
        private bool programadaField;
        
        private bool emAndamentoField;
        
        private bool canceladaField;
        
        private bool encerradaField;
        
        public ConsultarViagensRequestSituacaoViagem() {
            this.emAbertoField = true;
            this.agendadaField = true;
            this.programadaField = true;
            this.emAndamentoField = true;
            this.canceladaField = true;
            this.encerradaField = true;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EmAberto {
            get {
                return this.emAbertoField;
            }
            set {
                this.emAbertoField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Agendada {
            get {
                return this.agendadaField;
            }
            set {
                this.agendadaField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Programada {
            get {
                return this.programadaField;
            }
            set {
                this.programadaField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EmAndamento {
            get {
                return this.emAndamentoField;
            }
            set {
                this.emAndamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Cancelada {
            get {
                return this.canceladaField;
            }
            set {
                this.canceladaField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Encerrada {
            get {
                return this.encerradaField;
            }
            set {
                this.encerradaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarViagensResponse {
        
        private ConsultarViagensResponseRetornoMensagem retornoMensagemField;
        
        private ArrayOfListaViagensViagemViagem[] listaViagensField;
        
        /// <remarks/>
        public ConsultarViagensResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Viagem", IsNullable=false)]
        public ArrayOfListaViagensViagemViagem[] ListaViagens {
            get {
                return this.listaViagensField;
            }
            set {
                this.listaViagensField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarViagensResponseRetornoMensagem {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfListaViagensViagemViagem {
        
        private TipoViagemType tipoViagemField;
        
        private string numeroViagemField;
        
        private ArrayOfListaViagensViagemViagemCIOT cIOTField;
        
        private DadosContratanteType dadosContratanteField;
        
        private string placaVeiculoField;
        
        private string[] listaNomeMotoristasField;
        
        private ArrayOfListaViagensViagemViagemTransportador transportadorField;
        
        private ArrayOfListaViagensViagemViagemOrigemRota origemRotaField;
        
        private ArrayOfListaViagensViagemViagemDestinoRota destinoRotaField;
        
        private System.DateTime dataSituacaoViagemField;
        
        private ArrayOfListaViagensViagemViagemSituacaoViagem situacaoViagemField;
        
        private decimal pesoCargaField;
        
        private decimal valorFreteField;
        
        private decimal valorDespesasField;
        
        private decimal valorCombustivelField;
        
        private decimal valorPedagioField;
        
        private ArrayOfListaViagensViagemViagemRecargaCartaoViagem recargaCartaoViagemField;
        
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
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfListaViagensViagemViagemCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        /// <remarks/>
        public DadosContratanteType DadosContratante {
            get {
                return this.dadosContratanteField;
            }
            set {
                this.dadosContratanteField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlElementAttribute("ListaNomeMotoristas")]
        public string[] ListaNomeMotoristas {
            get {
                return this.listaNomeMotoristasField;
            }
            set {
                this.listaNomeMotoristasField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfListaViagensViagemViagemTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfListaViagensViagemViagemOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfListaViagensViagemViagemDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataSituacaoViagem {
            get {
                return this.dataSituacaoViagemField;
            }
            set {
                this.dataSituacaoViagemField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfListaViagensViagemViagemSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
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
        public decimal ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
            }
        }
        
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
        public decimal ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfListaViagensViagemViagemRecargaCartaoViagem RecargaCartaoViagem {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfListaViagensViagemViagemCIOT {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfListaViagensViagemViagemTransportador {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfListaViagensViagemViagemOrigemRota {
        
        private Estado uFOrigemField;
        
        private bool uFOrigemFieldSpecified;
        
        private string localidadeOrigemField;
        
        private string codigoIBGEOrigemField;
        
        private int codigoLocalidadeField;
        
        private bool codigoLocalidadeFieldSpecified;
        
        private decimal latitudeField;
        
        private bool latitudeFieldSpecified;
        
        private decimal longitudeField;
        
        private bool longitudeFieldSpecified;
        
        /// <remarks/>
        public Estado UFOrigem {
            get {
                return this.uFOrigemField;
            }
            set {
                this.uFOrigemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFOrigemSpecified {
            get {
                return this.uFOrigemFieldSpecified;
            }
            set {
                this.uFOrigemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LocalidadeOrigem {
            get {
                return this.localidadeOrigemField;
            }
            set {
                this.localidadeOrigemField = value;
            }
        }
        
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
        public int CodigoLocalidade {
            get {
                return this.codigoLocalidadeField;
            }
            set {
                this.codigoLocalidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoLocalidadeSpecified {
            get {
                return this.codigoLocalidadeFieldSpecified;
            }
            set {
                this.codigoLocalidadeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatitudeSpecified {
            get {
                return this.latitudeFieldSpecified;
            }
            set {
                this.latitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeSpecified {
            get {
                return this.longitudeFieldSpecified;
            }
            set {
                this.longitudeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfListaViagensViagemViagemDestinoRota {
        
        private Estado uFDestinoField;
        
        private bool uFDestinoFieldSpecified;
        
        private string localidadeDestinoField;
        
        private string codigoIBGEDestinoField;
        
        private int codigoLocalidadeField;
        
        private bool codigoLocalidadeFieldSpecified;
        
        private decimal latitudeField;
        
        private bool latitudeFieldSpecified;
        
        private decimal longitudeField;
        
        private bool longitudeFieldSpecified;
        
        /// <remarks/>
        public Estado UFDestino {
            get {
                return this.uFDestinoField;
            }
            set {
                this.uFDestinoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFDestinoSpecified {
            get {
                return this.uFDestinoFieldSpecified;
            }
            set {
                this.uFDestinoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LocalidadeDestino {
            get {
                return this.localidadeDestinoField;
            }
            set {
                this.localidadeDestinoField = value;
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
        public int CodigoLocalidade {
            get {
                return this.codigoLocalidadeField;
            }
            set {
                this.codigoLocalidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoLocalidadeSpecified {
            get {
                return this.codigoLocalidadeFieldSpecified;
            }
            set {
                this.codigoLocalidadeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatitudeSpecified {
            get {
                return this.latitudeFieldSpecified;
            }
            set {
                this.latitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeSpecified {
            get {
                return this.longitudeFieldSpecified;
            }
            set {
                this.longitudeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfListaViagensViagemViagemRecargaCartaoViagem {
        
        private ArrayOfListaViagensViagemViagemRecargaCartaoViagemCondicaoLiberacao condicaoLiberacaoField;
        
        private System.DateTime dataAgendamentoField;
        
        private bool dataAgendamentoFieldSpecified;
        
        private ArrayOfListaViagensViagemViagemRecargaCartaoViagemCombustivelCartaoCaminhoneiro combustivelCartaoCaminhoneiroField;
        
        private ArrayOfListaViagensViagemViagemRecargaCartaoViagemTipoRecargaCartao tipoRecargaCartaoField;
        
        private int validadeField;
        
        private decimal valorOperacaoField;
        
        /// <remarks/>
        public ArrayOfListaViagensViagemViagemRecargaCartaoViagemCondicaoLiberacao CondicaoLiberacao {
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
        public ArrayOfListaViagensViagemViagemRecargaCartaoViagemCombustivelCartaoCaminhoneiro CombustivelCartaoCaminhoneiro {
            get {
                return this.combustivelCartaoCaminhoneiroField;
            }
            set {
                this.combustivelCartaoCaminhoneiroField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfListaViagensViagemViagemRecargaCartaoViagemTipoRecargaCartao TipoRecargaCartao {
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
