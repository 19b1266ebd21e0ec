#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.ApisulWR
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Viagem {
        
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
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public long NumeroManifesto {
            get {
                return this.numeroManifestoField;
            }
            set {
                this.numeroManifestoField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuario {
            get {
                return this.idUsuarioField;
            }
            set {
                this.idUsuarioField = value;
            }
        }
        
        /// <remarks/>
        public int IdTransportadora {
            get {
                return this.idTransportadoraField;
            }
            set {
                this.idTransportadoraField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
            }
        }
        
        /// <remarks/>
        public int TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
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
        public string NomeMotorista {
            get {
                return this.nomeMotoristaField;
            }
            set {
                this.nomeMotoristaField = value;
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
        public StatusViagem Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public decimal PesoTotal {
            get {
                return this.pesoTotalField;
            }
            set {
                this.pesoTotalField = value;
            }
        }
        
        /// <remarks/>
        public Origem OrigemEnum {
            get {
                return this.origemEnumField;
            }
            set {
                this.origemEnumField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroCiot {
            get {
                return this.numeroCiotField;
            }
            set {
                this.numeroCiotField = value;
            }
        }
        
        /// <remarks/>
        public string ProtocoloAutorizacao {
            get {
                return this.protocoloAutorizacaoField;
            }
            set {
                this.protocoloAutorizacaoField = value;
            }
        }
        
        /// <remarks/>
        public string ProtocoloEncerramento {
            get {
                return this.protocoloEncerramentoField;
            }
            set {
                this.protocoloEncerramentoField = value;
            }
        }
        
        /// <remarks/>
        public string ProtocoloCancelamento {
            get {
                return this.protocoloCancelamentoField;
            }
            set {
                this.protocoloCancelamentoField = value;
            }
        }
        
        /// <remarks/>
        public string MotivoCancelamento {
            get {
                return this.motivoCancelamentoField;
            }
            set {
                this.motivoCancelamentoField = value;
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
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroCTRC {
            get {
                return this.numeroCTRCField;
            }
            set {
                this.numeroCTRCField = value;
            }
        }
        
        /// <remarks/>
        public string NomeUsuario {
            get {
                return this.nomeUsuarioField;
            }
            set {
                this.nomeUsuarioField = value;
            }
        }
        
        /// <remarks/>
        public string Condicoes {
            get {
                return this.condicoesField;
            }
            set {
                this.condicoesField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataInclusao {
            get {
                return this.dataInclusaoField;
            }
            set {
                this.dataInclusaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataInicioRelatorio {
            get {
                return this.dataInicioRelatorioField;
            }
            set {
                this.dataInicioRelatorioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataFimRelatorio {
            get {
                return this.dataFimRelatorioField;
            }
            set {
                this.dataFimRelatorioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataAlteracao {
            get {
                return this.dataAlteracaoField;
            }
            set {
                this.dataAlteracaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataEncerramento {
            get {
                return this.dataEncerramentoField;
            }
            set {
                this.dataEncerramentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataCancelamento {
            get {
                return this.dataCancelamentoField;
            }
            set {
                this.dataCancelamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataPagamento {
            get {
                return this.dataPagamentoField;
            }
            set {
                this.dataPagamentoField = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeParcela {
            get {
                return this.quantidadeParcelaField;
            }
            set {
                this.quantidadeParcelaField = value;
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
        public decimal ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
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
        public int QuantidadeTarifas {
            get {
                return this.quantidadeTarifasField;
            }
            set {
                this.quantidadeTarifasField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorTarifas {
            get {
                return this.valorTarifasField;
            }
            set {
                this.valorTarifasField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorFreteOriginal {
            get {
                return this.valorFreteOriginalField;
            }
            set {
                this.valorFreteOriginalField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorTotalAcrescimo {
            get {
                return this.valorTotalAcrescimoField;
            }
            set {
                this.valorTotalAcrescimoField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorTotalRetirada {
            get {
                return this.valorTotalRetiradaField;
            }
            set {
                this.valorTotalRetiradaField = value;
            }
        }
        
        /// <remarks/>
        public AcrescimoRetirada[] AcrescimosRetiradas {
            get {
                return this.acrescimosRetiradasField;
            }
            set {
                this.acrescimosRetiradasField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorSestSenat {
            get {
                return this.valorSestSenatField;
            }
            set {
                this.valorSestSenatField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorIrrf {
            get {
                return this.valorIrrfField;
            }
            set {
                this.valorIrrfField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorInss {
            get {
                return this.valorInssField;
            }
            set {
                this.valorInssField = value;
            }
        }
        
        /// <remarks/>
        public decimal valorIcmsIssqn {
            get {
                return this.valorIcmsIssqnField;
            }
            set {
                this.valorIcmsIssqnField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorImpostos {
            get {
                return this.valorImpostosField;
            }
            set {
                this.valorImpostosField = value;
            }
        }
        
        /// <remarks/>
        public bool PagamentoFinalizado {
            get {
                return this.pagamentoFinalizadoField;
            }
            set {
                this.pagamentoFinalizadoField = value;
            }
        }
        
        /// <remarks/>
        public bool PagamentoValePedagio {
            get {
                return this.pagamentoValePedagioField;
            }
            set {
                this.pagamentoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public bool PagamentoCartao {
            get {
                return this.pagamentoCartaoField;
            }
            set {
                this.pagamentoCartaoField = value;
            }
        }
        
        /// <remarks/>
        public bool PagamentoTransferencia {
            get {
                return this.pagamentoTransferenciaField;
            }
            set {
                this.pagamentoTransferenciaField = value;
            }
        }
        
        /// <remarks/>
        public Rota[] Rotas {
            get {
                return this.rotasField;
            }
            set {
                this.rotasField = value;
            }
        }
        
        /// <remarks/>
        public Contratante Destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
            }
        }
        
        /// <remarks/>
        public Contratante Consignatario {
            get {
                return this.consignatarioField;
            }
            set {
                this.consignatarioField = value;
            }
        }
        
        /// <remarks/>
        public decimal FretePago {
            get {
                return this.fretePagoField;
            }
            set {
                this.fretePagoField = value;
            }
        }
        
        /// <remarks/>
        public decimal CombustivelPago {
            get {
                return this.combustivelPagoField;
            }
            set {
                this.combustivelPagoField = value;
            }
        }
        
        /// <remarks/>
        public decimal PedagioPago {
            get {
                return this.pedagioPagoField;
            }
            set {
                this.pedagioPagoField = value;
            }
        }
        
        /// <remarks/>
        public string erroAntt {
            get {
                return this.erroAnttField;
            }
            set {
                this.erroAnttField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> DistanciaPercorrida {
            get {
                return this.distanciaPercorridaField;
            }
            set {
                this.distanciaPercorridaField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoTipoCarga {
            get {
                return this.codigoTipoCargaField;
            }
            set {
                this.codigoTipoCargaField = value;
            }
        }
        
        /// <remarks/>
        public bool AltoDesempenho {
            get {
                return this.altoDesempenhoField;
            }
            set {
                this.altoDesempenhoField = value;
            }
        }
        
        /// <remarks/>
        public bool DestinacaoComercial {
            get {
                return this.destinacaoComercialField;
            }
            set {
                this.destinacaoComercialField = value;
            }
        }
        
        /// <remarks/>
        public bool FreteRetorno {
            get {
                return this.freteRetornoField;
            }
            set {
                this.freteRetornoField = value;
            }
        }
        
        /// <remarks/>
        public string CepRetorno {
            get {
                return this.cepRetornoField;
            }
            set {
                this.cepRetornoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DistanciaRetorno {
            get {
                return this.distanciaRetornoField;
            }
            set {
                this.distanciaRetornoField = value;
            }
        }
        
        /// <remarks/>
        public string JustificaContingencia {
            get {
                return this.justificaContingenciaField;
            }
            set {
                this.justificaContingenciaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AcrescimoRetirada {
        
        private int idField;
        
        private int idViagemField;
        
        private decimal valorField;
        
        private string justificativaField;
        
        private TipoOperacao operacaoField;
        
        private bool emEdicaoField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
            }
        }
        
        /// <remarks/>
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
        
        /// <remarks/>
        public string Justificativa {
            get {
                return this.justificativaField;
            }
            set {
                this.justificativaField = value;
            }
        }
        
        /// <remarks/>
        public TipoOperacao Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
            }
        }
        
        /// <remarks/>
        public bool EmEdicao {
            get {
                return this.emEdicaoField;
            }
            set {
                this.emEdicaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Rota {
        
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
        
        /// <remarks/>
        public RotaPonto[] RotaPonto {
            get {
                return this.rotaPontoField;
            }
            set {
                this.rotaPontoField = value;
            }
        }
        
        /// <remarks/>
        public RotaPonto[] RotaPontoRetorno {
            get {
                return this.rotaPontoRetornoField;
            }
            set {
                this.rotaPontoRetornoField = value;
            }
        }
        
        /// <remarks/>
        public Pedagio[] PedagiosRetorno {
            get {
                return this.pedagiosRetornoField;
            }
            set {
                this.pedagiosRetornoField = value;
            }
        }
        
        /// <remarks/>
        public int DistanciaRetorno {
            get {
                return this.distanciaRetornoField;
            }
            set {
                this.distanciaRetornoField = value;
            }
        }
        
        /// <remarks/>
        public int TempoPrevistoRetorno {
            get {
                return this.tempoPrevistoRetornoField;
            }
            set {
                this.tempoPrevistoRetornoField = value;
            }
        }
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int IdViagem {
            get {
                return this.idViagemField;
            }
            set {
                this.idViagemField = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeViagem {
            get {
                return this.quantidadeViagemField;
            }
            set {
                this.quantidadeViagemField = value;
            }
        }
        
        /// <remarks/>
        public int IdMercadoria {
            get {
                return this.idMercadoriaField;
            }
            set {
                this.idMercadoriaField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoMercadoria {
            get {
                return this.descricaoMercadoriaField;
            }
            set {
                this.descricaoMercadoriaField = value;
            }
        }

        /// <remarks/>
        public decimal Peso {
            get {
                return this.pesoField;
            }
            set {
                this.pesoField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public string Mapa {
            get {
                return this.mapaField;
            }
            set {
                this.mapaField = value;
            }
        }
        
        /// <remarks/>
        public int Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        /// <remarks/>
        public double TotalCombustivelPrevisto {
            get {
                return this.totalCombustivelPrevistoField;
            }
            set {
                this.totalCombustivelPrevistoField = value;
            }
        }
        
        /// <remarks/>
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        /// <remarks/>
        public Endereco Origem {
            get {
                return this.origemField;
            }
            set {
                this.origemField = value;
            }
        }
        
        /// <remarks/>
        public Endereco Destino {
            get {
                return this.destinoField;
            }
            set {
                this.destinoField = value;
            }
        }
        
        /// <remarks/>
        public Parada[] Paradas {
            get {
                return this.paradasField;
            }
            set {
                this.paradasField = value;
            }
        }
        
        /// <remarks/>
        public ResumoRota[] Resumo {
            get {
                return this.resumoField;
            }
            set {
                this.resumoField = value;
            }
        }
        
        /// <remarks/>
        public Pedagio[] Pedagios {
            get {
                return this.pedagiosField;
            }
            set {
                this.pedagiosField = value;
            }
        }
        
        /// <remarks/>
        public CustoRota Custo {
            get {
                return this.custoField;
            }
            set {
                this.custoField = value;
            }
        }
        
        /// <remarks/>
        public TipoRota TipoPista {
            get {
                return this.tipoPistaField;
            }
            set {
                this.tipoPistaField = value;
            }
        }
        
        /// <remarks/>
        public int TipoRota {
            get {
                return this.tipoRotaField;
            }
            set {
                this.tipoRotaField = value;
            }
        }
        
        /// <remarks/>
        public DetalheRota[] Detalhe {
            get {
                return this.detalheField;
            }
            set {
                this.detalheField = value;
            }
        }
        
        /// <remarks/>
        public Veiculo Veiculo {
            get {
                return this.veiculoField;
            }
            set {
                this.veiculoField = value;
            }
        }
        
        /// <remarks/>
        public bool RotaOtimizada {
            get {
                return this.rotaOtimizadaField;
            }
            set {
                this.rotaOtimizadaField = value;
            }
        }
        
        /// <remarks/>
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        /// <remarks/>
        public Usuario UsuarioAlteracao {
            get {
                return this.usuarioAlteracaoField;
            }
            set {
                this.usuarioAlteracaoField = value;
            }
        }
        
        /// <remarks/>
        public int TempoPrevisto {
            get {
                return this.tempoPrevistoField;
            }
            set {
                this.tempoPrevistoField = value;
            }
        }

        /// <remarks/>
        public ValePedagio ValePedagio {
            get {
                return this.valePedagioField;
            }
            set {
                this.valePedagioField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RotaPonto {
        
        private int idField;
        
        private double latitudeField;
        
        private double longitudeField;
        
        private int ordemField;
        
        private int iDRotaField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public double Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public double Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public int Ordem {
            get {
                return this.ordemField;
            }
            set {
                this.ordemField = value;
            }
        }
        
        /// <remarks/>
        public int IDRota {
            get {
                return this.iDRotaField;
            }
            set {
                this.iDRotaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Pedagio {
        
        private int idField;
        
        private string idPracaField;
        
        private string nomeField;
        
        private string enderecoField;
        
        private string direcaoField;
        
        private SentidoPraca sentidoField;
        
        private string concessionariaField;
        
        private string telefoneField;
        
        private string estadoField;
        
        private double taxaField;
        
        private double taxaPorEixoField;
        
        private string ufField;
        
        private TipoPraca tipoPracaField;
        
        private string retornoANTTField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string IdPraca {
            get {
                return this.idPracaField;
            }
            set {
                this.idPracaField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public string Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        /// <remarks/>
        public string Direcao {
            get {
                return this.direcaoField;
            }
            set {
                this.direcaoField = value;
            }
        }
        
        /// <remarks/>
        public SentidoPraca Sentido {
            get {
                return this.sentidoField;
            }
            set {
                this.sentidoField = value;
            }
        }
        
        /// <remarks/>
        public string Concessionaria {
            get {
                return this.concessionariaField;
            }
            set {
                this.concessionariaField = value;
            }
        }
        
        /// <remarks/>
        public string Telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        /// <remarks/>
        public string Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public double Taxa {
            get {
                return this.taxaField;
            }
            set {
                this.taxaField = value;
            }
        }
        
        /// <remarks/>
        public double TaxaPorEixo {
            get {
                return this.taxaPorEixoField;
            }
            set {
                this.taxaPorEixoField = value;
            }
        }
        
        /// <remarks/>
        public string UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        /// <remarks/>
        public TipoPraca TipoPraca {
            get {
                return this.tipoPracaField;
            }
            set {
                this.tipoPracaField = value;
            }
        }
        
        /// <remarks/>
        public string RetornoANTT {
            get {
                return this.retornoANTTField;
            }
            set {
                this.retornoANTTField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Parada {
        
        private int idField;
        
        private int idParadaRotaField;
        
        private int idRotaField;
        
        private int idRotaViagemField;
        
        private Endereco enderecoField;
        
        private Usuario usuarioAlteracaoField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int IdParadaRota {
            get {
                return this.idParadaRotaField;
            }
            set {
                this.idParadaRotaField = value;
            }
        }
        
        /// <remarks/>
        public int IdRota {
            get {
                return this.idRotaField;
            }
            set {
                this.idRotaField = value;
            }
        }
        
        /// <remarks/>
        public int IdRotaViagem {
            get {
                return this.idRotaViagemField;
            }
            set {
                this.idRotaViagemField = value;
            }
        }
        
        /// <remarks/>
        public Endereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        /// <remarks/>
        public Usuario UsuarioAlteracao {
            get {
                return this.usuarioAlteracaoField;
            }
            set {
                this.usuarioAlteracaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Usuario {
        
        private int idField;
        
        private int idResponsavelField;
        
        private int idCadastradorField;
        
        private int idUsuarioAnteracaoField;
        
        private string nomeField;
        
        private string emailField;
        
        private string cpfField;
        
        private string rgField;
        
        private string loginField;
        
        private string senhaField;
        
        private string senhaSemCriptografiaField;
        
        private System.DateTime dataNascimentoField;
        
        private System.Nullable<System.DateTime> dataAlteracaoField;
        
        private System.DateTime dataCadastroField;
        
        private Alcada alcadaField;
        
        private Transportadora transportadoraField;
        
        private Perfil perfilField;
        
        private bool statusField;
        
        private Menu[] paginaAcessaveisField;
        
        private UsuarioFilial[] filiaisField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int IdResponsavel {
            get {
                return this.idResponsavelField;
            }
            set {
                this.idResponsavelField = value;
            }
        }
        
        /// <remarks/>
        public int IdCadastrador {
            get {
                return this.idCadastradorField;
            }
            set {
                this.idCadastradorField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuarioAnteracao {
            get {
                return this.idUsuarioAnteracaoField;
            }
            set {
                this.idUsuarioAnteracaoField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string Cpf {
            get {
                return this.cpfField;
            }
            set {
                this.cpfField = value;
            }
        }
        
        /// <remarks/>
        public string Rg {
            get {
                return this.rgField;
            }
            set {
                this.rgField = value;
            }
        }
        
        /// <remarks/>
        public string Login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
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
        public string SenhaSemCriptografia {
            get {
                return this.senhaSemCriptografiaField;
            }
            set {
                this.senhaSemCriptografiaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataAlteracao {
            get {
                return this.dataAlteracaoField;
            }
            set {
                this.dataAlteracaoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataCadastro {
            get {
                return this.dataCadastroField;
            }
            set {
                this.dataCadastroField = value;
            }
        }
        
        /// <remarks/>
        public Alcada Alcada {
            get {
                return this.alcadaField;
            }
            set {
                this.alcadaField = value;
            }
        }
        
        /// <remarks/>
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        /// <remarks/>
        public Perfil Perfil {
            get {
                return this.perfilField;
            }
            set {
                this.perfilField = value;
            }
        }
        
        /// <remarks/>
        public bool Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public Menu[] PaginaAcessaveis {
            get {
                return this.paginaAcessaveisField;
            }
            set {
                this.paginaAcessaveisField = value;
            }
        }
        
        /// <remarks/>
        public UsuarioFilial[] Filiais {
            get {
                return this.filiaisField;
            }
            set {
                this.filiaisField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Alcada {
        
        private int idField;
        
        private string nomeField;
        
        private decimal limiteOperacaoField;
        
        private decimal limiteDiarioField;
        
        private int limiteDiarioCartaoField;
        
        private int limiteSemanalCartaoField;
        
        private int limiteMensalCartaoField;
        
        private int limiteDisponivelField;
        
        private int idUsuarioAlteracaoField;
        
        private Transportadora transportadoraField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public decimal LimiteOperacao {
            get {
                return this.limiteOperacaoField;
            }
            set {
                this.limiteOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public decimal LimiteDiario {
            get {
                return this.limiteDiarioField;
            }
            set {
                this.limiteDiarioField = value;
            }
        }
        
        /// <remarks/>
        public int LimiteDiarioCartao {
            get {
                return this.limiteDiarioCartaoField;
            }
            set {
                this.limiteDiarioCartaoField = value;
            }
        }
        
        /// <remarks/>
        public int LimiteSemanalCartao {
            get {
                return this.limiteSemanalCartaoField;
            }
            set {
                this.limiteSemanalCartaoField = value;
            }
        }
        
        /// <remarks/>
        public int LimiteMensalCartao {
            get {
                return this.limiteMensalCartaoField;
            }
            set {
                this.limiteMensalCartaoField = value;
            }
        }
        
        /// <remarks/>
        public int LimiteDisponivel {
            get {
                return this.limiteDisponivelField;
            }
            set {
                this.limiteDisponivelField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
            }
        }
        
        /// <remarks/>
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Perfil {
        
        private int idField;
        
        private string nomeField;
        
        private string descricaoField;
        
        private bool perfilSistemaField;
        
        private int idUsuarioAlteracaoField;
        
        private int ordemField;
        
        private Transportadora transportadoraField;
        
        private Perfil paiField;
        
        private Perfil[] filhosField;
        
        private Menu[] menusField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        /// <remarks/>
        public bool PerfilSistema {
            get {
                return this.perfilSistemaField;
            }
            set {
                this.perfilSistemaField = value;
            }
        }
        
        /// <remarks/>
        public int IdUsuarioAlteracao {
            get {
                return this.idUsuarioAlteracaoField;
            }
            set {
                this.idUsuarioAlteracaoField = value;
            }
        }
        
        /// <remarks/>
        public int Ordem {
            get {
                return this.ordemField;
            }
            set {
                this.ordemField = value;
            }
        }
        
        /// <remarks/>
        public Transportadora Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        /// <remarks/>
        public Perfil Pai {
            get {
                return this.paiField;
            }
            set {
                this.paiField = value;
            }
        }
        
        /// <remarks/>
        public Perfil[] Filhos {
            get {
                return this.filhosField;
            }
            set {
                this.filhosField = value;
            }
        }
        
        /// <remarks/>
        public Menu[] Menus {
            get {
                return this.menusField;
            }
            set {
                this.menusField = value;
            }
        }
    }
}

#pragma warning restore 1591
