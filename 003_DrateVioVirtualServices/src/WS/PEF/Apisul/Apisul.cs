namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Viagem : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        private System.Nullable<long> distanciaPercorridaField;
        
        private int codigoTipoCargaField;
        
        private bool altoDesempenhoField;
        
        private bool destinacaoComercialField;
        
        private bool freteRetornoField;
        
        private string cepRetornoField;
        
        private System.Nullable<decimal> distanciaRetornoField;
        
        private string justificaContingenciaField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<long> DistanciaPercorrida {
            get {
                return this.distanciaPercorridaField;
            }
            set {
                this.distanciaPercorridaField = value;
                this.RaisePropertyChanged("DistanciaPercorrida");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public int CodigoTipoCarga {
            get {
                return this.codigoTipoCargaField;
            }
            set {
                this.codigoTipoCargaField = value;
                this.RaisePropertyChanged("CodigoTipoCarga");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public bool AltoDesempenho {
            get {
                return this.altoDesempenhoField;
            }
            set {
                this.altoDesempenhoField = value;
                this.RaisePropertyChanged("AltoDesempenho");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public bool DestinacaoComercial {
            get {
                return this.destinacaoComercialField;
            }
            set {
                this.destinacaoComercialField = value;
                this.RaisePropertyChanged("DestinacaoComercial");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public bool FreteRetorno {
            get {
                return this.freteRetornoField;
            }
            set {
                this.freteRetornoField = value;
                this.RaisePropertyChanged("FreteRetorno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        public string CepRetorno {
            get {
                return this.cepRetornoField;
            }
            set {
                this.cepRetornoField = value;
                this.RaisePropertyChanged("CepRetorno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public System.Nullable<decimal> DistanciaRetorno {
            get {
                return this.distanciaRetornoField;
            }
            set {
                this.distanciaRetornoField = value;
                this.RaisePropertyChanged("DistanciaRetorno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=65)]
        public string JustificaContingencia {
            get {
                return this.justificaContingenciaField;
            }
            set {
                this.justificaContingenciaField = value;
                this.RaisePropertyChanged("JustificaContingencia");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class AcrescimoRetirada : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int idViagemField;
        
        private decimal valorField;
        
        private string justificativaField;
        
        private TipoOperacao operacaoField;
        
        private bool emEdicaoField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Rota : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RotaPonto[] rotaPontoField;
        
        private RotaPonto[] rotaPontoRetornoField;
        
        private Pedagio[] pedagiosRetornoField;
        
        private int distanciaRetornoField;
        
        private int tempoPrevistoRetornoField;
        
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public RotaPonto[] RotaPontoRetorno {
            get {
                return this.rotaPontoRetornoField;
            }
            set {
                this.rotaPontoRetornoField = value;
                this.RaisePropertyChanged("RotaPontoRetorno");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Pedagio[] PedagiosRetorno {
            get {
                return this.pedagiosRetornoField;
            }
            set {
                this.pedagiosRetornoField = value;
                this.RaisePropertyChanged("PedagiosRetorno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int DistanciaRetorno {
            get {
                return this.distanciaRetornoField;
            }
            set {
                this.distanciaRetornoField = value;
                this.RaisePropertyChanged("DistanciaRetorno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int TempoPrevistoRetorno {
            get {
                return this.tempoPrevistoRetornoField;
            }
            set {
                this.tempoPrevistoRetornoField = value;
                this.RaisePropertyChanged("TempoPrevistoRetorno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
                this.RaisePropertyChanged("IdViagem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int QuantidadeViagem {
            get {
                return this.quantidadeViagemField;
            }
            set {
                this.quantidadeViagemField = value;
                this.RaisePropertyChanged("QuantidadeViagem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int IdMercadoria {
            get {
                return this.idMercadoriaField;
            }
            set {
                this.idMercadoriaField = value;
                this.RaisePropertyChanged("IdMercadoria");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DescricaoMercadoria {
            get {
                return this.descricaoMercadoriaField;
            }
            set {
                this.descricaoMercadoriaField = value;
                this.RaisePropertyChanged("DescricaoMercadoria");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal Peso {
            get {
                return this.pesoField;
            }
            set {
                this.pesoField = value;
                this.RaisePropertyChanged("Peso");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
                this.RaisePropertyChanged("Nome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Mapa {
            get {
                return this.mapaField;
            }
            set {
                this.mapaField = value;
                this.RaisePropertyChanged("Mapa");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
                this.RaisePropertyChanged("Distancia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double TotalCombustivelPrevisto {
            get {
                return this.totalCombustivelPrevistoField;
            }
            set {
                this.totalCombustivelPrevistoField = value;
                this.RaisePropertyChanged("TotalCombustivelPrevisto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
                this.RaisePropertyChanged("Descricao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public Endereco Origem {
            get {
                return this.origemField;
            }
            set {
                this.origemField = value;
                this.RaisePropertyChanged("Origem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public Endereco Destino {
            get {
                return this.destinoField;
            }
            set {
                this.destinoField = value;
                this.RaisePropertyChanged("Destino");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=18)]
        public Parada[] Paradas {
            get {
                return this.paradasField;
            }
            set {
                this.paradasField = value;
                this.RaisePropertyChanged("Paradas");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        public ResumoRota[] Resumo {
            get {
                return this.resumoField;
            }
            set {
                this.resumoField = value;
                this.RaisePropertyChanged("Resumo");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        public Pedagio[] Pedagios {
            get {
                return this.pedagiosField;
            }
            set {
                this.pedagiosField = value;
                this.RaisePropertyChanged("Pedagios");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public CustoRota Custo {
            get {
                return this.custoField;
            }
            set {
                this.custoField = value;
                this.RaisePropertyChanged("Custo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public TipoRota TipoPista {
            get {
                return this.tipoPistaField;
            }
            set {
                this.tipoPistaField = value;
                this.RaisePropertyChanged("TipoPista");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public int TipoRota {
            get {
                return this.tipoRotaField;
            }
            set {
                this.tipoRotaField = value;
                this.RaisePropertyChanged("TipoRota");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        public DetalheRota[] Detalhe {
            get {
                return this.detalheField;
            }
            set {
                this.detalheField = value;
                this.RaisePropertyChanged("Detalhe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public Veiculo Veiculo {
            get {
                return this.veiculoField;
            }
            set {
                this.veiculoField = value;
                this.RaisePropertyChanged("Veiculo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool RotaOtimizada {
            get {
                return this.rotaOtimizadaField;
            }
            set {
                this.rotaOtimizadaField = value;
                this.RaisePropertyChanged("RotaOtimizada");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
                this.RaisePropertyChanged("Transportadora");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public Usuario UsuarioAlteracao {
            get {
                return this.usuarioAlteracaoField;
            }
            set {
                this.usuarioAlteracaoField = value;
                this.RaisePropertyChanged("UsuarioAlteracao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public int TempoPrevisto {
            get {
                return this.tempoPrevistoField;
            }
            set {
                this.tempoPrevistoField = value;
                this.RaisePropertyChanged("TempoPrevisto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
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
}
