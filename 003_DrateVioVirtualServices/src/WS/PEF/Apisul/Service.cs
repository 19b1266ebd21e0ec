namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ciot : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Contratante contratanteField;

        private Tac tacField;

        private SubContratante subContratanteField;

        private Veiculo[] veiculosField;

        private Viagem viagemField;

        private int codigoAdministradoraField;

        private int sequencialField;

        private int digitoVerificadorField;

        private System.DateTime dataDeclaracaoField;

        private bool clienteApisulField;

        private int idViagemField;

        private int idTransportadoraField;

        private string numeroCiotRelatorioField;

        private string transportadoraField;

        private string usuarioField;

        private string usuarioAdminField;

        private string cNHField;

        private string rNTRCField;

        private string statusField;

        private int idStatusField;

        private string senhaField;

        private double freteField;

        private System.Nullable<System.DateTime> dataInicioRelatorioField;

        private System.Nullable<System.DateTime> dataFimRelatorioField;

        private Favorecido favorecidoField;

        private Favorecido[] favorecidosField;

        private Pagamento[] pagamentosField;

        private System.DateTime dataField;

        private bool formaPagamentoCartaoField;

        private bool formaPagamentoTransferenciaField;

        private bool falhaAnttServiceField;

        private Origem origemEnumField;

        private string mensagemErroField;

        private bool alcadaEstouradaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Contratante Contratante {
            get {
                return this.contratanteField;
            }
            set {
                this.contratanteField = value;
                this.RaisePropertyChanged("Contratante");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Tac Tac {
            get {
                return this.tacField;
            }
            set {
                this.tacField = value;
                this.RaisePropertyChanged("Tac");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SubContratante SubContratante {
            get {
                return this.subContratanteField;
            }
            set {
                this.subContratanteField = value;
                this.RaisePropertyChanged("SubContratante");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public Veiculo[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
                this.RaisePropertyChanged("Veiculos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Viagem Viagem {
            get {
                return this.viagemField;
            }
            set {
                this.viagemField = value;
                this.RaisePropertyChanged("Viagem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int CodigoAdministradora {
            get {
                return this.codigoAdministradoraField;
            }
            set {
                this.codigoAdministradoraField = value;
                this.RaisePropertyChanged("CodigoAdministradora");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int Sequencial {
            get {
                return this.sequencialField;
            }
            set {
                this.sequencialField = value;
                this.RaisePropertyChanged("Sequencial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int DigitoVerificador {
            get {
                return this.digitoVerificadorField;
            }
            set {
                this.digitoVerificadorField = value;
                this.RaisePropertyChanged("DigitoVerificador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime DataDeclaracao {
            get {
                return this.dataDeclaracaoField;
            }
            set {
                this.dataDeclaracaoField = value;
                this.RaisePropertyChanged("DataDeclaracao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool ClienteApisul {
            get {
                return this.clienteApisulField;
            }
            set {
                this.clienteApisulField = value;
                this.RaisePropertyChanged("ClienteApisul");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NumeroCiotRelatorio {
            get {
                return this.numeroCiotRelatorioField;
            }
            set {
                this.numeroCiotRelatorioField = value;
                this.RaisePropertyChanged("NumeroCiotRelatorio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
                this.RaisePropertyChanged("Transportadora");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
                this.RaisePropertyChanged("Usuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string UsuarioAdmin {
            get {
                return this.usuarioAdminField;
            }
            set {
                this.usuarioAdminField = value;
                this.RaisePropertyChanged("UsuarioAdmin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string CNH {
            get {
                return this.cNHField;
            }
            set {
                this.cNHField = value;
                this.RaisePropertyChanged("CNH");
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
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int IdStatus {
            get {
                return this.idStatusField;
            }
            set {
                this.idStatusField = value;
                this.RaisePropertyChanged("IdStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public double Frete {
            get {
                return this.freteField;
            }
            set {
                this.freteField = value;
                this.RaisePropertyChanged("Frete");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public Favorecido Favorecido {
            get {
                return this.favorecidoField;
            }
            set {
                this.favorecidoField = value;
                this.RaisePropertyChanged("Favorecido");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=25)]
        public Favorecido[] Favorecidos {
            get {
                return this.favorecidosField;
            }
            set {
                this.favorecidosField = value;
                this.RaisePropertyChanged("Favorecidos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=26)]
        public Pagamento[] Pagamentos {
            get {
                return this.pagamentosField;
            }
            set {
                this.pagamentosField = value;
                this.RaisePropertyChanged("Pagamentos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool FormaPagamentoCartao {
            get {
                return this.formaPagamentoCartaoField;
            }
            set {
                this.formaPagamentoCartaoField = value;
                this.RaisePropertyChanged("FormaPagamentoCartao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool FormaPagamentoTransferencia {
            get {
                return this.formaPagamentoTransferenciaField;
            }
            set {
                this.formaPagamentoTransferenciaField = value;
                this.RaisePropertyChanged("FormaPagamentoTransferencia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool FalhaAnttService {
            get {
                return this.falhaAnttServiceField;
            }
            set {
                this.falhaAnttServiceField = value;
                this.RaisePropertyChanged("FalhaAnttService");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string MensagemErro {
            get {
                return this.mensagemErroField;
            }
            set {
                this.mensagemErroField = value;
                this.RaisePropertyChanged("MensagemErro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public bool AlcadaEstourada {
            get {
                return this.alcadaEstouradaField;
            }
            set {
                this.alcadaEstouradaField = value;
                this.RaisePropertyChanged("AlcadaEstourada");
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
    public partial class ReenviarEfetivacaoPagamentoAssinadoRetorno : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool reenviarEfetivacaoPagamentoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ReenviarEfetivacaoPagamento {
            get {
                return this.reenviarEfetivacaoPagamentoField;
            }
            set {
                this.reenviarEfetivacaoPagamentoField = value;
                this.RaisePropertyChanged("ReenviarEfetivacaoPagamento");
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
    public partial class ConsultarPagamentoWs : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idPagamentoField;

        private string numeroCiotField;

        private string codigoTransporadoraField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdPagamento {
            get {
                return this.idPagamentoField;
            }
            set {
                this.idPagamentoField = value;
                this.RaisePropertyChanged("IdPagamento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
                this.RaisePropertyChanged("CodigoTransporadora");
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
    public partial class CancelarOperacaoTransporteRetorno : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroCiotField;

        private bool sucessoField;

        private Excecao excecaoField;

        private string protocoloCancelamentoField;

        private System.DateTime dataCancelamentoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
                this.RaisePropertyChanged("Sucesso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Excecao Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
                this.RaisePropertyChanged("Excecao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime DataCancelamento {
            get {
                return this.dataCancelamentoField;
            }
            set {
                this.dataCancelamentoField = value;
                this.RaisePropertyChanged("DataCancelamento");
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
    public partial class CancelarOperacaoTransporte : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codigoTransporadoraField;

        private string numeroCiotField;

        private string cnpjCpfContratadoField;

        private string rntrcContratadoField;

        private string cnpjCpfContratanteField;

        private string motivoCancelamentoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
                this.RaisePropertyChanged("CodigoTransporadora");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CnpjCpfContratado {
            get {
                return this.cnpjCpfContratadoField;
            }
            set {
                this.cnpjCpfContratadoField = value;
                this.RaisePropertyChanged("CnpjCpfContratado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string RntrcContratado {
            get {
                return this.rntrcContratadoField;
            }
            set {
                this.rntrcContratadoField = value;
                this.RaisePropertyChanged("RntrcContratado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CnpjCpfContratante {
            get {
                return this.cnpjCpfContratanteField;
            }
            set {
                this.cnpjCpfContratanteField = value;
                this.RaisePropertyChanged("CnpjCpfContratante");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MotivoCancelamento {
            get {
                return this.motivoCancelamentoField;
            }
            set {
                this.motivoCancelamentoField = value;
                this.RaisePropertyChanged("MotivoCancelamento");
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
    public partial class RetificarOperacaoTransporteNFavorecidos : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codigoTransporadoraField;

        private string numeroCiotField;

        private System.Nullable<System.DateTime> dataInicioField;

        private System.Nullable<System.DateTime> dataFimField;

        private VeiculoWs[] veiculosField;

        private System.Nullable<decimal> valorFreteField;

        private System.Nullable<decimal> valorCombustivelField;

        private System.Nullable<decimal> valorPedagioField;

        private System.Nullable<decimal> valorSestSenatField;

        private System.Nullable<decimal> valorIrrfField;

        private System.Nullable<decimal> valorInssField;

        private System.Nullable<decimal> valorIcmsIssqnField;

        private System.Nullable<decimal> valorImpostosField;

        private System.Nullable<int> quantidadeTarifasField;

        private System.Nullable<decimal> valorTarifasField;

        private FavorecidoWs[] favorecidosField;

        private RotaWs rotaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
                this.RaisePropertyChanged("CodigoTransporadora");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
                this.RaisePropertyChanged("DataInicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
                this.RaisePropertyChanged("DataFim");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public VeiculoWs[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
                this.RaisePropertyChanged("Veiculos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
                this.RaisePropertyChanged("ValorFrete");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
                this.RaisePropertyChanged("ValorCombustivel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
                this.RaisePropertyChanged("ValorPedagio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<decimal> ValorSestSenat {
            get {
                return this.valorSestSenatField;
            }
            set {
                this.valorSestSenatField = value;
                this.RaisePropertyChanged("ValorSestSenat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<decimal> ValorIrrf {
            get {
                return this.valorIrrfField;
            }
            set {
                this.valorIrrfField = value;
                this.RaisePropertyChanged("ValorIrrf");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<decimal> ValorInss {
            get {
                return this.valorInssField;
            }
            set {
                this.valorInssField = value;
                this.RaisePropertyChanged("ValorInss");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> ValorIcmsIssqn {
            get {
                return this.valorIcmsIssqnField;
            }
            set {
                this.valorIcmsIssqnField = value;
                this.RaisePropertyChanged("ValorIcmsIssqn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> ValorImpostos {
            get {
                return this.valorImpostosField;
            }
            set {
                this.valorImpostosField = value;
                this.RaisePropertyChanged("ValorImpostos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<int> QuantidadeTarifas {
            get {
                return this.quantidadeTarifasField;
            }
            set {
                this.quantidadeTarifasField = value;
                this.RaisePropertyChanged("QuantidadeTarifas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<decimal> ValorTarifas {
            get {
                return this.valorTarifasField;
            }
            set {
                this.valorTarifasField = value;
                this.RaisePropertyChanged("ValorTarifas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        public FavorecidoWs[] Favorecidos {
            get {
                return this.favorecidosField;
            }
            set {
                this.favorecidosField = value;
                this.RaisePropertyChanged("Favorecidos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public RotaWs Rota {
            get {
                return this.rotaField;
            }
            set {
                this.rotaField = value;
                this.RaisePropertyChanged("Rota");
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
    public partial class VeiculoWs : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string rntcField;

        private string placaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Rntc {
            get {
                return this.rntcField;
            }
            set {
                this.rntcField = value;
                this.RaisePropertyChanged("Rntc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
                this.RaisePropertyChanged("Placa");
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
    public partial class RotaWs : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cepOrigemField;

        private System.Nullable<int> idEstadoOrigemField;

        private System.Nullable<int> idCidadeOrigemField;

        private string cepDestinoField;

        private System.Nullable<int> idEstadoDestinoField;

        private System.Nullable<int> idCidadeDestinoField;

        private System.Nullable<int> idMercadoriaField;

        private System.Nullable<decimal> pesoViagemField;

        private System.Nullable<int> quantidadeViagemField;

        private ParadaWs[] paradasField;

        private System.Nullable<int> distanciaPercorridaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CepOrigem {
            get {
                return this.cepOrigemField;
            }
            set {
                this.cepOrigemField = value;
                this.RaisePropertyChanged("CepOrigem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> IdEstadoOrigem {
            get {
                return this.idEstadoOrigemField;
            }
            set {
                this.idEstadoOrigemField = value;
                this.RaisePropertyChanged("IdEstadoOrigem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> IdCidadeOrigem {
            get {
                return this.idCidadeOrigemField;
            }
            set {
                this.idCidadeOrigemField = value;
                this.RaisePropertyChanged("IdCidadeOrigem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CepDestino {
            get {
                return this.cepDestinoField;
            }
            set {
                this.cepDestinoField = value;
                this.RaisePropertyChanged("CepDestino");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> IdEstadoDestino {
            get {
                return this.idEstadoDestinoField;
            }
            set {
                this.idEstadoDestinoField = value;
                this.RaisePropertyChanged("IdEstadoDestino");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> IdCidadeDestino {
            get {
                return this.idCidadeDestinoField;
            }
            set {
                this.idCidadeDestinoField = value;
                this.RaisePropertyChanged("IdCidadeDestino");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> IdMercadoria {
            get {
                return this.idMercadoriaField;
            }
            set {
                this.idMercadoriaField = value;
                this.RaisePropertyChanged("IdMercadoria");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> PesoViagem {
            get {
                return this.pesoViagemField;
            }
            set {
                this.pesoViagemField = value;
                this.RaisePropertyChanged("PesoViagem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> QuantidadeViagem {
            get {
                return this.quantidadeViagemField;
            }
            set {
                this.quantidadeViagemField = value;
                this.RaisePropertyChanged("QuantidadeViagem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        public ParadaWs[] Paradas {
            get {
                return this.paradasField;
            }
            set {
                this.paradasField = value;
                this.RaisePropertyChanged("Paradas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> DistanciaPercorrida {
            get {
                return this.distanciaPercorridaField;
            }
            set {
                this.distanciaPercorridaField = value;
                this.RaisePropertyChanged("DistanciaPercorrida");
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
    public partial class ParadaWs : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cepParadaField;

        private System.Nullable<int> idEstadoParadaField;

        private System.Nullable<int> idCidadeParadaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CepParada {
            get {
                return this.cepParadaField;
            }
            set {
                this.cepParadaField = value;
                this.RaisePropertyChanged("CepParada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> IdEstadoParada {
            get {
                return this.idEstadoParadaField;
            }
            set {
                this.idEstadoParadaField = value;
                this.RaisePropertyChanged("IdEstadoParada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> IdCidadeParada {
            get {
                return this.idCidadeParadaField;
            }
            set {
                this.idCidadeParadaField = value;
                this.RaisePropertyChanged("IdCidadeParada");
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
