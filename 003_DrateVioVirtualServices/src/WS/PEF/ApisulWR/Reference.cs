namespace DrateVio.Virtual.Services.WS.PEF.ApisulWR {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Menu {
        
        private int idField;
        
        private string tituloField;
        
        private string targetField;
        
        private string urlField;
        
        private bool ativoField;
        
        private int ordemField;
        
        private Perfil perfilField;
        
        private Menu paiField;
        
        private Menu[] filhoField;
        
        private bool exibirField;
        
        private bool checkedField;
        
        private string paginaField;
        
        private string iconePainelField;
        
        private string tituloPainelField;
        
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
        public string Titulo {
            get {
                return this.tituloField;
            }
            set {
                this.tituloField = value;
            }
        }
        
        /// <remarks/>
        public string Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        /// <remarks/>
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        public bool Ativo {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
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
        public Perfil Perfil {
            get {
                return this.perfilField;
            }
            set {
                this.perfilField = value;
            }
        }
        
        /// <remarks/>
        public Menu Pai {
            get {
                return this.paiField;
            }
            set {
                this.paiField = value;
            }
        }
        
        /// <remarks/>
        public Menu[] Filho {
            get {
                return this.filhoField;
            }
            set {
                this.filhoField = value;
            }
        }
        
        /// <remarks/>
        public bool Exibir {
            get {
                return this.exibirField;
            }
            set {
                this.exibirField = value;
            }
        }
        
        /// <remarks/>
        public bool Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;
            }
        }
        
        /// <remarks/>
        public string Pagina {
            get {
                return this.paginaField;
            }
            set {
                this.paginaField = value;
            }
        }
        
        /// <remarks/>
        public string IconePainel {
            get {
                return this.iconePainelField;
            }
            set {
                this.iconePainelField = value;
            }
        }
        
        /// <remarks/>
        public string TituloPainel {
            get {
                return this.tituloPainelField;
            }
            set {
                this.tituloPainelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UsuarioFilial {
        
        private int idField;
        
        private int id_UsuarioField;
        
        private int id_Transportadora_FilialField;
        
        private string nomeField;
        
        private string cNPJField;
        
        private bool vinculadoField;
        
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
        public int Id_Usuario {
            get {
                return this.id_UsuarioField;
            }
            set {
                this.id_UsuarioField = value;
            }
        }
        
        /// <remarks/>
        public int Id_Transportadora_Filial {
            get {
                return this.id_Transportadora_FilialField;
            }
            set {
                this.id_Transportadora_FilialField = value;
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
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        /// <remarks/>
        public bool Vinculado {
            get {
                return this.vinculadoField;
            }
            set {
                this.vinculadoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ResumoRota {
        
        private double distanciaField;
        
        private string descricaoField;
        
        private string textoField;
        
        /// <remarks/>
        public double Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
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
        public string Texto {
            get {
                return this.textoField;
            }
            set {
                this.textoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CustoRota {
        
        private double distanciaField;
        
        private string tempoField;
        
        private double combustivelConsumidoField;
        
        private double custoCombustivelField;
        
        private double custoTotalPedagioField;
        
        private double custoPedagioField;
        
        private int margemSegurangaField;
        
        private double custoTotalField;
        
        /// <remarks/>
        public double Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        /// <remarks/>
        public string Tempo {
            get {
                return this.tempoField;
            }
            set {
                this.tempoField = value;
            }
        }
        
        /// <remarks/>
        public double CombustivelConsumido {
            get {
                return this.combustivelConsumidoField;
            }
            set {
                this.combustivelConsumidoField = value;
            }
        }
        
        /// <remarks/>
        public double CustoCombustivel {
            get {
                return this.custoCombustivelField;
            }
            set {
                this.custoCombustivelField = value;
            }
        }
        
        /// <remarks/>
        public double CustoTotalPedagio {
            get {
                return this.custoTotalPedagioField;
            }
            set {
                this.custoTotalPedagioField = value;
            }
        }
        
        /// <remarks/>
        public double CustoPedagio {
            get {
                return this.custoPedagioField;
            }
            set {
                this.custoPedagioField = value;
            }
        }
        
        /// <remarks/>
        public int MargemSeguranga {
            get {
                return this.margemSegurangaField;
            }
            set {
                this.margemSegurangaField = value;
            }
        }
        
        /// <remarks/>
        public double CustoTotal {
            get {
                return this.custoTotalField;
            }
            set {
                this.custoTotalField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TipoRota {
        
        private double terraField;
        
        private double balcaField;
        
        private double pistaSimplesField;
        
        private double pavimentacaoField;
        
        private double masCondicoesField;
        
        private double duplicacaoField;
        
        private double pistaDuplaField;
        
        /// <remarks/>
        public double Terra {
            get {
                return this.terraField;
            }
            set {
                this.terraField = value;
            }
        }
        
        /// <remarks/>
        public double Balca {
            get {
                return this.balcaField;
            }
            set {
                this.balcaField = value;
            }
        }
        
        /// <remarks/>
        public double PistaSimples {
            get {
                return this.pistaSimplesField;
            }
            set {
                this.pistaSimplesField = value;
            }
        }
        
        /// <remarks/>
        public double Pavimentacao {
            get {
                return this.pavimentacaoField;
            }
            set {
                this.pavimentacaoField = value;
            }
        }
        
        /// <remarks/>
        public double MasCondicoes {
            get {
                return this.masCondicoesField;
            }
            set {
                this.masCondicoesField = value;
            }
        }
        
        /// <remarks/>
        public double Duplicacao {
            get {
                return this.duplicacaoField;
            }
            set {
                this.duplicacaoField = value;
            }
        }
        
        /// <remarks/>
        public double PistaDupla {
            get {
                return this.pistaDuplaField;
            }
            set {
                this.pistaDuplaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DetalheRota {
        
        private string comandoField;
        
        private double distanciaAcumuladaField;
        
        private string descricaoField;
        
        private double distanciaField;
        
        private string tipoPistaField;
        
        private Pedagio pedagioField;
        
        /// <remarks/>
        public string Comando {
            get {
                return this.comandoField;
            }
            set {
                this.comandoField = value;
            }
        }
        
        /// <remarks/>
        public double DistanciaAcumulada {
            get {
                return this.distanciaAcumuladaField;
            }
            set {
                this.distanciaAcumuladaField = value;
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
        public double Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        /// <remarks/>
        public string TipoPista {
            get {
                return this.tipoPistaField;
            }
            set {
                this.tipoPistaField = value;
            }
        }
        
        /// <remarks/>
        public Pedagio Pedagio {
            get {
                return this.pedagioField;
            }
            set {
                this.pedagioField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Veiculo {
        
        private int idField;
        
        private int idViagemField;
        
        private string rntcField;
        
        private string placaField;
        
        private int id_CategoriaField;
        
        private string categoriaField;
        
        private bool situacaoVeiculoField;
        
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
        public string Rntc {
            get {
                return this.rntcField;
            }
            set {
                this.rntcField = value;
            }
        }
        
        /// <remarks/>
        public string Placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        /// <remarks/>
        public int Id_Categoria {
            get {
                return this.id_CategoriaField;
            }
            set {
                this.id_CategoriaField = value;
            }
        }
        
        /// <remarks/>
        public string Categoria {
            get {
                return this.categoriaField;
            }
            set {
                this.categoriaField = value;
            }
        }
        
        /// <remarks/>
        public bool SituacaoVeiculo {
            get {
                return this.situacaoVeiculoField;
            }
            set {
                this.situacaoVeiculoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ValePedagio {
        
        private int idField;
        
        private int idRotaViagemField;
        
        private string idVPField;
        
        private string idProtocoloField;
        
        private string idProtocoloCancelamentoField;
        
        private string cPFCNPJEmbarcadorField;
        
        private decimal valorField;
        
        private Tipo tipoField;
        
        private string dataHoraEmissaoField;
        
        private string placaVeiculoField;
        
        private TipoVeiculoDeclaracao categoriaVeiculoField;
        
        private Pedagio[] pedagiosField;
        
        private StatusVP statusField;
        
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
        public int IdRotaViagem {
            get {
                return this.idRotaViagemField;
            }
            set {
                this.idRotaViagemField = value;
            }
        }
        
        /// <remarks/>
        public string IdVP {
            get {
                return this.idVPField;
            }
            set {
                this.idVPField = value;
            }
        }
        
        /// <remarks/>
        public string IdProtocolo {
            get {
                return this.idProtocoloField;
            }
            set {
                this.idProtocoloField = value;
            }
        }
        
        /// <remarks/>
        public string IdProtocoloCancelamento {
            get {
                return this.idProtocoloCancelamentoField;
            }
            set {
                this.idProtocoloCancelamentoField = value;
            }
        }
        
        /// <remarks/>
        public string CPFCNPJEmbarcador {
            get {
                return this.cPFCNPJEmbarcadorField;
            }
            set {
                this.cPFCNPJEmbarcadorField = value;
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
        public Tipo Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        public string DataHoraEmissao {
            get {
                return this.dataHoraEmissaoField;
            }
            set {
                this.dataHoraEmissaoField = value;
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
        public TipoVeiculoDeclaracao CategoriaVeiculo {
            get {
                return this.categoriaVeiculoField;
            }
            set {
                this.categoriaVeiculoField = value;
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
        public StatusVP Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Contratante {
        
        private int idField;
        
        private int idViagemField;
        
        private string cnpjCpfField;
        
        private string nomeField;
        
        private string rntrcField;
        
        private System.Nullable<System.DateTime> validadeRNTRCField;
        
        private Endereco enderecoField;
        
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
        public string CnpjCpf {
            get {
                return this.cnpjCpfField;
            }
            set {
                this.cnpjCpfField = value;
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
        public string Rntrc {
            get {
                return this.rntrcField;
            }
            set {
                this.rntrcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ValidadeRNTRC {
            get {
                return this.validadeRNTRCField;
            }
            set {
                this.validadeRNTRCField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Favorecido {
        
        private int idField;
        
        private int idViagemField;
        
        private string nomeField;
        
        private string cpfCnpjField;
        
        private Banco bancoField;
        
        private bool motoristaField;
        
        private string cnpjIPEFField;
        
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
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public string CpfCnpj {
            get {
                return this.cpfCnpjField;
            }
            set {
                this.cpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public Banco Banco {
            get {
                return this.bancoField;
            }
            set {
                this.bancoField = value;
            }
        }
        
        /// <remarks/>
        public bool Motorista {
            get {
                return this.motoristaField;
            }
            set {
                this.motoristaField = value;
            }
        }
        
        /// <remarks/>
        public string CnpjIPEF {
            get {
                return this.cnpjIPEFField;
            }
            set {
                this.cnpjIPEFField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SubContratante {
        
        private int idField;
        
        private int idViagemField;
        
        private string cnpjCpfField;
        
        private string nomeField;
        
        private Endereco enderecoField;
        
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
        public string CnpjCpf {
            get {
                return this.cnpjCpfField;
            }
            set {
                this.cnpjCpfField = value;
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
        public Endereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ciot {
        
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
        public Contratante Contratante {
            get {
                return this.contratanteField;
            }
            set {
                this.contratanteField = value;
            }
        }
        
        /// <remarks/>
        public Tac Tac {
            get {
                return this.tacField;
            }
            set {
                this.tacField = value;
            }
        }
        
        /// <remarks/>
        public SubContratante SubContratante {
            get {
                return this.subContratanteField;
            }
            set {
                this.subContratanteField = value;
            }
        }
        
        /// <remarks/>
        public Veiculo[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
        
        /// <remarks/>
        public Viagem Viagem {
            get {
                return this.viagemField;
            }
            set {
                this.viagemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoAdministradora {
            get {
                return this.codigoAdministradoraField;
            }
            set {
                this.codigoAdministradoraField = value;
            }
        }
        
        /// <remarks/>
        public int Sequencial {
            get {
                return this.sequencialField;
            }
            set {
                this.sequencialField = value;
            }
        }
        
        /// <remarks/>
        public int DigitoVerificador {
            get {
                return this.digitoVerificadorField;
            }
            set {
                this.digitoVerificadorField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataDeclaracao {
            get {
                return this.dataDeclaracaoField;
            }
            set {
                this.dataDeclaracaoField = value;
            }
        }
        
        /// <remarks/>
        public bool ClienteApisul {
            get {
                return this.clienteApisulField;
            }
            set {
                this.clienteApisulField = value;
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
        public int IdTransportadora {
            get {
                return this.idTransportadoraField;
            }
            set {
                this.idTransportadoraField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroCiotRelatorio {
            get {
                return this.numeroCiotRelatorioField;
            }
            set {
                this.numeroCiotRelatorioField = value;
            }
        }
        
        /// <remarks/>
        public string Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        /// <remarks/>
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
        
        /// <remarks/>
        public string UsuarioAdmin {
            get {
                return this.usuarioAdminField;
            }
            set {
                this.usuarioAdminField = value;
            }
        }
        
        /// <remarks/>
        public string CNH {
            get {
                return this.cNHField;
            }
            set {
                this.cNHField = value;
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
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public int IdStatus {
            get {
                return this.idStatusField;
            }
            set {
                this.idStatusField = value;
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
        public double Frete {
            get {
                return this.freteField;
            }
            set {
                this.freteField = value;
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
        public Favorecido Favorecido {
            get {
                return this.favorecidoField;
            }
            set {
                this.favorecidoField = value;
            }
        }
        
        /// <remarks/>
        public Favorecido[] Favorecidos {
            get {
                return this.favorecidosField;
            }
            set {
                this.favorecidosField = value;
            }
        }
        
        /// <remarks/>
        public Pagamento[] Pagamentos {
            get {
                return this.pagamentosField;
            }
            set {
                this.pagamentosField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public bool FormaPagamentoCartao {
            get {
                return this.formaPagamentoCartaoField;
            }
            set {
                this.formaPagamentoCartaoField = value;
            }
        }
        
        /// <remarks/>
        public bool FormaPagamentoTransferencia {
            get {
                return this.formaPagamentoTransferenciaField;
            }
            set {
                this.formaPagamentoTransferenciaField = value;
            }
        }
        
        /// <remarks/>
        public bool FalhaAnttService {
            get {
                return this.falhaAnttServiceField;
            }
            set {
                this.falhaAnttServiceField = value;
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
        public string MensagemErro {
            get {
                return this.mensagemErroField;
            }
            set {
                this.mensagemErroField = value;
            }
        }
        
        /// <remarks/>
        public bool AlcadaEstourada {
            get {
                return this.alcadaEstouradaField;
            }
            set {
                this.alcadaEstouradaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ReenviarEfetivacaoPagamentoAssinadoRetorno {
        
        private bool reenviarEfetivacaoPagamentoField;
        
        /// <remarks/>
        public bool ReenviarEfetivacaoPagamento {
            get {
                return this.reenviarEfetivacaoPagamentoField;
            }
            set {
                this.reenviarEfetivacaoPagamentoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ConsultarPagamentoWs {
        
        private string idPagamentoField;
        
        private string numeroCiotField;
        
        private string codigoTransporadoraField;
        
        /// <remarks/>
        public string IdPagamento {
            get {
                return this.idPagamentoField;
            }
            set {
                this.idPagamentoField = value;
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
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CancelarOperacaoTransporteRetorno {
        
        private string numeroCiotField;
        
        private bool sucessoField;
        
        private Excecao excecaoField;
        
        private string protocoloCancelamentoField;
        
        private System.DateTime dataCancelamentoField;
        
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
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
            }
        }
        
        /// <remarks/>
        public Excecao Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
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
        public System.DateTime DataCancelamento {
            get {
                return this.dataCancelamentoField;
            }
            set {
                this.dataCancelamentoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CancelarOperacaoTransporte {
        
        private string codigoTransporadoraField;
        
        private string numeroCiotField;
        
        private string cnpjCpfContratadoField;
        
        private string rntrcContratadoField;
        
        private string cnpjCpfContratanteField;
        
        private string motivoCancelamentoField;
        
        /// <remarks/>
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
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
        public string CnpjCpfContratado {
            get {
                return this.cnpjCpfContratadoField;
            }
            set {
                this.cnpjCpfContratadoField = value;
            }
        }
        
        /// <remarks/>
        public string RntrcContratado {
            get {
                return this.rntrcContratadoField;
            }
            set {
                this.rntrcContratadoField = value;
            }
        }
        
        /// <remarks/>
        public string CnpjCpfContratante {
            get {
                return this.cnpjCpfContratanteField;
            }
            set {
                this.cnpjCpfContratanteField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RetificarOperacaoTransporteNFavorecidos {
        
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
        public string CodigoTransporadora {
            get {
                return this.codigoTransporadoraField;
            }
            set {
                this.codigoTransporadoraField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
            }
        }
        
        /// <remarks/>
        public VeiculoWs[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorFrete {
            get {
                return this.valorFreteField;
            }
            set {
                this.valorFreteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorCombustivel {
            get {
                return this.valorCombustivelField;
            }
            set {
                this.valorCombustivelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorSestSenat {
            get {
                return this.valorSestSenatField;
            }
            set {
                this.valorSestSenatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorIrrf {
            get {
                return this.valorIrrfField;
            }
            set {
                this.valorIrrfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorInss {
            get {
                return this.valorInssField;
            }
            set {
                this.valorInssField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorIcmsIssqn {
            get {
                return this.valorIcmsIssqnField;
            }
            set {
                this.valorIcmsIssqnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorImpostos {
            get {
                return this.valorImpostosField;
            }
            set {
                this.valorImpostosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantidadeTarifas {
            get {
                return this.quantidadeTarifasField;
            }
            set {
                this.quantidadeTarifasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorTarifas {
            get {
                return this.valorTarifasField;
            }
            set {
                this.valorTarifasField = value;
            }
        }
        
        /// <remarks/>
        public FavorecidoWs[] Favorecidos {
            get {
                return this.favorecidosField;
            }
            set {
                this.favorecidosField = value;
            }
        }
        
        /// <remarks/>
        public RotaWs Rota {
            get {
                return this.rotaField;
            }
            set {
                this.rotaField = value;
            }
        }
    }
}
