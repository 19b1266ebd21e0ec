namespace DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Pagamento : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string idClienteField;
        
        private int idUsuarioField;
        
        private int idUsuarioResponsavelField;
        
        private int idUsuarioAlteracaoField;
        
        private int idStatusPagamentoField;
        
        private int idParceiroField;
        
        private int codTipoPagamentoField;
        
        private int codFormaPagamentoField;
        
        private string numeroViagemField;
        
        private string motivoField;
        
        private string nomeUsuarioField;
        
        private string nomeResponsavelField;
        
        private string nomeFavorecidoField;
        
        private string cpfFavorecidoField;
        
        private string nomeTransportadoraField;
        
        private string bancoResponsavelDescricaoField;
        
        private string bancoFavorecidoDescricaoField;
        
        private string mensagemRetornoCartaoField;
        
        private long codigoCargaCartaoField;
        
        private string codigoTransacaoCartaoField;
        
        private string numeroAutorizacaoChipField;
        
        private bool enviadoField;
        
        private decimal valorFreteField;
        
        private decimal valorCombustivelField;
        
        private decimal valorPedagioField;
        
        private System.Nullable<System.DateTime> dataEfetivacaoField;
        
        private System.Nullable<System.DateTime> dataAprovacaoField;
        
        private System.DateTime dataVencimentoField;
        
        private System.DateTime dataInclusaoField;
        
        private System.Nullable<System.DateTime> dataInicialField;
        
        private System.Nullable<System.DateTime> dataFinalField;
        
        private FormaPagamentoValePedagio formaPagamentoValePedagioField;
        
        private Transportadora transportadoraField;
        
        private Tac tacField;
        
        private Viagem viagemField;
        
        private Cartao cartaoField;
        
        private TipoPagamento tipoPagamentoField;
        
        private StatusPagamento statusPagamentoField;
        
        private FormaPagamento formaPagamentoField;
        
        private Banco bancoResponsavelField;
        
        private Banco bancoFavorecidoField;
        
        private string mensagemRetornoPagamentoField;

        private decimal valorDespesaField;

        private string tipoDespesaField;

        private string centroCustoField;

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
        public string IdCliente {
            get {
                return this.idClienteField;
            }
            set {
                this.idClienteField = value;
                this.RaisePropertyChanged("IdCliente");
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
        public int IdUsuarioResponsavel {
            get {
                return this.idUsuarioResponsavelField;
            }
            set {
                this.idUsuarioResponsavelField = value;
                this.RaisePropertyChanged("IdUsuarioResponsavel");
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
        public int IdStatusPagamento {
            get {
                return this.idStatusPagamentoField;
            }
            set {
                this.idStatusPagamentoField = value;
                this.RaisePropertyChanged("IdStatusPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int IdParceiro {
            get {
                return this.idParceiroField;
            }
            set {
                this.idParceiroField = value;
                this.RaisePropertyChanged("IdParceiro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int CodTipoPagamento {
            get {
                return this.codTipoPagamentoField;
            }
            set {
                this.codTipoPagamentoField = value;
                this.RaisePropertyChanged("CodTipoPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int CodFormaPagamento {
            get {
                return this.codFormaPagamentoField;
            }
            set {
                this.codFormaPagamentoField = value;
                this.RaisePropertyChanged("CodFormaPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
                this.RaisePropertyChanged("NumeroViagem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Motivo {
            get {
                return this.motivoField;
            }
            set {
                this.motivoField = value;
                this.RaisePropertyChanged("Motivo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string NomeUsuario {
            get {
                return this.nomeUsuarioField;
            }
            set {
                this.nomeUsuarioField = value;
                this.RaisePropertyChanged("NomeUsuario");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NomeResponsavel {
            get {
                return this.nomeResponsavelField;
            }
            set {
                this.nomeResponsavelField = value;
                this.RaisePropertyChanged("NomeResponsavel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string NomeFavorecido {
            get {
                return this.nomeFavorecidoField;
            }
            set {
                this.nomeFavorecidoField = value;
                this.RaisePropertyChanged("NomeFavorecido");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CpfFavorecido {
            get {
                return this.cpfFavorecidoField;
            }
            set {
                this.cpfFavorecidoField = value;
                this.RaisePropertyChanged("CpfFavorecido");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string NomeTransportadora {
            get {
                return this.nomeTransportadoraField;
            }
            set {
                this.nomeTransportadoraField = value;
                this.RaisePropertyChanged("NomeTransportadora");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string BancoResponsavelDescricao {
            get {
                return this.bancoResponsavelDescricaoField;
            }
            set {
                this.bancoResponsavelDescricaoField = value;
                this.RaisePropertyChanged("BancoResponsavelDescricao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string BancoFavorecidoDescricao {
            get {
                return this.bancoFavorecidoDescricaoField;
            }
            set {
                this.bancoFavorecidoDescricaoField = value;
                this.RaisePropertyChanged("BancoFavorecidoDescricao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string MensagemRetornoCartao {
            get {
                return this.mensagemRetornoCartaoField;
            }
            set {
                this.mensagemRetornoCartaoField = value;
                this.RaisePropertyChanged("MensagemRetornoCartao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public long CodigoCargaCartao {
            get {
                return this.codigoCargaCartaoField;
            }
            set {
                this.codigoCargaCartaoField = value;
                this.RaisePropertyChanged("CodigoCargaCartao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string CodigoTransacaoCartao {
            get {
                return this.codigoTransacaoCartaoField;
            }
            set {
                this.codigoTransacaoCartaoField = value;
                this.RaisePropertyChanged("CodigoTransacaoCartao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string NumeroAutorizacaoChip {
            get {
                return this.numeroAutorizacaoChipField;
            }
            set {
                this.numeroAutorizacaoChipField = value;
                this.RaisePropertyChanged("NumeroAutorizacaoChip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool Enviado {
            get {
                return this.enviadoField;
            }
            set {
                this.enviadoField = value;
                this.RaisePropertyChanged("Enviado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public decimal ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
                this.RaisePropertyChanged("ValorFrete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public decimal ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
                this.RaisePropertyChanged("ValorCombustivel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public decimal ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
                this.RaisePropertyChanged("ValorPedagio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<System.DateTime> DataEfetivacao {
            get {
                return this.dataEfetivacaoField;
            }
            set {
                this.dataEfetivacaoField = value;
                this.RaisePropertyChanged("DataEfetivacao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<System.DateTime> DataAprovacao {
            get {
                return this.dataAprovacaoField;
            }
            set {
                this.dataAprovacaoField = value;
                this.RaisePropertyChanged("DataAprovacao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public System.DateTime DataVencimento {
            get {
                return this.dataVencimentoField;
            }
            set {
                this.dataVencimentoField = value;
                this.RaisePropertyChanged("DataVencimento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public System.DateTime DataInclusao {
            get {
                return this.dataInclusaoField;
            }
            set {
                this.dataInclusaoField = value;
                this.RaisePropertyChanged("DataInclusao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<System.DateTime> DataInicial {
            get {
                return this.dataInicialField;
            }
            set {
                this.dataInicialField = value;
                this.RaisePropertyChanged("DataInicial");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<System.DateTime> DataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
                this.RaisePropertyChanged("DataFinal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public FormaPagamentoValePedagio FormaPagamentoValePedagio {
            get {
                return this.formaPagamentoValePedagioField;
            }
            set {
                this.formaPagamentoValePedagioField = value;
                this.RaisePropertyChanged("FormaPagamentoValePedagio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
                this.RaisePropertyChanged("Transportadora");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public Tac Tac {
            get {
                return this.tacField;
            }
            set {
                this.tacField = value;
                this.RaisePropertyChanged("Tac");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public Viagem Viagem {
            get {
                return this.viagemField;
            }
            set {
                this.viagemField = value;
                this.RaisePropertyChanged("Viagem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public Cartao Cartao {
            get {
                return this.cartaoField;
            }
            set {
                this.cartaoField = value;
                this.RaisePropertyChanged("Cartao");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public TipoPagamento TipoPagamento {
            get {
                return this.tipoPagamentoField;
            }
            set {
                this.tipoPagamentoField = value;
                this.RaisePropertyChanged("TipoPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public StatusPagamento StatusPagamento {
            get {
                return this.statusPagamentoField;
            }
            set {
                this.statusPagamentoField = value;
                this.RaisePropertyChanged("StatusPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public FormaPagamento FormaPagamento {
            get {
                return this.formaPagamentoField;
            }
            set {
                this.formaPagamentoField = value;
                this.RaisePropertyChanged("FormaPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public Banco BancoResponsavel {
            get {
                return this.bancoResponsavelField;
            }
            set {
                this.bancoResponsavelField = value;
                this.RaisePropertyChanged("BancoResponsavel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public Banco BancoFavorecido {
            get {
                return this.bancoFavorecidoField;
            }
            set {
                this.bancoFavorecidoField = value;
                this.RaisePropertyChanged("BancoFavorecido");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string MensagemRetornoPagamento {
            get {
                return this.mensagemRetornoPagamentoField;
            }
            set {
                this.mensagemRetornoPagamentoField = value;
                this.RaisePropertyChanged("MensagemRetornoPagamento");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public decimal ValorDespesa {
            get {
                return this.valorDespesaField;
            }
            set {
                this.valorDespesaField = value;
                this.RaisePropertyChanged("ValorDespesa");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string TipoDespesa {
            get {
                return this.tipoDespesaField;
            }
            set {
                this.tipoDespesaField = value;
                this.RaisePropertyChanged("TipoDespesa");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string CentroCusto {
            get {
                return this.centroCustoField;
            }
            set {
                this.centroCustoField = value;
                this.RaisePropertyChanged("CentroCusto");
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
