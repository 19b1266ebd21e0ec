namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterEquipamentoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private int codigoConsumidorField;
        
        private bool codigoConsumidorFieldSpecified;
        
        private string codigoEquipamentoField;
        
        private string descricaoEquipamentoField;
        
        private string numeroSerieField;
        
        private string equipamentoField;
        
        private decimal capacidadeTanqueVeiculoField;
        
        private bool capacidadeTanqueVeiculoFieldSpecified;
        
        private decimal capacidadeTanqueGNVField;
        
        private bool capacidadeTanqueGNVFieldSpecified;
        
        private decimal mediaConsumoVeiculoField;
        
        private bool mediaConsumoVeiculoFieldSpecified;
        
        private int horimetroField;
        
        private bool horimetroFieldSpecified;
        
        private int digitosHorimetroField;
        
        private bool digitosHorimetroFieldSpecified;
        
        private string placaVeiculoField;
        
        private string codigoCentroCustoField;
        
        private string responsavelConsumidorField;
        
        private EnderecoType enderecoField;
        
        private string numeroCartaoField;
        
        private int codigoRegraAutorizacaoField;
        
        private bool codigoRegraAutorizacaoFieldSpecified;
        
        private int empresaResponsavelConsumidorField;
        
        private bool empresaResponsavelConsumidorFieldSpecified;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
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
        public TipoOperacaoType Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoConsumidor {
            get {
                return this.codigoConsumidorField;
            }
            set {
                this.codigoConsumidorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoConsumidorSpecified {
            get {
                return this.codigoConsumidorFieldSpecified;
            }
            set {
                this.codigoConsumidorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CodigoEquipamento {
            get {
                return this.codigoEquipamentoField;
            }
            set {
                this.codigoEquipamentoField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoEquipamento {
            get {
                return this.descricaoEquipamentoField;
            }
            set {
                this.descricaoEquipamentoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroSerie {
            get {
                return this.numeroSerieField;
            }
            set {
                this.numeroSerieField = value;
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
        public decimal CapacidadeTanqueVeiculo {
            get {
                return this.capacidadeTanqueVeiculoField;
            }
            set {
                this.capacidadeTanqueVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapacidadeTanqueVeiculoSpecified {
            get {
                return this.capacidadeTanqueVeiculoFieldSpecified;
            }
            set {
                this.capacidadeTanqueVeiculoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal CapacidadeTanqueGNV {
            get {
                return this.capacidadeTanqueGNVField;
            }
            set {
                this.capacidadeTanqueGNVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapacidadeTanqueGNVSpecified {
            get {
                return this.capacidadeTanqueGNVFieldSpecified;
            }
            set {
                this.capacidadeTanqueGNVFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MediaConsumoVeiculo {
            get {
                return this.mediaConsumoVeiculoField;
            }
            set {
                this.mediaConsumoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MediaConsumoVeiculoSpecified {
            get {
                return this.mediaConsumoVeiculoFieldSpecified;
            }
            set {
                this.mediaConsumoVeiculoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Horimetro {
            get {
                return this.horimetroField;
            }
            set {
                this.horimetroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HorimetroSpecified {
            get {
                return this.horimetroFieldSpecified;
            }
            set {
                this.horimetroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int DigitosHorimetro {
            get {
                return this.digitosHorimetroField;
            }
            set {
                this.digitosHorimetroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigitosHorimetroSpecified {
            get {
                return this.digitosHorimetroFieldSpecified;
            }
            set {
                this.digitosHorimetroFieldSpecified = value;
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
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        public string ResponsavelConsumidor {
            get {
                return this.responsavelConsumidorField;
            }
            set {
                this.responsavelConsumidorField = value;
            }
        }
        
        /// <remarks/>
        public EnderecoType Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroCartao {
            get {
                return this.numeroCartaoField;
            }
            set {
                this.numeroCartaoField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoRegraAutorizacao {
            get {
                return this.codigoRegraAutorizacaoField;
            }
            set {
                this.codigoRegraAutorizacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoRegraAutorizacaoSpecified {
            get {
                return this.codigoRegraAutorizacaoFieldSpecified;
            }
            set {
                this.codigoRegraAutorizacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int EmpresaResponsavelConsumidor {
            get {
                return this.empresaResponsavelConsumidorField;
            }
            set {
                this.empresaResponsavelConsumidorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpresaResponsavelConsumidorSpecified {
            get {
                return this.empresaResponsavelConsumidorFieldSpecified;
            }
            set {
                this.empresaResponsavelConsumidorFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterEquipamentoResponse {
        
        private ManterEquipamentoResponseRetornoMensagem retornoMensagemField;
        
        private int codigoConsumidorField;
        
        private bool codigoConsumidorFieldSpecified;
        
        private string equipamentoField;
        
        /// <remarks/>
        public ManterEquipamentoResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoConsumidor {
            get {
                return this.codigoConsumidorField;
            }
            set {
                this.codigoConsumidorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoConsumidorSpecified {
            get {
                return this.codigoConsumidorFieldSpecified;
            }
            set {
                this.codigoConsumidorFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterEquipamentoResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ManterEquipamentoResponseRetornoMensagemStatusRetorno statusRetornoField;
        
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
        public ManterEquipamentoResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterRotaRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;
        
        private bool idClienteResponsavelFieldSpecified;
        
        private TipoOperacaoType operacaoField;
        
        private int codigoRotaField;
        
        private bool codigoRotaFieldSpecified;
        
        private string nomeRotaField;
        
        private string descricaoRotaField;
        
        private string codigoCentroCustoField;
        
        private int resolucaoCidadesField;
        
        private ManterRotaRequestOrigemRota origemRotaField;
        
        private ManterRotaRequestDestinoRota destinoRotaField;
        
        private int[] listaPontosIntermediariosField;
        
        public ManterRotaRequest() {
            this.resolucaoCidadesField = ((int)(1));
        }
        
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
        public TipoOperacaoType Operacao {
            get {
                return this.operacaoField;
            }
            set {
                this.operacaoField = value;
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
        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoRota {
            get {
                return this.descricaoRotaField;
            }
            set {
                this.descricaoRotaField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int ResolucaoCidades {
            get {
                return this.resolucaoCidadesField;
            }
            set {
                this.resolucaoCidadesField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("CodigoLocalidade", IsNullable=false)]
        public int[] ListaPontosIntermediarios {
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
    public partial class ManterRotaRequestOrigemRota {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterRotaRequestDestinoRota {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterRotaResponse {
        
        private ManterRotaResponseRetornoMensagem retornoMensagemField;
        
        private ManterRotaResponseRota rotaField;
        
        /// <remarks/>
        public ManterRotaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        public ManterRotaResponseRota Rota {
            get {
                return this.rotaField;
            }
            set {
                this.rotaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterRotaResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ManterRotaResponseRetornoMensagemStatusRetorno statusRetornoField;
        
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
        public ManterRotaResponseRetornoMensagemStatusRetorno StatusRetorno {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterRotaResponseRota {
        
        private int codigoRotaField;
        
        private string nomeRotaField;
        
        private string descricaoRotaField;
        
        private ManterRotaResponseRotaOrigemRota origemRotaField;
        
        private ManterRotaResponseRotaDestinoRota destinoRotaField;
        
        private decimal distanciaTotalField;
        
        private bool distanciaTotalFieldSpecified;
        
        private string tempoTotalField;
        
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
        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoRota {
            get {
                return this.descricaoRotaField;
            }
            set {
                this.descricaoRotaField = value;
            }
        }
        
        /// <remarks/>
        public ManterRotaResponseRotaOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        /// <remarks/>
        public ManterRotaResponseRotaDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        /// <remarks/>
        public decimal DistanciaTotal {
            get {
                return this.distanciaTotalField;
            }
            set {
                this.distanciaTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanciaTotalSpecified {
            get {
                return this.distanciaTotalFieldSpecified;
            }
            set {
                this.distanciaTotalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TempoTotal {
            get {
                return this.tempoTotalField;
            }
            set {
                this.tempoTotalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterRotaResponseRotaOrigemRota {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterRotaResponseRotaDestinoRota {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarLocalidadesRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private TipoLocalidadeType tipoLocalidadeField;
        
        private string localidadeField;
        
        private Estado ufField;
        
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
        public TipoLocalidadeType TipoLocalidade {
            get {
                return this.tipoLocalidadeField;
            }
            set {
                this.tipoLocalidadeField = value;
            }
        }
        
        /// <remarks/>
        public string Localidade {
            get {
                return this.localidadeField;
            }
            set {
                this.localidadeField = value;
            }
        }
        
        /// <remarks/>
        public Estado UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarLocalidadesResponse {
        
        private ConsultarLocalidadesResponseRetornoMensagem retornoMensagemField;
        
        private LocalidadesType[] listaLocalidadesField;
        
        /// <remarks/>
        public ConsultarLocalidadesResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Localidades", IsNullable=false)]
        public LocalidadesType[] ListaLocalidades {
            get {
                return this.listaLocalidadesField;
            }
            set {
                this.listaLocalidadesField = value;
            }
        }
    }
}
