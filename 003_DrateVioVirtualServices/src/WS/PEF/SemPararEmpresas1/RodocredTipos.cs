// Generated-style types of the Rodocred schema (https://ws.rodocred.com.br/) that the SemPararEmpresas
// administrator's pieces name and this proxy lacked: taken from the same schema's proxies (SemPararEmpresas1/2,
// ValePedagio/SemPararEmpresas, DbTrans) where they stand there, else written from their callers.
namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteRequest {
        
        private int idClienteRodocredField;
        
        private string loginIntegracaoField;
        
        private string chaveAutenticacaoField;
        
        public int IdClienteRodocred {
            get {
                return this.idClienteRodocredField;
            }
            set {
                this.idClienteRodocredField = value;
            }
        }
        
        public string LoginIntegracao {
            get {
                return this.loginIntegracaoField;
            }
            set {
                this.loginIntegracaoField = value;
            }
        }
        
        public string ChaveAutenticacao {
            get {
                return this.chaveAutenticacaoField;
            }
            set {
                this.chaveAutenticacaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteResponse {
        
        private AutenticarClienteResponseRetornoMensagem retornoMensagemField;
        
        public AutenticarClienteResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class CancelarViagemRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroViagemField;
        
        private string motivoCancelamentoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        public string MotivoCancelamento {
            get {
                return this.motivoCancelamentoField;
            }
            set {
                this.motivoCancelamentoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class CancelarViagemResponse {
        
        private CancelarViagemResponseRetornoMensagem retornoMensagemField;
        
        private string numeroViagemField;
        
        private CancelarViagemResponseSituacaoViagem situacaoViagemField;
        
        private bool situacaoViagemFieldSpecified;
        
        public CancelarViagemResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        public CancelarViagemResponseSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoViagemSpecified {
            get {
                return this.situacaoViagemFieldSpecified;
            }
            set {
                this.situacaoViagemFieldSpecified = value;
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
        
        private ManterRotaRequestOrigemRota origemRotaField;
        
        private ManterRotaRequestDestinoRota destinoRotaField;
        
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
        public ManterRotaRequestOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        /// <remarks/>
        public ManterRotaRequestDestinoRota DestinoRota {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class DetalharViagemRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroViagemField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class EncerrarContratoAgregadoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private string numeroContratoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public string NumeroContrato {
            get {
                return this.numeroContratoField;
            }
            set {
                this.numeroContratoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class EncerrarContratoAgregadoResponse {
        
        private EncerrarContratoAgregadoResponseRetornoMensagem retornoMensagemField;
        
        private EncerrarContratoAgregadoResponseSituacaoContrato situacaoContratoField;
        
        private bool situacaoContratoFieldSpecified;
        
        public EncerrarContratoAgregadoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public EncerrarContratoAgregadoResponseSituacaoContrato SituacaoContrato {
            get {
                return this.situacaoContratoField;
            }
            set {
                this.situacaoContratoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoContratoSpecified {
            get {
                return this.situacaoContratoFieldSpecified;
            }
            set {
                this.situacaoContratoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class EncerrarViagemRequest {
        /// <remarks/>
        public string NumeroViagem { get; set; }
        /// <remarks/>
        public EncerrarViagemRequestImpostosViagem ImpostosViagem { get; set; }
        /// <remarks/>
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }
        /// <remarks/>
        public TarifasCIOTType TarifasCIOT { get; set; }
        /// <remarks/>
        public bool IdClienteResponsavelSpecified { get; set; }
        /// <remarks/>
        public ValoresViagemEncerrarType ValoresViagemEncerrar { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class EncerrarViagemRequestImpostosViagem {
        /// <remarks/>
        public decimal ValorTotalImpostos { get; set; }
        /// <remarks/>
        public EncerrarViagemRequestImpostosViagemImpostos[] Impostos { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class EnvolvidosTransporteViagemTypeEnvolvidosTransporte {
        /// <remarks/>
        public EnderecoType Endereco { get; set; }
        /// <remarks/>
        public string NomeEnvolvido { get; set; }
        /// <remarks/>
        public EnvolvidosTransporteViagemTypeEnvolvidosTransporteTipoEnvolvido TipoEnvolvido { get; set; }
        /// <remarks/>
        public string CNPJCPF { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private System.DateTime dataVigenciaField;
        
        private ManterContratoAgregadoRequestTransportador transportadorField;
        
        private string numeroContratoField;
        
        private string documentoRefField;
        
        private string motivoCancelamentoField;
        
        private ManterContratoAgregadoRequestVeiculosViagem[] veiculosViagemField;
        
        private TarifasCIOTType tarifasCIOTField;
        
        private bool gerarContratoRegistroField;
        
        private bool gerarContratoRegistroFieldSpecified;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public TipoOperacaoType Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
            }
        }

        public System.DateTime DataVigencia {
            get {
                return this.dataVigenciaField;
            }
            set {
                this.dataVigenciaField = value;
            }
        }

        public ManterContratoAgregadoRequestTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        public string NumeroContrato {
            get {
                return this.numeroContratoField;
            }
            set {
                this.numeroContratoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRef {
            get {
                return this.documentoRefField;
            }
            set {
                this.documentoRefField = value;
            }
        }
        
        public string MotivoCancelamento {
            get {
                return this.motivoCancelamentoField;
            }
            set {
                this.motivoCancelamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VeiculosViagem")]
        public ManterContratoAgregadoRequestVeiculosViagem[] VeiculosViagem {
            get {
                return this.veiculosViagemField;
            }
            set {
                this.veiculosViagemField = value;
            }
        }
        
        public TarifasCIOTType TarifasCIOT {
            get {
                return this.tarifasCIOTField;
            }
            set {
                this.tarifasCIOTField = value;
            }
        }
        
        public bool GerarContratoRegistro {
            get {
                return this.gerarContratoRegistroField;
            }
            set {
                this.gerarContratoRegistroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GerarContratoRegistroSpecified {
            get {
                return this.gerarContratoRegistroFieldSpecified;
            }
            set {
                this.gerarContratoRegistroFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoRequestTransportador {
        
        private string cNPJCPFTransportadorField;
        
        private string rNTRCField;
        
        private string nomeTransportadorField;
        
        public string CNPJCPFTransportador {
            get {
                return this.cNPJCPFTransportadorField;
            }
            set {
                this.cNPJCPFTransportadorField = value;
            }
        }
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        public string NomeTransportador {
            get {
                return this.nomeTransportadorField;
            }
            set {
                this.nomeTransportadorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoRequestVeiculosViagem {
        
        private string placaVeiculoField;
        
        private int tipoVeiculoField;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
        private string rNTRCField;
        
        private string cNPJCPFField;
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public int TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string QtdeEixos {
            get {
                return this.qtdeEixosField;
            }
            set {
                this.qtdeEixosField = value;
            }
        }
        
        public TipoRodagemType TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
            }
        }
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoResponse {
        
        private ManterContratoAgregadoResponseRetornoMensagem retornoMensagemField;
        
        private ContratoAgregadoType contratoAgregadoField;
        
        private TarifasCIOTType tarifasCIOTField;
        
        public ManterContratoAgregadoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public ContratoAgregadoType ContratoAgregado {
            get {
                return this.contratoAgregadoField;
            }
            set {
                this.contratoAgregadoField = value;
            }
        }
        
        public TarifasCIOTType TarifasCIOT {
            get {
                return this.tarifasCIOTField;
            }
            set {
                this.tarifasCIOTField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterMotoristaRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private MotoristaType[] motoristaField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public TipoOperacaoType Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Motorista")]
        public MotoristaType[] Motorista {
            get {
                return this.motoristaField;
            }
            set {
                this.motoristaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterMotoristaResponse {
        
        private ManterContratoAgregadoResponseRetornoMensagem retornoMensagemField;
        
        private ManterMotoristaResponseMotoristas[] motoristasField;
        
        public ManterContratoAgregadoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Motoristas")]
        public ManterMotoristaResponseMotoristas[] Motoristas {
            get {
                return this.motoristasField;
            }
            set {
                this.motoristasField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemRequest {
        /// <remarks/>
        public ManterOperacaoViagemRequestOperacaoViagem[] OperacaoViagem { get; set; }
        /// <remarks/>
        public string NumeroViagem { get; set; }
        /// <remarks/>
        public ManterOperacaoViagemRequestImpostosViagem ImpostosViagem { get; set; }
        /// <remarks/>
        public ArrayOfDocumentosViagemDocumentoDocumento[] DocumentosViagem { get; set; }
        /// <remarks/>
        public ManterOperacaoViagemRequestValoresViagem ValoresViagem { get; set; }
        /// <remarks/>
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }
        /// <remarks/>
        public bool IdClienteResponsavelSpecified { get; set; }
        /// <remarks/>
        public TipoOperacaoType Operacao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemRequestImpostosViagem {
        /// <remarks/>
        public decimal ValorTotalImpostos { get; set; }
        /// <remarks/>
        public ManterOperacaoViagemRequestImpostosViagemImpostos[] Impostos { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemRequestOperacaoViagem {
        /// <remarks/>
        public bool OperacaoSpecified { get; set; }
        /// <remarks/>
        public bool IDOperacaoViagemSpecified { get; set; }
        /// <remarks/>
        public string CondicaoLiberacaoOperacao { get; set; }
        /// <remarks/>
        public ManterOperacaoViagemRequestOperacaoViagemEventoOperacao[] EventoOperacao { get; set; }
        /// <remarks/>
        public string CodigoOperacao { get; set; }
        /// <remarks/>
        public string LocalRealizacao { get; set; }
        /// <remarks/>
        public int IDOperacaoViagem { get; set; }
        /// <remarks/>
        public bool DataOperacaoSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemRequestOperacaoViagemEventoOperacao {
        /// <remarks/>
        public bool ValorEventoSpecified { get; set; }
        /// <remarks/>
        public decimal ValorEvento { get; set; }
        /// <remarks/>
        public string CodigoEventoOperacao { get; set; }
        /// <remarks/>
        public bool DataEventoSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemRequestValoresViagem {
        /// <remarks/>
        public bool ValorCargaSpecified { get; set; }
        /// <remarks/>
        public decimal PesoCarga { get; set; }
        /// <remarks/>
        public int ValorFrete { get; set; }
        /// <remarks/>
        public bool TipoPagamentoFreteSpecified { get; set; }
        /// <remarks/>
        public bool ValorFreteToneladaSpecified { get; set; }
        /// <remarks/>
        public int QuantidadeCarga { get; set; }
        /// <remarks/>
        public bool UnidadeMedidaPesoSpecified { get; set; }
        /// <remarks/>
        public ManterOperacaoViagemRequestValoresViagemTipoPagamentoFrete TipoPagamentoFrete { get; set; }
        /// <remarks/>
        public int ValorDespesas { get; set; }
        /// <remarks/>
        public bool QuantidadeCargaSpecified { get; set; }
        /// <remarks/>
        public int ValorCombustivel { get; set; }
        /// <remarks/>
        public ManterOperacaoViagemRequestValoresViagemUnidadeMedidaPeso UnidadeMedidaPeso { get; set; }
        /// <remarks/>
        public bool PesoCargaSpecified { get; set; }
        /// <remarks/>
        public decimal ValorCarga { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemResponse {
        /// <remarks/>
        public ManterOperacaoViagemResponseRetornoMensagem RetornoMensagem { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private ManterTransportadorRequestListaTransportador listaTransportadorField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public TipoOperacaoType Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
            }
        }
        
        public ManterTransportadorRequestListaTransportador ListaTransportador {
            get {
                return this.listaTransportadorField;
            }
            set {
                this.listaTransportadorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorRequestListaTransportador {
        
        private DadosTransportadorType[] dadosTransportadorField;
        
        private bool validaFrotaANTTField;
        
        private bool validaTransportadorANTTField;
        
        [System.Xml.Serialization.XmlElementAttribute("DadosTransportador")]
        public DadosTransportadorType[] DadosTransportador {
            get {
                return this.dadosTransportadorField;
            }
            set {
                this.dadosTransportadorField = value;
            }
        }
        
        public bool ValidaFrotaANTT {
            get {
                return this.validaFrotaANTTField;
            }
            set {
                this.validaFrotaANTTField = value;
            }
        }
        
        public bool ValidaTransportadorANTT {
            get {
                return this.validaTransportadorANTTField;
            }
            set {
                this.validaTransportadorANTTField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorResponse {
        
        private ManterContratoAgregadoResponseRetornoMensagem retornoMensagemField;
        
        private ManterTransportadorResponseTranportadorRetorno[] tranportadorRetornoField;
        
        public ManterContratoAgregadoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TranportadorRetorno")]
        public ManterTransportadorResponseTranportadorRetorno[] TranportadorRetorno {
            get {
                return this.tranportadorRetornoField;
            }
            set {
                this.tranportadorRetornoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private ManterVeiculoRequestTransportador transportadorField;
        
        private ManterVeiculoRequestListaVeiculos listaVeiculosField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        public TipoOperacaoType Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
            }
        }
        
        public ManterVeiculoRequestTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        public ManterVeiculoRequestListaVeiculos ListaVeiculos {
            get {
                return this.listaVeiculosField;
            }
            set {
                this.listaVeiculosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoRequestListaVeiculos {
        
        private VeiculoType[] veiculoField;
        
        private bool validaFrotaANTTField;
        
        [System.Xml.Serialization.XmlElementAttribute("Veiculo")]
        public VeiculoType[] Veiculo {
            get {
                return this.veiculoField;
            }
            set {
                this.veiculoField = value;
            }
        }
        
        public bool ValidaFrotaANTT {
            get {
                return this.validaFrotaANTTField;
            }
            set {
                this.validaFrotaANTTField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoRequestTransportador {
        
        private string cNPJCPFTransportadorField;
        
        private string nomeTransportadorField;
        
        private string rNTRCField;
        
        public string CNPJCPFTransportador {
            get {
                return this.cNPJCPFTransportadorField;
            }
            set {
                this.cNPJCPFTransportadorField = value;
            }
        }
        
        public string NomeTransportador {
            get {
                return this.nomeTransportadorField;
            }
            set {
                this.nomeTransportadorField = value;
            }
        }
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoResponse {
        
        private DetalharRotaResponseRetornoMensagem retornoMensagemField;
        
        private ManterVeiculoResponseVeiculos[] veiculosField;
        
        public DetalharRotaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Veiculos")]
        public ManterVeiculoResponseVeiculos[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequest {

        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public TipoViagemType TipoViagem { get; set; }

        public string CodigoIdentificacaoViagem { get; set; }

        public bool GerarCIOT { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataInicioViagem { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataFimViagem { get; set; }

        public decimal PesoCarga { get; set; }

        public ManterViagemRequestTransportador Transportador { get; set; }

        [XmlArrayItem(IsNullable=false)]
        public ManterViagemRequestVeiculosViagem[] VeiculosViagem { get; set; }

        public string CPFMotorista { get; set; }

        public ManterViagemRequestValoresViagem ValoresViagem { get; set; }

        [XmlArrayItem(IsNullable=false)]
        public ParcelaViagemType[] ParcelasViagem { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestDadosViagem {
        /// <remarks/>
        public bool SemTransporteCarga { get; set; }
        /// <remarks/>
        public int QtdeViagens { get; set; }
        /// <remarks/>
        public string NumeroViagem { get; set; }
        /// <remarks/>
        public System.DateTime DataVigencia { get; set; }
        /// <remarks/>
        public System.DateTime PrevisaoEntrega { get; set; }
        /// <remarks/>
        public bool DataVigenciaSpecified { get; set; }
        /// <remarks/>
        public bool QtdeViagensSpecified { get; set; }
        /// <remarks/>
        public System.DateTime Embarque { get; set; }
        /// <remarks/>
        public ManterViagemRequestDadosViagemForo Foro { get; set; }
        /// <remarks/>
        public bool PrevisaoEntregaSpecified { get; set; }
        /// <remarks/>
        public bool GerarCIOT { get; set; }
        /// <remarks/>
        public string DocumentoRef { get; set; }
        /// <remarks/>
        public bool EmbarqueSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class RegistrarOperacaoViagemRequest {

        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public string NumeroViagem { get; set; }

        public int IdParcela { get; set; }

        public decimal Valor { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class RegistrarOperacaoViagemRequestRegistroOperacaoViagem {
        /// <remarks/>
        public RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao EventoOperacao { get; set; }
        /// <remarks/>
        public string CodigoOperacao { get; set; }
        /// <remarks/>
        public int IDOperacaoViagem { get; set; }
        /// <remarks/>
        public string CPFMotorista { get; set; }
        /// <remarks/>
        public string NumeroCartao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao {
        
        private string codigoEventoOperacaoField;
        
        private decimal valorEventoField;
        
        private bool valorEventoFieldSpecified;
        
        private decimal quantidadeEventoField;
        
        private bool quantidadeEventoFieldSpecified;
        
        private EncerrarViagemRequestOperacaoViagemEventoOperacaoCombustivel combustivelField;
        
        private bool combustivelFieldSpecified;
        
        private System.DateTime dataEventoField;
        
        private bool dataEventoFieldSpecified;
        
        private string observacaoEventoField;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
        private string documentoRefOperacaoField;
        
        public string CodigoEventoOperacao {
            get {
                return this.codigoEventoOperacaoField;
            }
            set {
                this.codigoEventoOperacaoField = value;
            }
        }
        
        public decimal ValorEvento {
            get {
                return this.valorEventoField;
            }
            set {
                this.valorEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorEventoSpecified {
            get {
                return this.valorEventoFieldSpecified;
            }
            set {
                this.valorEventoFieldSpecified = value;
            }
        }
        
        public decimal QuantidadeEvento {
            get {
                return this.quantidadeEventoField;
            }
            set {
                this.quantidadeEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeEventoSpecified {
            get {
                return this.quantidadeEventoFieldSpecified;
            }
            set {
                this.quantidadeEventoFieldSpecified = value;
            }
        }
        
        public EncerrarViagemRequestOperacaoViagemEventoOperacaoCombustivel Combustivel {
            get {
                return this.combustivelField;
            }
            set {
                this.combustivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CombustivelSpecified {
            get {
                return this.combustivelFieldSpecified;
            }
            set {
                this.combustivelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEvento {
            get {
                return this.dataEventoField;
            }
            set {
                this.dataEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEventoSpecified {
            get {
                return this.dataEventoFieldSpecified;
            }
            set {
                this.dataEventoFieldSpecified = value;
            }
        }
        
        public string ObservacaoEvento {
            get {
                return this.observacaoEventoField;
            }
            set {
                this.observacaoEventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ClassificacaoCombustivel", IsNullable=false)]
        public ClassificacaoCombustivelType[] ListaClassificacaoCombustivel {
            get {
                return this.listaClassificacaoCombustivelField;
            }
            set {
                this.listaClassificacaoCombustivelField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class RegistrarOperacaoViagemResponse {
        
        private DetalharViagemResponseRetornoMensagem retornoMensagemField;
        
        private string numeroViagemField;
        
        private RegistrarOperacaoViagemResponseRegistroOperacaoRetorno[] registroOperacaoRetornoField;
        
        public DetalharViagemResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegistroOperacaoRetorno")]
        public RegistrarOperacaoViagemResponseRegistroOperacaoRetorno[] RegistroOperacaoRetorno {
            get {
                return this.registroOperacaoRetornoField;
            }
            set {
                this.registroOperacaoRetornoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ValoresViagemEncerrarType {
        /// <remarks/>
        public bool ValorFreteSpecified { get; set; }
        /// <remarks/>
        public decimal PesoCarga { get; set; }
        /// <remarks/>
        public int ValorFrete { get; set; }
        /// <remarks/>
        public bool UnidadeMedidaPesoSpecified { get; set; }
        /// <remarks/>
        public ValoresViagemEncerrarTypeUnidadeMedidaPeso UnidadeMedidaPeso { get; set; }
        /// <remarks/>
        public bool PesoCargaSpecified { get; set; }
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
        
        private DetalharViagemResponseCIOT cIOTField;
        
        private DadosContratanteType dadosContratanteField;
        
        private string placaVeiculoField;
        
        private string[] listaNomeMotoristasField;
        
        private DetalharViagemResponseTransportador transportadorField;
        
        private ManterRotaRequestOrigemRota origemRotaField;
        
        private ManterRotaRequestDestinoRota destinoRotaField;
        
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
        public DetalharViagemResponseCIOT CIOT {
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
        public DetalharViagemResponseTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        /// <remarks/>
        public ManterRotaRequestOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        /// <remarks/>
        public ManterRotaRequestDestinoRota DestinoRota {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private AutenticarClienteResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public AutenticarClienteResponseRetornoMensagemStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class CancelarViagemResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private CancelarViagemResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public CancelarViagemResponseRetornoMensagemStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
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
    public class ConsultarViagensResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarViagensResponseRetornoMensagemStatusRetorno statusRetornoField;
        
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
        public ConsultarViagensResponseRetornoMensagemStatusRetorno StatusRetorno {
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

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class ContratoAgregadoType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class EncerrarContratoAgregadoResponseRetornoMensagem
    {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public RetornoMensagemStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum EncerrarContratoAgregadoResponseSituacaoContrato
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterContratoAgregadoResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private StatusRetornoType statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        public StatusRetornoType StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterMotoristaResponseMotoristas {
        
        private ManterMotoristaResponseMotoristasStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public ManterMotoristaResponseMotoristasStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterTransportadorResponseTranportadorRetorno {
        
        private ManterTransportadorResponseTranportadorRetornoStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public ManterTransportadorResponseTranportadorRetornoStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterVeiculoResponseVeiculos {
        
        private DetalharRotaResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public DetalharRotaResponseRetornoMensagemStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class ParcelaViagemType {

        public int IdParcela { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataVencimento { get; set; }

        public decimal Valor { get; set; }

        public string SituacaoParcela { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataPagamento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class RegistrarOperacaoViagemResponseRegistroOperacaoRetorno {
        
        private int iDOperacaoViagemField;
        
        private string codigoOperacaoField;
        
        private EncerrarViagemRequestOperacaoViagemEventoOperacao eventoOperacaoField;
        
        private decimal codigoAutorizacaoField;
        
        private bool codigoAutorizacaoFieldSpecified;
        
        private RegistrarOperacaoViagemResponseRegistroOperacaoRetornoStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public int IDOperacaoViagem {
            get {
                return this.iDOperacaoViagemField;
            }
            set {
                this.iDOperacaoViagemField = value;
            }
        }
        
        public string CodigoOperacao {
            get {
                return this.codigoOperacaoField;
            }
            set {
                this.codigoOperacaoField = value;
            }
        }
        
        public EncerrarViagemRequestOperacaoViagemEventoOperacao EventoOperacao {
            get {
                return this.eventoOperacaoField;
            }
            set {
                this.eventoOperacaoField = value;
            }
        }
        
        public decimal CodigoAutorizacao {
            get {
                return this.codigoAutorizacaoField;
            }
            set {
                this.codigoAutorizacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoAutorizacaoSpecified {
            get {
                return this.codigoAutorizacaoFieldSpecified;
            }
            set {
                this.codigoAutorizacaoFieldSpecified = value;
            }
        }
        
        public RegistrarOperacaoViagemResponseRegistroOperacaoRetornoStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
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

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class DadosContratanteType
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterMotoristaResponseMotoristasStatusRetorno {
        
        /// <remarks/>
        Sucesso,
        SUCESSO,
        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterTransportadorResponseTranportadorRetornoStatusRetorno {
        
        /// <remarks/>
        Sucesso,
        SUCESSO,
        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum EncerrarViagemRequestImpostosViagemImpostosCodigoImposto {
        
        /// <remarks/>
        INSS,
        
        /// <remarks/>
        IRRF,
        
        /// <remarks/>
        SENAT,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum EnvolvidosTransporteViagemTypeEnvolvidosTransporteTipoEnvolvido {
        
        /// <remarks/>
        REM,
        
        /// <remarks/>
        DES,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterOperacaoViagemRequestImpostosViagemImpostosCodigoImposto {
        
        /// <remarks/>
        INSS,
        
        /// <remarks/>
        IRRF,
        
        /// <remarks/>
        SENAT,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterOperacaoViagemRequestValoresViagemTipoPagamentoFrete {
        
        /// <remarks/>
        VAL,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterOperacaoViagemRequestValoresViagemUnidadeMedidaPeso {
        
        /// <remarks/>
        G,
        
        /// <remarks/>
        KG,
        
        /// <remarks/>
        TON,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum RegistrarOperacaoViagemResponseRegistroOperacaoRetornoStatusRetorno {
        
        /// <remarks/>
        OK,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum RetornoMensagemStatusRetorno {
        
        /// <remarks/>
        OK,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum StatusRetorno {
        
        /// <remarks/>
        Sucesso,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum StatusRetornoInfoType {
        
        /// <remarks/>
        Sucesso,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum TipoFreteType {
        
        /// <remarks/>
        CIF,
        
        /// <remarks/>
        FOB,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ValoresViagemEncerrarTypeUnidadeMedidaPeso {
        
        /// <remarks/>
        G,
        
        /// <remarks/>
        KG,
        
        /// <remarks/>
        TON,
    }

    public partial class ContratoAgregadoType {
        /// <remarks/>
        public string NumeroContrato { get; set; }
        /// <remarks/>
        public ContratoAgregadoTypeCIOT CIOT { get; set; }
    }
    public partial class EnvolvidosTransporteViagemType {
        /// <remarks/>
        public TipoFreteType TipoFrete { get; set; }
        /// <remarks/>
        public EnvolvidosTransporteViagemTypeEnvolvidosTransporte[] EnvolvidosTransporte { get; set; }
    }
    public partial class ManterViagemRequest {
        /// <remarks/>
        public ArrayOfOperacaoViagemOperacaoViagem[] ProgramacaoViagem { get; set; }
        /// <remarks/>
        public ManterViagemRequestRotaViagem RotaViagem { get; set; }
        /// <remarks/>
        public ManterViagemRequestImpostosViagem ImpostosViagem { get; set; }
        /// <remarks/>
        public ArrayOfDocumentosViagemDocumentoDocumento[] DocumentosViagem { get; set; }
        /// <remarks/>
        public EnvolvidosTransporteViagemType EnvolvidosTransporteViagem { get; set; }
        /// <remarks/>
        public MotoristaViagemType[] MotoristaViagem { get; set; }
        /// <remarks/>
        public TarifasCIOTType TarifasCIOT { get; set; }
        /// <remarks/>
        public ManterViagemRequestDadosViagem DadosViagem { get; set; }
        /// <remarks/>
        public ManterViagemRequestDadosBancarios DadosBancarios { get; set; }
        /// <remarks/>
        public bool IdClienteResponsavelSpecified { get; set; }
        /// <remarks/>
        public TipoOperacaoType Operacao { get; set; }
    }
    public partial class RegistrarOperacaoViagemRequest {
        /// <remarks/>
        public RegistrarOperacaoViagemRequestRegistroOperacaoViagem[] RegistroOperacaoViagem { get; set; }
    }
    public partial class TarifasCIOTType {
        /// <remarks/>
        public int ValorTaxaTransferencia { get; set; }
        /// <remarks/>
        public int QtdeTransferenciaObrigatorias { get; set; }
        /// <remarks/>
        public bool ValorTaxaTransferenciaSpecified { get; set; }
        /// <remarks/>
        public bool ValorTaxaSaquesSpecified { get; set; }
        /// <remarks/>
        public int ValorTaxaSaques { get; set; }
        /// <remarks/>
        public int QtdeSaquesObrigatorios { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ContratoAgregadoTypeCIOT {
        public string CodigoOperacaoTransporte { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class EncerrarViagemRequestImpostosViagemImpostos {
        /// <remarks/>
        public decimal BaseCalculoImposto { get; set; }
        /// <remarks/>
        public decimal PercentualImposto { get; set; }
        /// <remarks/>
        public bool RetencaoImposto { get; set; }
        /// <remarks/>
        public decimal ValorImposto { get; set; }
        /// <remarks/>
        public EncerrarViagemRequestImpostosViagemImpostosCodigoImposto CodigoImposto { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemRequestImpostosViagemImpostos {
        /// <remarks/>
        public decimal BaseCalculoImposto { get; set; }
        /// <remarks/>
        public decimal PercentualImposto { get; set; }
        /// <remarks/>
        public bool RetencaoImposto { get; set; }
        /// <remarks/>
        public decimal ValorImposto { get; set; }
        /// <remarks/>
        public ManterOperacaoViagemRequestImpostosViagemImpostosCodigoImposto CodigoImposto { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterOperacaoViagemResponseRetornoMensagem {
        public ExcecaoType Excecao { get; set; }
        public StatusRetornoType StatusRetorno { get; set; }
    }
}
