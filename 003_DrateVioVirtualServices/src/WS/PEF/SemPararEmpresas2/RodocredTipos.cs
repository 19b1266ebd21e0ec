// Generated-style types of the Rodocred schema (https://ws.rodocred.com.br/) that the SemPararEmpresas
// administrator's pieces name and this proxy lacked: taken from the same schema's proxies (SemPararEmpresas1/2,
// ValePedagio/SemPararEmpresas, DbTrans) where they stand there, else written from their callers.
namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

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
        
        private ArrayOfEstabelecimentoEstabelecimento estabelecimentoField;
        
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
        public ArrayOfEstabelecimentoEstabelecimento Estabelecimento {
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
        
        private ConsultarViagensResponseRetornoMensagem retornoMensagemField;
        
        public ConsultarViagensResponseRetornoMensagem RetornoMensagem {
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

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class EncerrarViagemResponse {
        
        private DetalharViagemResponseRetornoMensagem retornoMensagemField;
        
        private string numeroViagemField;
        
        private EncerrarViagemResponseSituacaoViagem situacaoViagemField;
        
        private bool situacaoViagemFieldSpecified;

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
        
        public EncerrarViagemResponseSituacaoViagem SituacaoViagem {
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
        
        private ConsultarTarifasResponseRetornoMensagem retornoMensagemField;
        
        private ManterMotoristaResponseMotoristas[] motoristasField;
        
        public ConsultarTarifasResponseRetornoMensagem RetornoMensagem {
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
        
        private ConsultarTarifasResponseRetornoMensagem retornoMensagemField;
        
        private ManterTransportadorResponseTranportadorRetorno[] tranportadorRetornoField;
        
        public ConsultarTarifasResponseRetornoMensagem RetornoMensagem {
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
        
        private ManterVeiculoResponseRetornoMensagem retornoMensagemField;
        
        private ManterVeiculoResponseVeiculos[] veiculosField;
        
        public ManterVeiculoResponseRetornoMensagem RetornoMensagem {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestDadosViagem {
        /// <remarks/>
        public string CodigoTipoCarga { get; set; }
        /// <remarks/>
        public bool SemTransporteCarga { get; set; }
        /// <remarks/>
        public int QtdeViagens { get; set; }
        /// <remarks/>
        public string NumeroViagem { get; set; }
        /// <remarks/>
        public System.DateTime PrevisaoEntrega { get; set; }
        /// <remarks/>
        public System.DateTime DataVigencia { get; set; }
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
        /// <remarks/>
        public FreteRetornoType FreteRetorno { get; set; }
    }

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemRequestRotaViagemOrigemDestinoRotaCEP {
        /// <remarks/>
        public string CEPOrigem { get; set; }
        /// <remarks/>
        public string CEPDestino { get; set; }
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
    public partial class ManterViagemResponse {
        
        private DetalharViagemResponseRetornoMensagem retornoMensagemField;
        
        private string numeroViagemField;
        
        private ArrayOfListaViagensViagemViagemCIOT cIOTField;
        
        private ArrayOfPedidoValePedagioPedidoValePedagio[] listaPedidosValePedagioField;
        
        private ManterViagemResponsePedidoValePedagio[] pedidoValePedagioField;
        
        private ManterViagemResponseResumoFinanceiro resumoFinanceiroField;
        
        private ManterViagemResponseSituacaoViagem situacaoViagemField;
        
        private bool situacaoViagemFieldSpecified;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] detalheProgramacaoViagemField;
        
        private TarifasCIOTType tarifasCIOTField;
        
        private ManterViagemResponseRecargaCartaoViagem recargaCartaoViagemField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("PedidoValePedagio")]
        public ManterViagemResponsePedidoValePedagio[] PedidoValePedagio {
            get {
                return this.pedidoValePedagioField;
            }
            set {
                this.pedidoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseResumoFinanceiro ResumoFinanceiro {
            get {
                return this.resumoFinanceiroField;
            }
            set {
                this.resumoFinanceiroField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseSituacaoViagem SituacaoViagem {
            get {
                return this.situacaoViagemField;
            }
            set {
                this.situacaoViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoViagemSpecified {
            get {
                return this.situacaoViagemFieldSpecified;
            }
            set {
                this.situacaoViagemFieldSpecified = value;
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
        public TarifasCIOTType TarifasCIOT {
            get {
                return this.tarifasCIOTField;
            }
            set {
                this.tarifasCIOTField = value;
            }
        }
        
        /// <remarks/>
        public ManterViagemResponseRecargaCartaoViagem RecargaCartaoViagem {
            get {
                return this.recargaCartaoViagemField;
            }
            set {
                this.recargaCartaoViagemField = value;
            }
        }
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
        public string IDFilial { get; set; }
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

    /// <summary>
    /// Matches the fuel list of the detailed programming operation; keep both in step when the
    /// service adds a fuel.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ArrayOfOperacaoViagemOperacaoViagemEventoOperacaoCombustivel {
        
        GASOLINA,
        
        DIESEL,
        
        BIODIESEL,
        
        ETANOL,
        
        GNV,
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

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum EncerrarViagemResponseSituacaoViagem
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
    public partial class ManterMotoristaResponseMotoristas {
        
        private ConsultarTarifasResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public ConsultarTarifasResponseRetornoMensagemStatusRetorno StatusRetorno {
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
        
        private ConsultarTarifasResponseRetornoMensagemStatusRetorno statusRetornoField;
        
        private ExcecaoType excecaoField;
        
        public ConsultarTarifasResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    public partial class ManterVeiculoResponseRetornoMensagem {
        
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
    public partial class ManterVeiculoResponseVeiculos {
        
        private StatusRetornoType statusRetornoField;
        
        private ExcecaoType excecaoField;
        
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

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemRequestValoresViagemTipoPagamentoFrete
    {
        VAL
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemRequestValoresViagemUnidadeMedidaPeso
    {
        G,
        KG,
        TON
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponsePedidoValePedagio {
        
        private string numeroPedidoValePedagioField;
        
        private string numeroComprovanteField;
        
        private string numeroComprovanteFormatadoField;
        
        private int quantidadeCuponsField;
        
        private string senhaField;
        
        private int iDLocalImpressaoField;
        
        private string localImpressaoField;
        
        private ModalidadeImpressaoType modalidadeLocalImpressaoField;
        
        /// <remarks/>
        public string NumeroPedidoValePedagio {
            get {
                return this.numeroPedidoValePedagioField;
            }
            set {
                this.numeroPedidoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroComprovante {
            get {
                return this.numeroComprovanteField;
            }
            set {
                this.numeroComprovanteField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroComprovanteFormatado {
            get {
                return this.numeroComprovanteFormatadoField;
            }
            set {
                this.numeroComprovanteFormatadoField = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeCupons {
            get {
                return this.quantidadeCuponsField;
            }
            set {
                this.quantidadeCuponsField = value;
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
        public int IDLocalImpressao {
            get {
                return this.iDLocalImpressaoField;
            }
            set {
                this.iDLocalImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public string LocalImpressao {
            get {
                return this.localImpressaoField;
            }
            set {
                this.localImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public ModalidadeImpressaoType ModalidadeLocalImpressao {
            get {
                return this.modalidadeLocalImpressaoField;
            }
            set {
                this.modalidadeLocalImpressaoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponseResumoFinanceiro {
        
        private decimal totalFreteField;
        
        private decimal totalFreteLiquidoField;
        
        private decimal totalAbastecimentoField;
        
        private decimal totalPedagioField;
        
        private decimal totalImpostosRetidosField;
        
        private decimal totalAdministrativasField;
        
        private decimal totalViagemField;
        
        private decimal totalCustosViagemField;
        
        private bool totalCustosViagemFieldSpecified;
        
        private decimal valorQuebraClausulaField;
        
        private bool valorQuebraClausulaFieldSpecified;
        
        private decimal valorFreteToneladaField;
        
        private bool valorFreteToneladaFieldSpecified;
        
        private decimal valorUnitarioCargaField;
        
        private bool valorUnitarioCargaFieldSpecified;
        
        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private decimal pesoCargaEntregueField;
        
        private bool pesoCargaEntregueFieldSpecified;
        
        private int quantidadeCargaField;
        
        private bool quantidadeCargaFieldSpecified;
        
        private int quantidadeCargaEntregueField;
        
        private bool quantidadeCargaEntregueFieldSpecified;
        
        /// <remarks/>
        public decimal TotalFrete {
            get {
                return this.totalFreteField;
            }
            set {
                this.totalFreteField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFreteLiquido {
            get {
                return this.totalFreteLiquidoField;
            }
            set {
                this.totalFreteLiquidoField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalAbastecimento {
            get {
                return this.totalAbastecimentoField;
            }
            set {
                this.totalAbastecimentoField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalPedagio {
            get {
                return this.totalPedagioField;
            }
            set {
                this.totalPedagioField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalImpostosRetidos {
            get {
                return this.totalImpostosRetidosField;
            }
            set {
                this.totalImpostosRetidosField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalAdministrativas {
            get {
                return this.totalAdministrativasField;
            }
            set {
                this.totalAdministrativasField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalViagem {
            get {
                return this.totalViagemField;
            }
            set {
                this.totalViagemField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalCustosViagem {
            get {
                return this.totalCustosViagemField;
            }
            set {
                this.totalCustosViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCustosViagemSpecified {
            get {
                return this.totalCustosViagemFieldSpecified;
            }
            set {
                this.totalCustosViagemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorQuebraClausula {
            get {
                return this.valorQuebraClausulaField;
            }
            set {
                this.valorQuebraClausulaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorQuebraClausulaSpecified {
            get {
                return this.valorQuebraClausulaFieldSpecified;
            }
            set {
                this.valorQuebraClausulaFieldSpecified = value;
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
        public decimal ValorUnitarioCarga {
            get {
                return this.valorUnitarioCargaField;
            }
            set {
                this.valorUnitarioCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorUnitarioCargaSpecified {
            get {
                return this.valorUnitarioCargaFieldSpecified;
            }
            set {
                this.valorUnitarioCargaFieldSpecified = value;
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
        
        /// <remarks/>
        public int QuantidadeCargaEntregue {
            get {
                return this.quantidadeCargaEntregueField;
            }
            set {
                this.quantidadeCargaEntregueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeCargaEntregueSpecified {
            get {
                return this.quantidadeCargaEntregueFieldSpecified;
            }
            set {
                this.quantidadeCargaEntregueFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemResponseSituacaoViagem
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO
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

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(IncludeInSchema = false, Namespace = "https://ws.rodocred.com.br/")]
    public enum ItemChoiceType
    {
        CNPJFilial,
        IDFilial
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemRequestImpostosViagemImpostosCodigoImposto
    {
        INSS,
        IRRF,
        SENAT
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
    public enum RetornoMensagemStatusRetorno {
        
        /// <remarks/>
        OK,
    }



    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum TipoCombustivelTypeTipoCombustivelVeiculo {
        
        /// <remarks/>
        D,
        
        /// <remarks/>
        F,
        
        /// <remarks/>
        G,
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        C,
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
        public ManterViagemRequestDadosViagem DadosViagem { get; set; }
        /// <remarks/>
        public ManterViagemRequestDadosBancarios DadosBancarios { get; set; }
        /// <remarks/>
        public bool IdClienteResponsavelSpecified { get; set; }
        /// <remarks/>
        public TipoOperacaoType Operacao { get; set; }
    }
    public partial class ManterViagemRequestDadosBancarios {
        /// <remarks/>
        public int TipoConta { get; set; }
        /// <remarks/>
        public bool TipoContaSpecified { get; set; }
    }
    public partial class ManterViagemRequestRotaViagem {
        /// <remarks/>
        public int DistanciaPercorrida { get; set; }
        /// <remarks/>
        public bool DistanciaPercorridaSpecified { get; set; }
        /// <remarks/>
        public ManterViagemRequestRotaViagemOrigemDestinoRotaCEP OrigemDestinoRotaCEP { get; set; }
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
        public RetornoMensagemStatusRetorno StatusRetorno { get; set; }
    }
}
