namespace DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Viagem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private long numeroManifestoField;
        
        private int idUsuarioField;
        
        private int idTransportadoraField;
        
        private int idUsuarioAlteracaoField;
        
        private int tipoViagemField;
        
        private string cPFMotoristaField;
        
        private string nomeMotoristaField;
        
        private string senhaField;
        
        private StatusViagem statusField;
        
        private decimal pesoTotalField;
        
        private Origem origemEnumField;
        
        private string numeroCiotField;
        
        private string protocoloAutorizacaoField;
        
        private string protocoloEncerramentoField;
        
        private string protocoloCancelamentoField;
        
        private string motivoCancelamentoField;
        
        private string rNTRCField;
        
        private string placaVeiculoField;
        
        private string documentoField;
        
        private string numeroCTRCField;
        
        private string nomeUsuarioField;
        
        private string condicoesField;
        
        private System.DateTime dataInicioField;
        
        private System.DateTime dataFimField;
        
        private System.DateTime dataInclusaoField;
        
        private System.Nullable<System.DateTime> dataInicioRelatorioField;
        
        private System.Nullable<System.DateTime> dataFimRelatorioField;
        
        private System.Nullable<System.DateTime> dataAlteracaoField;
        
        private System.Nullable<System.DateTime> dataEncerramentoField;
        
        private System.Nullable<System.DateTime> dataCancelamentoField;
        
        private System.Nullable<System.DateTime> dataPagamentoField;
        
        private int quantidadeParcelaField;
        
        private decimal valorFreteField;
        
        private decimal valorPedagioField;
        
        private decimal valorCombustivelField;
        
        private int quantidadeTarifasField;
        
        private decimal valorTarifasField;
        
        private decimal valorFreteOriginalField;
        
        private decimal valorTotalAcrescimoField;
        
        private decimal valorTotalRetiradaField;
        
        private AcrescimoRetirada[] acrescimosRetiradasField;
        
        private decimal valorSestSenatField;
        
        private decimal valorIrrfField;
        
        private decimal valorInssField;
        
        private decimal valorIcmsIssqnField;
        
        private decimal valorImpostosField;
        
        private bool pagamentoFinalizadoField;
        
        private bool pagamentoValePedagioField;
        
        private bool pagamentoCartaoField;
        
        private bool pagamentoTransferenciaField;
        
        private Rota[] rotasField;
        
        private Contratante destinatarioField;
        
        private Contratante consignatarioField;
        
        private decimal fretePagoField;
        
        private decimal combustivelPagoField;
        
        private decimal pedagioPagoField;
        
        private string erroAnttField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long NumeroManifesto {
            get {
                return this.numeroManifestoField;
            }
            set {
                this.numeroManifestoField = value;
                this.RaisePropertyChanged("NumeroManifesto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int IdUsuario {
            get {
                return this.idUsuarioField;
            }
            set {
                this.idUsuarioField = value;
                this.RaisePropertyChanged("IdUsuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int IdTransportadora {
            get {
                return this.idTransportadoraField;
            }
            set {
                this.idTransportadoraField = value;
                this.RaisePropertyChanged("IdTransportadora");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
                this.RaisePropertyChanged("IdUsuarioAlteracao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
                this.RaisePropertyChanged("TipoViagem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
                this.RaisePropertyChanged("CPFMotorista");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string NomeMotorista {
            get {
                return this.nomeMotoristaField;
            }
            set {
                this.nomeMotoristaField = value;
                this.RaisePropertyChanged("NomeMotorista");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
                this.RaisePropertyChanged("Senha");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public StatusViagem Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal PesoTotal {
            get {
                return this.pesoTotalField;
            }
            set {
                this.pesoTotalField = value;
                this.RaisePropertyChanged("PesoTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public Origem OrigemEnum {
            get {
                return this.origemEnumField;
            }
            set {
                this.origemEnumField = value;
                this.RaisePropertyChanged("OrigemEnum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NumeroCiot {
            get {
                return this.numeroCiotField;
            }
            set {
                this.numeroCiotField = value;
                this.RaisePropertyChanged("NumeroCiot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ProtocoloAutorizacao {
            get {
                return this.protocoloAutorizacaoField;
            }
            set {
                this.protocoloAutorizacaoField = value;
                this.RaisePropertyChanged("ProtocoloAutorizacao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string ProtocoloEncerramento {
            get {
                return this.protocoloEncerramentoField;
            }
            set {
                this.protocoloEncerramentoField = value;
                this.RaisePropertyChanged("ProtocoloEncerramento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ProtocoloCancelamento {
            get {
                return this.protocoloCancelamentoField;
            }
            set {
                this.protocoloCancelamentoField = value;
                this.RaisePropertyChanged("ProtocoloCancelamento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string MotivoCancelamento {
            get {
                return this.motivoCancelamentoField;
            }
            set {
                this.motivoCancelamentoField = value;
                this.RaisePropertyChanged("MotivoCancelamento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
                this.RaisePropertyChanged("RNTRC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
                this.RaisePropertyChanged("PlacaVeiculo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
                this.RaisePropertyChanged("Documento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string NumeroCTRC {
            get {
                return this.numeroCTRCField;
            }
            set {
                this.numeroCTRCField = value;
                this.RaisePropertyChanged("NumeroCTRC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string NomeUsuario {
            get {
                return this.nomeUsuarioField;
            }
            set {
                this.nomeUsuarioField = value;
                this.RaisePropertyChanged("NomeUsuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string Condicoes {
            get {
                return this.condicoesField;
            }
            set {
                this.condicoesField = value;
                this.RaisePropertyChanged("Condicoes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public System.DateTime DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
                this.RaisePropertyChanged("DataInicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public System.DateTime DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
                this.RaisePropertyChanged("DataFim");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public System.DateTime DataInclusao {
            get {
                return this.dataInclusaoField;
            }
            set {
                this.dataInclusaoField = value;
                this.RaisePropertyChanged("DataInclusao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<System.DateTime> DataInicioRelatorio {
            get {
                return this.dataInicioRelatorioField;
            }
            set {
                this.dataInicioRelatorioField = value;
                this.RaisePropertyChanged("DataInicioRelatorio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<System.DateTime> DataFimRelatorio {
            get {
                return this.dataFimRelatorioField;
            }
            set {
                this.dataFimRelatorioField = value;
                this.RaisePropertyChanged("DataFimRelatorio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<System.DateTime> DataAlteracao {
            get {
                return this.dataAlteracaoField;
            }
            set {
                this.dataAlteracaoField = value;
                this.RaisePropertyChanged("DataAlteracao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<System.DateTime> DataEncerramento {
            get {
                return this.dataEncerramentoField;
            }
            set {
                this.dataEncerramentoField = value;
                this.RaisePropertyChanged("DataEncerramento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<System.DateTime> DataCancelamento {
            get {
                return this.dataCancelamentoField;
            }
            set {
                this.dataCancelamentoField = value;
                this.RaisePropertyChanged("DataCancelamento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<System.DateTime> DataPagamento {
            get {
                return this.dataPagamentoField;
            }
            set {
                this.dataPagamentoField = value;
                this.RaisePropertyChanged("DataPagamento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public int QuantidadeParcela {
            get {
                return this.quantidadeParcelaField;
            }
            set {
                this.quantidadeParcelaField = value;
                this.RaisePropertyChanged("QuantidadeParcela");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public decimal ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
                this.RaisePropertyChanged("ValorFrete");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public decimal ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
                this.RaisePropertyChanged("ValorPedagio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public decimal ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
                this.RaisePropertyChanged("ValorCombustivel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public int QuantidadeTarifas {
            get {
                return this.quantidadeTarifasField;
            }
            set {
                this.quantidadeTarifasField = value;
                this.RaisePropertyChanged("QuantidadeTarifas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public decimal ValorTarifas {
            get {
                return this.valorTarifasField;
            }
            set {
                this.valorTarifasField = value;
                this.RaisePropertyChanged("ValorTarifas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public decimal ValorFreteOriginal {
            get {
                return this.valorFreteOriginalField;
            }
            set {
                this.valorFreteOriginalField = value;
                this.RaisePropertyChanged("ValorFreteOriginal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public decimal ValorTotalAcrescimo {
            get {
                return this.valorTotalAcrescimoField;
            }
            set {
                this.valorTotalAcrescimoField = value;
                this.RaisePropertyChanged("ValorTotalAcrescimo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public decimal ValorTotalRetirada {
            get {
                return this.valorTotalRetiradaField;
            }
            set {
                this.valorTotalRetiradaField = value;
                this.RaisePropertyChanged("ValorTotalRetirada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=41)]
        public AcrescimoRetirada[] AcrescimosRetiradas {
            get {
                return this.acrescimosRetiradasField;
            }
            set {
                this.acrescimosRetiradasField = value;
                this.RaisePropertyChanged("AcrescimosRetiradas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public decimal ValorSestSenat {
            get {
                return this.valorSestSenatField;
            }
            set {
                this.valorSestSenatField = value;
                this.RaisePropertyChanged("ValorSestSenat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public decimal ValorIrrf {
            get {
                return this.valorIrrfField;
            }
            set {
                this.valorIrrfField = value;
                this.RaisePropertyChanged("ValorIrrf");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public decimal ValorInss {
            get {
                return this.valorInssField;
            }
            set {
                this.valorInssField = value;
                this.RaisePropertyChanged("ValorInss");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public decimal valorIcmsIssqn {
            get {
                return this.valorIcmsIssqnField;
            }
            set {
                this.valorIcmsIssqnField = value;
                this.RaisePropertyChanged("valorIcmsIssqn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public decimal ValorImpostos {
            get {
                return this.valorImpostosField;
            }
            set {
                this.valorImpostosField = value;
                this.RaisePropertyChanged("ValorImpostos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public bool PagamentoFinalizado {
            get {
                return this.pagamentoFinalizadoField;
            }
            set {
                this.pagamentoFinalizadoField = value;
                this.RaisePropertyChanged("PagamentoFinalizado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public bool PagamentoValePedagio {
            get {
                return this.pagamentoValePedagioField;
            }
            set {
                this.pagamentoValePedagioField = value;
                this.RaisePropertyChanged("PagamentoValePedagio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public bool PagamentoCartao {
            get {
                return this.pagamentoCartaoField;
            }
            set {
                this.pagamentoCartaoField = value;
                this.RaisePropertyChanged("PagamentoCartao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public bool PagamentoTransferencia {
            get {
                return this.pagamentoTransferenciaField;
            }
            set {
                this.pagamentoTransferenciaField = value;
                this.RaisePropertyChanged("PagamentoTransferencia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=51)]
        public Rota[] Rotas {
            get {
                return this.rotasField;
            }
            set {
                this.rotasField = value;
                this.RaisePropertyChanged("Rotas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public Contratante Destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
                this.RaisePropertyChanged("Destinatario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public Contratante Consignatario {
            get {
                return this.consignatarioField;
            }
            set {
                this.consignatarioField = value;
                this.RaisePropertyChanged("Consignatario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public decimal FretePago {
            get {
                return this.fretePagoField;
            }
            set {
                this.fretePagoField = value;
                this.RaisePropertyChanged("FretePago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public decimal CombustivelPago {
            get {
                return this.combustivelPagoField;
            }
            set {
                this.combustivelPagoField = value;
                this.RaisePropertyChanged("CombustivelPago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public decimal PedagioPago {
            get {
                return this.pedagioPagoField;
            }
            set {
                this.pedagioPagoField = value;
                this.RaisePropertyChanged("PedagioPago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public string erroAntt {
            get {
                return this.erroAnttField;
            }
            set {
                this.erroAnttField = value;
                this.RaisePropertyChanged("erroAntt");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AcrescimoRetirada : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int idViagemField;
        
        private decimal valorField;
        
        private string justificativaField;
        
        private TipoOperacao operacaoField;
        
        private bool emEdicaoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
                this.RaisePropertyChanged("IdViagem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
                this.RaisePropertyChanged("Valor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Justificativa {
            get {
                return this.justificativaField;
            }
            set {
                this.justificativaField = value;
                this.RaisePropertyChanged("Justificativa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TipoOperacao Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
                this.RaisePropertyChanged("Operacao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EmEdicao {
            get {
                return this.emEdicaoField;
            }
            set {
                this.emEdicaoField = value;
                this.RaisePropertyChanged("EmEdicao");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Rota : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RotaPonto[] rotaPontoField;
        
        private int idField;
        
        private int idViagemField;
        
        private int quantidadeViagemField;
        
        private int idMercadoriaField;
        
        private string descricaoMercadoriaField;
        
        private decimal pesoField;
        
        private string nomeField;
        
        private string mapaField;
        
        private int distanciaField;
        
        private double totalCombustivelPrevistoField;
        
        private string descricaoField;
        
        private Endereco origemField;
        
        private Endereco destinoField;
        
        private Parada[] paradasField;
        
        private ResumoRota[] resumoField;
        
        private Pedagio[] pedagiosField;
        
        private CustoRota custoField;
        
        private TipoRota tipoPistaField;
        
        private int tipoRotaField;
        
        private DetalheRota[] detalheField;
        
        private Veiculo veiculoField;
        
        private bool rotaOtimizadaField;
        
        private Transportadora transportadoraField;
        
        private Usuario usuarioAlteracaoField;
        
        private int tempoPrevistoField;
        
        private ValePedagio valePedagioField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public RotaPonto[] RotaPonto {
            get {
                return this.rotaPontoField;
            }
            set {
                this.rotaPontoField = value;
                this.RaisePropertyChanged("RotaPonto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
                this.RaisePropertyChanged("IdViagem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int QuantidadeViagem {
            get {
                return this.quantidadeViagemField;
            }
            set {
                this.quantidadeViagemField = value;
                this.RaisePropertyChanged("QuantidadeViagem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int IdMercadoria {
            get {
                return this.idMercadoriaField;
            }
            set {
                this.idMercadoriaField = value;
                this.RaisePropertyChanged("IdMercadoria");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DescricaoMercadoria {
            get {
                return this.descricaoMercadoriaField;
            }
            set {
                this.descricaoMercadoriaField = value;
                this.RaisePropertyChanged("DescricaoMercadoria");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal Peso {
            get {
                return this.pesoField;
            }
            set {
                this.pesoField = value;
                this.RaisePropertyChanged("Peso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
                this.RaisePropertyChanged("Nome");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Mapa {
            get {
                return this.mapaField;
            }
            set {
                this.mapaField = value;
                this.RaisePropertyChanged("Mapa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
                this.RaisePropertyChanged("Distancia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double TotalCombustivelPrevisto {
            get {
                return this.totalCombustivelPrevistoField;
            }
            set {
                this.totalCombustivelPrevistoField = value;
                this.RaisePropertyChanged("TotalCombustivelPrevisto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
                this.RaisePropertyChanged("Descricao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Endereco Origem {
            get {
                return this.origemField;
            }
            set {
                this.origemField = value;
                this.RaisePropertyChanged("Origem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public Endereco Destino {
            get {
                return this.destinoField;
            }
            set {
                this.destinoField = value;
                this.RaisePropertyChanged("Destino");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        public Parada[] Paradas {
            get {
                return this.paradasField;
            }
            set {
                this.paradasField = value;
                this.RaisePropertyChanged("Paradas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        public ResumoRota[] Resumo {
            get {
                return this.resumoField;
            }
            set {
                this.resumoField = value;
                this.RaisePropertyChanged("Resumo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        public Pedagio[] Pedagios {
            get {
                return this.pedagiosField;
            }
            set {
                this.pedagiosField = value;
                this.RaisePropertyChanged("Pedagios");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public CustoRota Custo {
            get {
                return this.custoField;
            }
            set {
                this.custoField = value;
                this.RaisePropertyChanged("Custo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public TipoRota TipoPista {
            get {
                return this.tipoPistaField;
            }
            set {
                this.tipoPistaField = value;
                this.RaisePropertyChanged("TipoPista");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int TipoRota {
            get {
                return this.tipoRotaField;
            }
            set {
                this.tipoRotaField = value;
                this.RaisePropertyChanged("TipoRota");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        public DetalheRota[] Detalhe {
            get {
                return this.detalheField;
            }
            set {
                this.detalheField = value;
                this.RaisePropertyChanged("Detalhe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public Veiculo Veiculo {
            get {
                return this.veiculoField;
            }
            set {
                this.veiculoField = value;
                this.RaisePropertyChanged("Veiculo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool RotaOtimizada {
            get {
                return this.rotaOtimizadaField;
            }
            set {
                this.rotaOtimizadaField = value;
                this.RaisePropertyChanged("RotaOtimizada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
                this.RaisePropertyChanged("Transportadora");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public Usuario UsuarioAlteracao {
            get {
                return this.usuarioAlteracaoField;
            }
            set {
                this.usuarioAlteracaoField = value;
                this.RaisePropertyChanged("UsuarioAlteracao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public int TempoPrevisto {
            get {
                return this.tempoPrevistoField;
            }
            set {
                this.tempoPrevistoField = value;
                this.RaisePropertyChanged("TempoPrevisto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public ValePedagio ValePedagio {
            get {
                return this.valePedagioField;
            }
            set {
                this.valePedagioField = value;
                this.RaisePropertyChanged("ValePedagio");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RotaPonto : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private double latitudeField;
        
        private double longitudeField;
        
        private int ordemField;
        
        private int iDRotaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
                this.RaisePropertyChanged("Latitude");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
                this.RaisePropertyChanged("Longitude");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Ordem {
            get {
                return this.ordemField;
            }
            set {
                this.ordemField = value;
                this.RaisePropertyChanged("Ordem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int IDRota {
            get {
                return this.iDRotaField;
            }
            set {
                this.iDRotaField = value;
                this.RaisePropertyChanged("IDRota");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
