namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ValePedagioViagemTypePracasTarifaDiferenciada {
        private object idPracaField;
        
        private ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP condicaoCompraVPField;
        
        /// <remarks/>
        public object IdPraca {
            get {
                return this.idPracaField;
            }
            set {
                this.idPracaField = value;
            }
        }
        
        /// <remarks/>
        public ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP CondicaoCompraVP {
            get {
                return this.condicaoCompraVPField;
            }
            set {
                this.condicaoCompraVPField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfPontoPassagemPontoPassagem {
        private int idPontoField;
        
        private string sequenciaField;
        
        private string qtdeEixosField;

        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso unidadeMedidaPesoField;

        private bool unidadeMedidaPesoFieldSpecified;
        
        /// <remarks/>
        public int IdPonto {
            get {
                return this.idPontoField;
            }
            set {
                this.idPontoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Sequencia {
            get {
                return this.sequenciaField;
            }
            set {
                this.sequenciaField = value;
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
        public ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso UnidadeMedidaPeso {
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalhesVeiculoFrotaType {
        
        private decimal capacidadeTanqueGNVField;
        
        private bool capacidadeTanqueGNVFieldSpecified;
        
        private int odometroField;
        
        private bool odometroFieldSpecified;
        
        private int quantidadeDigitosOdometroField;
        
        private bool quantidadeDigitosOdometroFieldSpecified;
        
        private string responsavelVeiculoField;
        
        private string codigoCentroCustoField;
        
        private EnderecoType enderecoField;
        
        private string numeroCartaoField;
        
        private int codigoRegraAutorizacaoField;
        
        private bool codigoRegraAutorizacaoFieldSpecified;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
        private int empresaResponsavelConsumidorField;
        
        private bool empresaResponsavelConsumidorFieldSpecified;
        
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
        public int Odometro {
            get {
                return this.odometroField;
            }
            set {
                this.odometroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OdometroSpecified {
            get {
                return this.odometroFieldSpecified;
            }
            set {
                this.odometroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeDigitosOdometro {
            get {
                return this.quantidadeDigitosOdometroField;
            }
            set {
                this.quantidadeDigitosOdometroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeDigitosOdometroSpecified {
            get {
                return this.quantidadeDigitosOdometroFieldSpecified;
            }
            set {
                this.quantidadeDigitosOdometroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ResponsavelVeiculo {
            get {
                return this.responsavelVeiculoField;
            }
            set {
                this.responsavelVeiculoField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class VeiculoFrotaType {
        
        private VeiculoType veiculoField;
        
        private DetalhesVeiculoFrotaType detalhesVeiculoFrotaField;
        
        /// <remarks/>
        public VeiculoType Veiculo {
            get {
                return this.veiculoField;
            }
            set {
                this.veiculoField = value;
            }
        }
        
        /// <remarks/>
        public DetalhesVeiculoFrotaType DetalhesVeiculoFrota {
            get {
                return this.detalhesVeiculoFrotaField;
            }
            set {
                this.detalhesVeiculoFrotaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class VeiculoType {
        
        private VeiculoTypeTipoTransporteVeiculo tipoTransporteVeiculoField;
        
        private string rNTRCField;
        
        private string cNPJCPFField;
        
        private int tipoVeiculoField;
        
        private string qtdeEixosField;
        
        private TipoRodagemType tipoRodagemField;
        
        private string placaVeiculoField;
        
        private System.Nullable<Estado> ufPlacaVeiculoField;
        
        private string numeroFrotaVeiculoField;
        
        private int tipoCombustivelVeiculoField;
        
        private decimal capacidadeTanqueVeiculoField;
        
        private bool capacidadeTanqueVeiculoFieldSpecified;
        
        private decimal mediaConsumoVeiculoField;
        
        private bool mediaConsumoVeiculoFieldSpecified;
        
        private string renavamField;
        
        private CorType corField;
        
        private bool corFieldSpecified;
        
        private int categoriaCRLVField;
        
        private bool categoriaCRLVFieldSpecified;
        
        private string codigoFIPEField;
        
        private int codigoMarcaVeiculoField;
        
        private bool codigoMarcaVeiculoFieldSpecified;
        
        private long codigoModeloVeiculoField;
        
        private bool codigoModeloVeiculoFieldSpecified;
        
        /// <remarks/>
        public VeiculoTypeTipoTransporteVeiculo TipoTransporteVeiculo {
            get {
                return this.tipoTransporteVeiculoField;
            }
            set {
                this.tipoTransporteVeiculoField = value;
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
        public string PlacaVeiculo {
            get {
                return placaVeiculoField;
            }
            set {
                placaVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<Estado> UfPlacaVeiculo {
            get {
                return this.ufPlacaVeiculoField;
            }
            set {
                this.ufPlacaVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string NumeroFrotaVeiculo {
            get {
                return this.numeroFrotaVeiculoField;
            }
            set {
                this.numeroFrotaVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public int TipoCombustivelVeiculo {
            get {
                return this.tipoCombustivelVeiculoField;
            }
            set {
                this.tipoCombustivelVeiculoField = value;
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
        public string Renavam {
            get {
                return this.renavamField;
            }
            set {
                this.renavamField = value;
            }
        }
        
        /// <remarks/>
        public CorType Cor {
            get {
                return this.corField;
            }
            set {
                this.corField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CorSpecified {
            get {
                return this.corFieldSpecified;
            }
            set {
                this.corFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int CategoriaCRLV {
            get {
                return this.categoriaCRLVField;
            }
            set {
                this.categoriaCRLVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategoriaCRLVSpecified {
            get {
                return this.categoriaCRLVFieldSpecified;
            }
            set {
                this.categoriaCRLVFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CodigoFIPE {
            get {
                return this.codigoFIPEField;
            }
            set {
                this.codigoFIPEField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoMarcaVeiculo {
            get {
                return this.codigoMarcaVeiculoField;
            }
            set {
                this.codigoMarcaVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMarcaVeiculoSpecified {
            get {
                return this.codigoMarcaVeiculoFieldSpecified;
            }
            set {
                this.codigoMarcaVeiculoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long CodigoModeloVeiculo {
            get {
                return this.codigoModeloVeiculoField;
            }
            set {
                this.codigoModeloVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoModeloVeiculoSpecified {
            get {
                return this.codigoModeloVeiculoFieldSpecified;
            }
            set {
                this.codigoModeloVeiculoFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class TransportadorPJType {
        
        private string inscricaoMunicipalField;
        
        private string inscricaoEstadualField;
        
        private string nomeReduzidoField;

        private string tipoAtividadeField;
        
        private int formaConstituicaoField;
        
        private bool formaConstituicaoFieldSpecified;
        
        private System.DateTime dataConstituicaoField;
        
        private bool dataConstituicaoFieldSpecified;
        
        /// <remarks/>
        public string InscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
        
        /// <remarks/>
        public string InscricaoEstadual {
            get {
                return this.inscricaoEstadualField;
            }
            set {
                this.inscricaoEstadualField = value;
            }
        }
        
        /// <remarks/>
        public string NomeReduzido {
            get {
                return this.nomeReduzidoField;
            }
            set {
                this.nomeReduzidoField = value;
            }
        }
        
        /// <remarks/>
        public string TipoAtividade {
            get {
                return this.tipoAtividadeField;
            }
            set {
                this.tipoAtividadeField = value;
            }
        }
        
        /// <remarks/>
        public int FormaConstituicao {
            get {
                return this.formaConstituicaoField;
            }
            set {
                this.formaConstituicaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormaConstituicaoSpecified {
            get {
                return this.formaConstituicaoFieldSpecified;
            }
            set {
                this.formaConstituicaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataConstituicao {
            get {
                return this.dataConstituicaoField;
            }
            set {
                this.dataConstituicaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataConstituicaoSpecified {
            get {
                return this.dataConstituicaoFieldSpecified;
            }
            set {
                this.dataConstituicaoFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class TransportadorPFType {
        
        private System.DateTime dataNascimentoField;

        private string identidadeField;

        private string orgaoExpedidorField;

        private string pISPASEPField;
        
        private TransportadorPFTypeSexo sexoField;

        private bool sexoFieldSpecified;
        
        private string nomeMaeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        /// <remarks/>
        public string Identidade {
            get {
                return this.identidadeField;
            }
            set {
                this.identidadeField = value;
            }
        }
        
        /// <remarks/>
        public string OrgaoExpedidor {
            get {
                return this.orgaoExpedidorField;
            }
            set {
                this.orgaoExpedidorField = value;
            }
        }
        
        /// <remarks/>
        public string PISPASEP {
            get {
                return this.pISPASEPField;
            }
            set {
                this.pISPASEPField = value;
            }
        }
        
        /// <remarks/>
        public TransportadorPFTypeSexo Sexo {
            get {
                return this.sexoField;
            }
            set {
                this.sexoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SexoSpecified {
            get {
                return this.sexoFieldSpecified;
            }
            set {
                this.sexoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string NomeMae {
            get {
                return this.nomeMaeField;
            }
            set {
                this.nomeMaeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DadosTransportadorType {
        private DadosTransportadorTypeTransportador transportadorField;
        
        private TipoTransportadorType tipoTransportadorField;
        
        private ContatoType contatoField;
        
        private EnderecoType enderecoField;
        
        private VeiculoType[] veiculoField;

        private MotoristaType[] motoristaField;
        
        private string numeroCartaoField;
        
        private TransportadorPFType transportadorPFField;
        
        private TransportadorPJType transportadorPJField;
        
        /// <remarks/>
        public DadosTransportadorTypeTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        /// <remarks/>
        public TipoTransportadorType TipoTransportador {
            get {
                return this.tipoTransportadorField;
            }
            set {
                this.tipoTransportadorField = value;
            }
        }
        
        /// <remarks/>
        public ContatoType Contato {
            get {
                return this.contatoField;
            }
            set {
                this.contatoField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("Veiculo")]
        public VeiculoType[] Veiculo {
            get {
                return this.veiculoField;
            }
            set {
                this.veiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Motorista")]
        public MotoristaType[] Motorista {
            get {
                return this.motoristaField;
            }
            set {
                this.motoristaField = value;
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
        public TransportadorPFType TransportadorPF {
            get {
                return this.transportadorPFField;
            }
            set {
                this.transportadorPFField = value;
            }
        }
        
        /// <remarks/>
        public TransportadorPJType TransportadorPJ {
            get {
                return this.transportadorPJField;
            }
            set {
                this.transportadorPJField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DadosTransportadorTypeTransportador {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ContatoType {
        
        private ContatoTypeTipoContato tipoContatoField;
        
        private string nomeField;
        
        private string telefoneField;
        
        private string celularField;
        
        private string emailField;
        
        private ContatoTypeMeioComunicacaoPreferido meioComunicacaoPreferidoField;
        
        private bool meioComunicacaoPreferidoFieldSpecified;
        
        /// <remarks/>
        public ContatoTypeTipoContato TipoContato {
            get {
                return this.tipoContatoField;
            }
            set {
                this.tipoContatoField = value;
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
        public string Telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        /// <remarks/>
        public string Celular {
            get {
                return this.celularField;
            }
            set {
                this.celularField = value;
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
        public ContatoTypeMeioComunicacaoPreferido MeioComunicacaoPreferido {
            get {
                return this.meioComunicacaoPreferidoField;
            }
            set {
                this.meioComunicacaoPreferidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MeioComunicacaoPreferidoSpecified {
            get {
                return this.meioComunicacaoPreferidoFieldSpecified;
            }
            set {
                this.meioComunicacaoPreferidoFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class MotoristaType {
        
        private string nomeMotoristaField;
        
        private MotoristaTypeRelacao relacaoField;
        
        private bool relacaoFieldSpecified;
        
        private string cPFMotoristaField;
        
        private CNHType cNHMotoristaField;
        
        private ContatoType contatoField;
        
        private EnderecoType enderecoField;
        
        private System.DateTime dataNascimentoField;
        
        private bool dataNascimentoFieldSpecified;
        
        private string identidadeField;
        
        private string orgaoExpedidorField;

        private MotoristaTypeSexo sexoField;

        private bool sexoFieldSpecified;

        private string numeroCartaoField;

        private TipoCartaoType tipoCartaoField;

        private bool tipoCartaoFieldSpecified;

        private string codigoCentroCustoField;

        private int codigoRegraAutorizacaoField;

        private bool codigoRegraAutorizacaoFieldSpecified;

        private int empresaResponsavelConsumidorField;

        private bool empresaResponsavelConsumidorFieldSpecified;

        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
        private string nomeMaeField;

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
        public MotoristaTypeRelacao Relacao {
            get {
                return this.relacaoField;
            }
            set {
                this.relacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelacaoSpecified {
            get {
                return this.relacaoFieldSpecified;
            }
            set {
                this.relacaoFieldSpecified = value;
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
        public CNHType CNHMotorista {
            get {
                return this.cNHMotoristaField;
            }
            set {
                this.cNHMotoristaField = value;
            }
        }
        
        /// <remarks/>
        public ContatoType Contato {
            get {
                return this.contatoField;
            }
            set {
                this.contatoField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataNascimentoSpecified {
            get {
                return this.dataNascimentoFieldSpecified;
            }
            set {
                this.dataNascimentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Identidade {
            get {
                return this.identidadeField;
            }
            set {
                this.identidadeField = value;
            }
        }
        
        /// <remarks/>
        public string OrgaoExpedidor {
            get {
                return this.orgaoExpedidorField;
            }
            set {
                this.orgaoExpedidorField = value;
            }
        }
        
        /// <remarks/>
        public MotoristaTypeSexo Sexo {
            get {
                return this.sexoField;
            }
            set {
                this.sexoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SexoSpecified {
            get {
                return this.sexoFieldSpecified;
            }
            set {
                this.sexoFieldSpecified = value;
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
        public TipoCartaoType TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoCartaoSpecified {
            get {
                return this.tipoCartaoFieldSpecified;
            }
            set {
                this.tipoCartaoFieldSpecified = value;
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
        
        /// <remarks/>
        public string NomeMae {
            get {
                return this.nomeMaeField;
            }
            set {
                this.nomeMaeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class CNHType {
        
        private string numeroCNHField;
        
        private System.Nullable<CNHTypeCNHCategoria> cNHCategoriaField;

        private bool cNHCategoriaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NumeroCNH {
            get {
                return this.numeroCNHField;
            }
            set {
                this.numeroCNHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<CNHTypeCNHCategoria> CNHCategoria {
            get {
                return this.cNHCategoriaField;
            }
            set {
                this.cNHCategoriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CNHCategoriaSpecified {
            get {
                return this.cNHCategoriaFieldSpecified;
            }
            set {
                this.cNHCategoriaFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PracaType {
        
        private string idPracaField;
        
        private string nomePracaField;
        
        private string localPracaField;
        
        private string concessionariaField;
        
        private string informativoField;
        
        private bool possuiTarifaEspecialField;

        private bool possuiTarifaEspecialFieldSpecified;
        
        private string localidadeOrigemField;
        
        private string localidadeDestinoField;
        
        private SentidoCobrancaType sentidoCobrancaField;
        
        private bool sentidoCobrancaFieldSpecified;
        
        private string iDPracaAuxiliarField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IdPraca {
            get {
                return this.idPracaField;
            }
            set {
                this.idPracaField = value;
            }
        }
        
        /// <remarks/>
        public string NomePraca {
            get {
                return this.nomePracaField;
            }
            set {
                this.nomePracaField = value;
            }
        }
        
        /// <remarks/>
        public string LocalPraca {
            get {
                return this.localPracaField;
            }
            set {
                this.localPracaField = value;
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
        public string Informativo {
            get {
                return this.informativoField;
            }
            set {
                this.informativoField = value;
            }
        }
        
        /// <remarks/>
        public bool PossuiTarifaEspecial {
            get {
                return this.possuiTarifaEspecialField;
            }
            set {
                this.possuiTarifaEspecialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PossuiTarifaEspecialSpecified {
            get {
                return this.possuiTarifaEspecialFieldSpecified;
            }
            set {
                this.possuiTarifaEspecialFieldSpecified = value;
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
        public string LocalidadeDestino {
            get {
                return this.localidadeDestinoField;
            }
            set {
                this.localidadeDestinoField = value;
            }
        }
        
        /// <remarks/>
        public SentidoCobrancaType SentidoCobranca {
            get {
                return this.sentidoCobrancaField;
            }
            set {
                this.sentidoCobrancaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentidoCobrancaSpecified {
            get {
                return this.sentidoCobrancaFieldSpecified;
            }
            set {
                this.sentidoCobrancaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string IDPracaAuxiliar {
            get {
                return this.iDPracaAuxiliarField;
            }
            set {
                this.iDPracaAuxiliarField = value;
            }
        }
    }
}
