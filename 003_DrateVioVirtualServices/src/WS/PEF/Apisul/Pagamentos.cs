namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Pagamento : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        private TipoFormaPagamento formaPagamentoField;
        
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
        public TipoFormaPagamento FormaPagamento {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Transportadora : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int idRealField;
        
        private int idCidadeField;
        
        private int idEstadoField;
        
        private System.Nullable<int> idVendedorField;
        
        private int codigoRetornoWSField;
        
        private int dadoBancarioField;
        
        private int complementoBradescoField;
        
        private int complementoApisulField;
        
        private string cNPJField;
        
        private string numeroContratoField;
        
        private int numeroClienteField;
        
        private string numeroAgenciaField;
        
        private string numeroContaField;
        
        private string numeroAgenciaDVField;
        
        private string numeroContaDVField;
        
        private string cPFRepresentante1Field;
        
        private string nomeRepresentante1Field;
        
        private string cPFRepresentante2Field;
        
        private string nomeRepresentante2Field;
        
        private string cPFRepresentante3Field;
        
        private string nomeRepresentante3Field;
        
        private string estadoField;
        
        private string cidadeField;
        
        private string bairroField;
        
        private string logradouroField;
        
        private string cEPField;
        
        private string complementoField;
        
        private string numeroField;
        
        private string rNTRCField;
        
        private string cNPJPessoaJuridicaField;
        
        private string nomeFantasiaField;
        
        private string razaoSocialField;
        
        private string emailField;
        
        private string telefoneDDDField;
        
        private string telefoneField;
        
        private string telefoneRamalField;
        
        private string faxDDDField;
        
        private string faxField;
        
        private string faxRamalField;
        
        private string fonteField;
        
        private string tokenField;
        
        private string inscricaoEstadualField;
        
        private string mensagemRetornoWSField;
        
        private bool bloqueiaRegistroField;
        
        private bool enviarEfetivacaoPagamentoField;
        
        private string enderecoEfetivacaoPagamentoField;
        
        private bool assinaEfetivacaoPagamentoField;
        
        private System.Nullable<int> tipoTransportadoraField;
        
        private Contato contatoField;
        
        private Banco[] bancosField;
        
        private Parceiro[] parceirosField;
        
        private TransportadoraFilial[] filiaisField;
        
        private TransportadoraFilialInfBancaria[] filiaisInfBancariasField;
        
        private bool acessaWebServiceField;
        
        private System.Nullable<int> ativoField;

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
        public int IdReal {
            get {
                return this.idRealField;
            }
            set {
                this.idRealField = value;
                this.RaisePropertyChanged("IdReal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int IdCidade {
            get {
                return this.idCidadeField;
            }
            set {
                this.idCidadeField = value;
                this.RaisePropertyChanged("IdCidade");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int IdEstado {
            get {
                return this.idEstadoField;
            }
            set {
                this.idEstadoField = value;
                this.RaisePropertyChanged("IdEstado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> IdVendedor {
            get {
                return this.idVendedorField;
            }
            set {
                this.idVendedorField = value;
                this.RaisePropertyChanged("IdVendedor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int CodigoRetornoWS {
            get {
                return this.codigoRetornoWSField;
            }
            set {
                this.codigoRetornoWSField = value;
                this.RaisePropertyChanged("CodigoRetornoWS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int DadoBancario {
            get {
                return this.dadoBancarioField;
            }
            set {
                this.dadoBancarioField = value;
                this.RaisePropertyChanged("DadoBancario");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int ComplementoBradesco {
            get {
                return this.complementoBradescoField;
            }
            set {
                this.complementoBradescoField = value;
                this.RaisePropertyChanged("ComplementoBradesco");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int ComplementoApisul {
            get {
                return this.complementoApisulField;
            }
            set {
                this.complementoApisulField = value;
                this.RaisePropertyChanged("ComplementoApisul");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
                this.RaisePropertyChanged("CNPJ");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string NumeroContrato {
            get {
                return this.numeroContratoField;
            }
            set {
                this.numeroContratoField = value;
                this.RaisePropertyChanged("NumeroContrato");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int NumeroCliente {
            get {
                return this.numeroClienteField;
            }
            set {
                this.numeroClienteField = value;
                this.RaisePropertyChanged("NumeroCliente");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NumeroAgencia {
            get {
                return this.numeroAgenciaField;
            }
            set {
                this.numeroAgenciaField = value;
                this.RaisePropertyChanged("NumeroAgencia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string NumeroConta {
            get {
                return this.numeroContaField;
            }
            set {
                this.numeroContaField = value;
                this.RaisePropertyChanged("NumeroConta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string NumeroAgenciaDV {
            get {
                return this.numeroAgenciaDVField;
            }
            set {
                this.numeroAgenciaDVField = value;
                this.RaisePropertyChanged("NumeroAgenciaDV");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string NumeroContaDV {
            get {
                return this.numeroContaDVField;
            }
            set {
                this.numeroContaDVField = value;
                this.RaisePropertyChanged("NumeroContaDV");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string CPFRepresentante1 {
            get {
                return this.cPFRepresentante1Field;
            }
            set {
                this.cPFRepresentante1Field = value;
                this.RaisePropertyChanged("CPFRepresentante1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string NomeRepresentante1 {
            get {
                return this.nomeRepresentante1Field;
            }
            set {
                this.nomeRepresentante1Field = value;
                this.RaisePropertyChanged("NomeRepresentante1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string CPFRepresentante2 {
            get {
                return this.cPFRepresentante2Field;
            }
            set {
                this.cPFRepresentante2Field = value;
                this.RaisePropertyChanged("CPFRepresentante2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string NomeRepresentante2 {
            get {
                return this.nomeRepresentante2Field;
            }
            set {
                this.nomeRepresentante2Field = value;
                this.RaisePropertyChanged("NomeRepresentante2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string CPFRepresentante3 {
            get {
                return this.cPFRepresentante3Field;
            }
            set {
                this.cPFRepresentante3Field = value;
                this.RaisePropertyChanged("CPFRepresentante3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string NomeRepresentante3 {
            get {
                return this.nomeRepresentante3Field;
            }
            set {
                this.nomeRepresentante3Field = value;
                this.RaisePropertyChanged("NomeRepresentante3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
                this.RaisePropertyChanged("Estado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
                this.RaisePropertyChanged("Cidade");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string Bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
                this.RaisePropertyChanged("Bairro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string Logradouro {
            get {
                return this.logradouroField;
            }
            set {
                this.logradouroField = value;
                this.RaisePropertyChanged("Logradouro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
                this.RaisePropertyChanged("CEP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string Complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
                this.RaisePropertyChanged("Complemento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.RaisePropertyChanged("Numero");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
                this.RaisePropertyChanged("RNTRC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string CNPJPessoaJuridica {
            get {
                return this.cNPJPessoaJuridicaField;
            }
            set {
                this.cNPJPessoaJuridicaField = value;
                this.RaisePropertyChanged("CNPJPessoaJuridica");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string NomeFantasia {
            get {
                return this.nomeFantasiaField;
            }
            set {
                this.nomeFantasiaField = value;
                this.RaisePropertyChanged("NomeFantasia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string RazaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
                this.RaisePropertyChanged("RazaoSocial");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string TelefoneDDD {
            get {
                return this.telefoneDDDField;
            }
            set {
                this.telefoneDDDField = value;
                this.RaisePropertyChanged("TelefoneDDD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string Telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
                this.RaisePropertyChanged("Telefone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string TelefoneRamal {
            get {
                return this.telefoneRamalField;
            }
            set {
                this.telefoneRamalField = value;
                this.RaisePropertyChanged("TelefoneRamal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string FaxDDD {
            get {
                return this.faxDDDField;
            }
            set {
                this.faxDDDField = value;
                this.RaisePropertyChanged("FaxDDD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
                this.RaisePropertyChanged("Fax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string FaxRamal {
            get {
                return this.faxRamalField;
            }
            set {
                this.faxRamalField = value;
                this.RaisePropertyChanged("FaxRamal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string Fonte {
            get {
                return this.fonteField;
            }
            set {
                this.fonteField = value;
                this.RaisePropertyChanged("Fonte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
                this.RaisePropertyChanged("Token");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string InscricaoEstadual {
            get {
                return this.inscricaoEstadualField;
            }
            set {
                this.inscricaoEstadualField = value;
                this.RaisePropertyChanged("InscricaoEstadual");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string MensagemRetornoWS {
            get {
                return this.mensagemRetornoWSField;
            }
            set {
                this.mensagemRetornoWSField = value;
                this.RaisePropertyChanged("MensagemRetornoWS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public bool BloqueiaRegistro {
            get {
                return this.bloqueiaRegistroField;
            }
            set {
                this.bloqueiaRegistroField = value;
                this.RaisePropertyChanged("BloqueiaRegistro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public bool EnviarEfetivacaoPagamento {
            get {
                return this.enviarEfetivacaoPagamentoField;
            }
            set {
                this.enviarEfetivacaoPagamentoField = value;
                this.RaisePropertyChanged("EnviarEfetivacaoPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string EnderecoEfetivacaoPagamento {
            get {
                return this.enderecoEfetivacaoPagamentoField;
            }
            set {
                this.enderecoEfetivacaoPagamentoField = value;
                this.RaisePropertyChanged("EnderecoEfetivacaoPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public bool AssinaEfetivacaoPagamento {
            get {
                return this.assinaEfetivacaoPagamentoField;
            }
            set {
                this.assinaEfetivacaoPagamentoField = value;
                this.RaisePropertyChanged("AssinaEfetivacaoPagamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<int> TipoTransportadora {
            get {
                return this.tipoTransportadoraField;
            }
            set {
                this.tipoTransportadoraField = value;
                this.RaisePropertyChanged("TipoTransportadora");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public Contato Contato {
            get {
                return this.contatoField;
            }
            set {
                this.contatoField = value;
                this.RaisePropertyChanged("Contato");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=50)]
        public Banco[] Bancos {
            get {
                return this.bancosField;
            }
            set {
                this.bancosField = value;
                this.RaisePropertyChanged("Bancos");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=51)]
        public Parceiro[] Parceiros {
            get {
                return this.parceirosField;
            }
            set {
                this.parceirosField = value;
                this.RaisePropertyChanged("Parceiros");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=52)]
        public TransportadoraFilial[] Filiais {
            get {
                return this.filiaisField;
            }
            set {
                this.filiaisField = value;
                this.RaisePropertyChanged("Filiais");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=53)]
        public TransportadoraFilialInfBancaria[] FiliaisInfBancarias {
            get {
                return this.filiaisInfBancariasField;
            }
            set {
                this.filiaisInfBancariasField = value;
                this.RaisePropertyChanged("FiliaisInfBancarias");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public bool AcessaWebService {
            get {
                return this.acessaWebServiceField;
            }
            set {
                this.acessaWebServiceField = value;
                this.RaisePropertyChanged("AcessaWebService");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public System.Nullable<int> Ativo {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
                this.RaisePropertyChanged("Ativo");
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
