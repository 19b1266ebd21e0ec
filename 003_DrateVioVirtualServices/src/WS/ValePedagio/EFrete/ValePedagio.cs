namespace DrateVio.Virtual.Services.WS.ValePedagio.EFrete {
    using System.Xml.Serialization;
    
    
    /// <observacao>
    /// Praça de pedágio
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagio/objects", TypeName="PracaPedagio")]
    public partial class PracaPedagio1 {
        
        private string codigoField;
        
        private string nomeField;
        
        private string concessionariaField;
        
        private string rodoviaField;
        
        private decimal kmField;
        
        private PracaPedagioValor[] valoresField;
        
        /// <remarks/>
        public string Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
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
        public string Concessionaria {
            get {
                return this.concessionariaField;
            }
            set {
                this.concessionariaField = value;
            }
        }
        
        /// <remarks/>
        public string Rodovia {
            get {
                return this.rodoviaField;
            }
            set {
                this.rodoviaField = value;
            }
        }
        
        /// <remarks/>
        public decimal KM {
            get {
                return this.kmField;
            }
            set {
                this.kmField = value;
            }
        }
        
        /// <remarks/>
        public PracaPedagioValor[] Valores {
            get {
                return this.valoresField;
            }
            set {
                this.valoresField = value;
            }
        }
    }
    
    /// <observacao>
    /// Praça de pedágio comprada em uma rota
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro")]
    public partial class PracaPedagioComprada {
        
        private string codigoAnttField;
        
        private string sentidoField;
        
        private decimal valorField;
        
        /// <remarks/>
        public string CodigoAntt {
            get {
                return this.codigoAnttField;
            }
            set {
                this.codigoAnttField = value;
            }
        }
        
        /// <remarks/>
        public string Sentido {
            get {
                return this.sentidoField;
            }
            set {
                this.sentidoField = value;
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
    }
    
    /// <observacao>
    /// Objeto que representa uma requisição
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarValePedagioParceiroV2Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarPedagiosParceiroV2Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarExistenciaTagParaEmissaoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterReciboPdfParceiroRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarValePedagioParceiroRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarPedagiosParceiroRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelarValePedagioParceiroRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarValePedagioParceiroRequest))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public abstract partial class Request {
        
        private string tokenField;
        
        private string integradorField;
        
        private int versaoField;

        /// <observacao>
        /// Token (Opcional se esta na versão de usuario e senha)
        /// </observacao>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        /// <observacao>
        /// Nome do Integrador (Opcional se esta na versão de usuario e senha)
        /// </observacao>
        public string Integrador {
            get {
                return this.integradorField;
            }
            set {
                this.integradorField = value;
            }
        }
        
        /// <observacao>
        /// Versão da requisição
        /// </observacao>
        public int Versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa uma resposta
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarPedagiosParceiroV2Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarExistenciaTagParaEmissaoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterReciboPdfParceiroResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarValePedagioParceiroResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarPedagiosParceiroResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelarValePedagioParceiroResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarValePedagioParceiroV2Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarValePedagioParceiroResponse))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public abstract partial class Response {
        
        private int versaoField;
        
        private bool sucessoField;
        
        private Excecao excecaoField;

        private long? ProtocoloServicoField;


        /// <observacao>
        /// Versão do layout de resposta
        /// </observacao>
        public int Versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
        
        /// <observacao>
        /// Indica se a requisição foi processada com sucesso
        /// </observacao>
        public bool Sucesso {
            get {
                return this.sucessoField;
            }
            set {
                this.sucessoField = value;
            }
        }
        
        /// <observacao>
        /// Exceção ocorrida na requisição (somente informado caso Sucesso = false)
        /// </observacao>
        public Excecao Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public long? ProtocoloServico {
            get {
                return this.ProtocoloServicoField;
            }
            set {
                this.ProtocoloServicoField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa uma requisição para consulta de pedágios versão 2
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ConsultarPedagiosParceiroV2Request : Request {
        
        private EnumParceiroPedagio parceiroPedagioField;
        
        private string clienteCpfCnpjField;
        
        private TipoVeiculo tipoVeiculoField;
        
        private int numeroEixosField;
        
        private EnumTipoRodagem tipoRodagemField;
        
        private string[] pontosInteresseField;
        
        private Polilinha polilinhaField;
        
        private string codigoRotaField;
        
        private bool retornarRotasAlternativasField;
        
        private bool retornarImagemRotaField;

        private string informacoesAdicionaisField;

        /// <remarks/>
        public EnumParceiroPedagio ParceiroPedagio {
            get {
                return this.parceiroPedagioField;
            }
            set {
                this.parceiroPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ClienteCpfCnpj {
            get {
                return this.clienteCpfCnpjField;
            }
            set {
                this.clienteCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public TipoVeiculo TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public int NumeroEixos {
            get {
                return this.numeroEixosField;
            }
            set {
                this.numeroEixosField = value;
            }
        }
        
        /// <remarks/>
        public EnumTipoRodagem TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
            }
        }
        
        /// <remarks/>
        public string[] PontosInteresse {
            get {
                return this.pontosInteresseField;
            }
            set {
                this.pontosInteresseField = value;
            }
        }
        
        /// <remarks/>
        public Polilinha Polilinha {
            get {
                return this.polilinhaField;
            }
            set {
                this.polilinhaField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        /// <remarks/>
        public bool RetornarRotasAlternativas {
            get {
                return this.retornarRotasAlternativasField;
            }
            set {
                this.retornarRotasAlternativasField = value;
            }
        }
        
        /// <remarks/>
        public bool RetornarImagemRota {
            get {
                return this.retornarImagemRotaField;
            }
            set {
                this.retornarImagemRotaField = value;
            }
        }

        /// <observacao>
        /// Informações adicionais (para uso da IPC)
        /// </observacao>
        public string InformacoesAdicionais {
            get {
                return this.informacoesAdicionaisField;
            }
            set {
                this.informacoesAdicionaisField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa uma polilinha
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class Polilinha {
        
        private string conteudoField;
        
        private System.Nullable<int> precisaoField;
        
        /// <remarks/>
        public string Conteudo {
            get {
                return this.conteudoField;
            }
            set {
                this.conteudoField = value;
            }
        }
        
        /// <observacao>
        /// Precisão da polilinha, use os valores: 50, 500 ou 5000
        /// </observacao>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Precisao {
            get {
                return this.precisaoField;
            }
            set {
                this.precisaoField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa uma resposta para consulta de existencia de tag para emissão
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ConsultarExistenciaTagParaEmissaoResponse : Response {
        
        private string placaField;
        
        private ParceiroComTagParaEmissao[] parceirosComTagParaEmissaoField;
        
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
        public ParceiroComTagParaEmissao[] ParceirosComTagParaEmissao {
            get {
                return this.parceirosComTagParaEmissaoField;
            }
            set {
                this.parceirosComTagParaEmissaoField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa uma resposta para consulta de pedágios versão 2
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ConsultarPedagiosParceiroV2Response : Response {
        
        private EnumParceiroPedagio parceiroPedagioField;
        
        private string parceiroPedagioDescricaoField;
        
        private string clienteCpfCnpjField;
        
        private TipoVeiculo tipoVeiculoField;
        
        private string tipoVeiculoDescricaoField;
        
        private int numeroEixosField;
        
        private EnumTipoRodagem tipoRodagemField;
        
        private string tipoRodagemDescricaoField;
        
        private string[] pontosInteresseField;
        
        private Polilinha polilinhaField;
        
        private string codigoRotaField;
        
        private bool retornarRotasAlternativasField;
        
        private bool retornarImagemRotaField;
        
        private RotaPedagio[] rotasField;
        
        /// <remarks/>
        public EnumParceiroPedagio ParceiroPedagio {
            get {
                return this.parceiroPedagioField;
            }
            set {
                this.parceiroPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ParceiroPedagioDescricao {
            get {
                return this.parceiroPedagioDescricaoField;
            }
            set {
                this.parceiroPedagioDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public string ClienteCpfCnpj {
            get {
                return this.clienteCpfCnpjField;
            }
            set {
                this.clienteCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public TipoVeiculo TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public string TipoVeiculoDescricao {
            get {
                return this.tipoVeiculoDescricaoField;
            }
            set {
                this.tipoVeiculoDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public int NumeroEixos {
            get {
                return this.numeroEixosField;
            }
            set {
                this.numeroEixosField = value;
            }
        }
        
        /// <remarks/>
        public EnumTipoRodagem TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
            }
        }
        
        /// <remarks/>
        public string TipoRodagemDescricao {
            get {
                return this.tipoRodagemDescricaoField;
            }
            set {
                this.tipoRodagemDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public string[] PontosInteresse {
            get {
                return this.pontosInteresseField;
            }
            set {
                this.pontosInteresseField = value;
            }
        }
        
        /// <remarks/>
        public Polilinha Polilinha {
            get {
                return this.polilinhaField;
            }
            set {
                this.polilinhaField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        /// <remarks/>
        public bool RetornarRotasAlternativas {
            get {
                return this.retornarRotasAlternativasField;
            }
            set {
                this.retornarRotasAlternativasField = value;
            }
        }
        
        /// <remarks/>
        public bool RetornarImagemRota {
            get {
                return this.retornarImagemRotaField;
            }
            set {
                this.retornarImagemRotaField = value;
            }
        }
        
        /// <remarks/>
        public RotaPedagio[] Rotas {
            get {
                return this.rotasField;
            }
            set {
                this.rotasField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa uma resposta para consulta de pedágios
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ConsultarPedagiosParceiroResponse : Response {
        
        private EnumParceiroPedagio parceiroPedagioField;
        
        private string clienteCpfCnpjField;
        
        private PontoRotaParceiro origemField;
        
        private PontoRotaParceiro destinoField;
        
        private string codigoRotaField;
        
        private TipoVeiculo tipoVeiculoField;
        
        private int numeroEixosField;
        
        private string placaField;
        
        private PracaPedagio1[] pracasPedagioField;
        
        private decimal valorField;
        
        /// <remarks/>
        public EnumParceiroPedagio ParceiroPedagio {
            get {
                return this.parceiroPedagioField;
            }
            set {
                this.parceiroPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ClienteCpfCnpj {
            get {
                return this.clienteCpfCnpjField;
            }
            set {
                this.clienteCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public PontoRotaParceiro Origem {
            get {
                return this.origemField;
            }
            set {
                this.origemField = value;
            }
        }
        
        /// <remarks/>
        public PontoRotaParceiro Destino {
            get {
                return this.destinoField;
            }
            set {
                this.destinoField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        /// <remarks/>
        public TipoVeiculo TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public int NumeroEixos {
            get {
                return this.numeroEixosField;
            }
            set {
                this.numeroEixosField = value;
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
        public PracaPedagio1[] PracasPedagio {
            get {
                return this.pracasPedagioField;
            }
            set {
                this.pracasPedagioField = value;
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
    }
    
    /// <observacao>
    /// Objeto que representa uma resposta com o recibo em PDF
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ObterReciboPdfParceiroResponse : Response {
        
        private byte[] pdfField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Pdf {
            get {
                return this.pdfField;
            }
            set {
                this.pdfField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa um ponto de rota
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class PontoRotaParceiro {
        
        private int codigoMunicipioField;
        
        private decimal latitudeField;
        
        private decimal longitudeField;
        
        /// <remarks/>
        public int CodigoMunicipio {
            get {
                return this.codigoMunicipioField;
            }
            set {
                this.codigoMunicipioField = value;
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
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa uma resposta para consultar vale-pedágio
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ConsultarValePedagioParceiroResponse : Response {
        
        private EnumParceiroPedagio parceiroPedagioField;
        
        private string clienteCpfCnpjField;
        
        private string codigoValePedagioField;
        
        private decimal valorField;
        
        private StatusValePedagio1 statusValePedagioField;
        
        /// <remarks/>
        public EnumParceiroPedagio ParceiroPedagio {
            get {
                return this.parceiroPedagioField;
            }
            set {
                this.parceiroPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ClienteCpfCnpj {
            get {
                return this.clienteCpfCnpjField;
            }
            set {
                this.clienteCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoValePedagio {
            get {
                return this.codigoValePedagioField;
            }
            set {
                this.codigoValePedagioField = value;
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
        public StatusValePedagio1 StatusValePedagio {
            get {
                return this.statusValePedagioField;
            }
            set {
                this.statusValePedagioField = value;
            }
        }
    }

    /// <observacao>
    /// Objeto que representa uma exceção
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public partial class Excecao {
        
        private string mensagemField;
        
        private string codigoField;
        
        /// <remarks/>
        public string Mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        /// <remarks/>
        public string Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
    }
    
    /// <observacao>
    /// Objeto que representa uma resposta para cancelamento de vale-pedágio
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class CancelarValePedagioParceiroResponse : Response {
        
        private EnumParceiroPedagio parceiroPedagioField;
        
        private string clienteCpfCnpjField;
        
        private string codigoValePedagioField;
        
        private System.Nullable<decimal> valorField;
        
        private string protocoloCancelamentoField;
        
        /// <remarks/>
        public EnumParceiroPedagio ParceiroPedagio {
            get {
                return this.parceiroPedagioField;
            }
            set {
                this.parceiroPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ClienteCpfCnpj {
            get {
                return this.clienteCpfCnpjField;
            }
            set {
                this.clienteCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoValePedagio {
            get {
                return this.codigoValePedagioField;
            }
            set {
                this.codigoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro")]
    public partial class AdicionarValePedagioParceiroV2Response : Response {
        
        private EnumParceiroPedagio1 parceiroPedagioField;
        
        private string parceiroPedagioDescricaoField;
        
        private string clienteCpfCnpjField;
        
        private string embarcadorCpfCnpjField;
        
        private TipoVeiculo1 tipoVeiculoField;
        
        private string tipoVeiculoDescricaoField;
        
        private int numeroEixosField;
        
        private string placaField;
        
        private string codigoContratoField;
        
        private decimal valorField;
        
        private StatusValePedagio statusValePedagioField;
        
        private string protocoloInclusaoValePedagioField;
        
        private string codigoValePedagioField;
        
        private PracaPedagioComprada[] pracasPedagioField;
        
        /// <remarks/>
        public EnumParceiroPedagio1 ParceiroPedagio {
            get {
                return this.parceiroPedagioField;
            }
            set {
                this.parceiroPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ParceiroPedagioDescricao {
            get {
                return this.parceiroPedagioDescricaoField;
            }
            set {
                this.parceiroPedagioDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public string ClienteCpfCnpj {
            get {
                return this.clienteCpfCnpjField;
            }
            set {
                this.clienteCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public string EmbarcadorCpfCnpj {
            get {
                return this.embarcadorCpfCnpjField;
            }
            set {
                this.embarcadorCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public TipoVeiculo1 TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public string TipoVeiculoDescricao {
            get {
                return this.tipoVeiculoDescricaoField;
            }
            set {
                this.tipoVeiculoDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public int NumeroEixos {
            get {
                return this.numeroEixosField;
            }
            set {
                this.numeroEixosField = value;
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
        public string CodigoContrato {
            get {
                return this.codigoContratoField;
            }
            set {
                this.codigoContratoField = value;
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
        public StatusValePedagio StatusValePedagio {
            get {
                return this.statusValePedagioField;
            }
            set {
                this.statusValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ProtocoloInclusaoValePedagio {
            get {
                return this.protocoloInclusaoValePedagioField;
            }
            set {
                this.protocoloInclusaoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoValePedagio {
            get {
                return this.codigoValePedagioField;
            }
            set {
                this.codigoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public PracaPedagioComprada[] PracasPedagio {
            get {
                return this.pracasPedagioField;
            }
            set {
                this.pracasPedagioField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro")]
    public partial class AdicionarValePedagioParceiroResponse : Response {
        
        private EnumParceiroPedagio1 parceiroPedagioField;
        
        private string parceiroPedagioDescricaoField;
        
        private string clienteCpfCnpjField;
        
        private string embarcadorCpfCnpjField;
        
        private int codigoMunicipioOrigemField;
        
        private int codigoMunicipioDestinoField;
        
        private string codigoRotaField;
        
        private TipoVeiculo1 tipoVeiculoField;
        
        private string tipoVeiculoDescricaoField;
        
        private int numeroEixosField;
        
        private string placaField;
        
        private string codigoContratoField;
        
        private decimal valorField;
        
        private StatusValePedagio statusValePedagioField;
        
        private string protocoloInclusaoValePedagioField;
        
        private string codigoValePedagioField;
        
        /// <remarks/>
        public EnumParceiroPedagio1 ParceiroPedagio {
            get {
                return this.parceiroPedagioField;
            }
            set {
                this.parceiroPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ParceiroPedagioDescricao {
            get {
                return this.parceiroPedagioDescricaoField;
            }
            set {
                this.parceiroPedagioDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public string ClienteCpfCnpj {
            get {
                return this.clienteCpfCnpjField;
            }
            set {
                this.clienteCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public string EmbarcadorCpfCnpj {
            get {
                return this.embarcadorCpfCnpjField;
            }
            set {
                this.embarcadorCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoMunicipioOrigem {
            get {
                return this.codigoMunicipioOrigemField;
            }
            set {
                this.codigoMunicipioOrigemField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoMunicipioDestino {
            get {
                return this.codigoMunicipioDestinoField;
            }
            set {
                this.codigoMunicipioDestinoField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        /// <remarks/>
        public TipoVeiculo1 TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public string TipoVeiculoDescricao {
            get {
                return this.tipoVeiculoDescricaoField;
            }
            set {
                this.tipoVeiculoDescricaoField = value;
            }
        }
        
        /// <remarks/>
        public int NumeroEixos {
            get {
                return this.numeroEixosField;
            }
            set {
                this.numeroEixosField = value;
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
        public string CodigoContrato {
            get {
                return this.codigoContratoField;
            }
            set {
                this.codigoContratoField = value;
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
        public StatusValePedagio StatusValePedagio {
            get {
                return this.statusValePedagioField;
            }
            set {
                this.statusValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ProtocoloInclusaoValePedagio {
            get {
                return this.protocoloInclusaoValePedagioField;
            }
            set {
                this.protocoloInclusaoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoValePedagio {
            get {
                return this.codigoValePedagioField;
            }
            set {
                this.codigoValePedagioField = value;
            }
        }
    }

    /// <observacao>
    /// Objeto que representa uma praça de pedágio
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class PracaPedagio {
        
        private string codigoAnttField;
        
        private string sentidoField;
        
        private decimal valorField;
        
        /// <remarks/>
        public string CodigoAntt {
            get {
                return this.codigoAnttField;
            }
            set {
                this.codigoAnttField = value;
            }
        }
        
        /// <remarks/>
        public string Sentido {
            get {
                return this.sentidoField;
            }
            set {
                this.sentidoField = value;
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
    }
    
    /// <observacao>
    /// Objeto que representa uma requisição para adicionar vale-pedágio versão 2
    /// </observacao>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class AdicionarValePedagioParceiroV2Request : Request {
        
        private EnumParceiroPedagio parceiroPedagioField;
        
        private string clienteCpfCnpjField;
        
        private string embarcadorCpfCnpjField;
        
        private System.DateTime dataValidadeField;
        
        private TipoVeiculo tipoVeiculoField;
        
        private int numeroEixosField;
        
        private EnumTipoRodagem tipoRodagemField;
        
        private string placaField;
        
        private string codigoContratoField;
        
        private PracaPedagio[] pracasPedagioField;
        
        private string informacoesAdicionaisField;
        
        /// <remarks/>
        public EnumParceiroPedagio ParceiroPedagio {
            get {
                return this.parceiroPedagioField;
            }
            set {
                this.parceiroPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string ClienteCpfCnpj {
            get {
                return this.clienteCpfCnpjField;
            }
            set {
                this.clienteCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public string EmbarcadorCpfCnpj {
            get {
                return this.embarcadorCpfCnpjField;
            }
            set {
                this.embarcadorCpfCnpjField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataValidade {
            get {
                return this.dataValidadeField;
            }
            set {
                this.dataValidadeField = value;
            }
        }
        
        /// <remarks/>
        public TipoVeiculo TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        public int NumeroEixos {
            get {
                return this.numeroEixosField;
            }
            set {
                this.numeroEixosField = value;
            }
        }
        
        /// <remarks/>
        public EnumTipoRodagem TipoRodagem {
            get {
                return this.tipoRodagemField;
            }
            set {
                this.tipoRodagemField = value;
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
        public string CodigoContrato {
            get {
                return this.codigoContratoField;
            }
            set {
                this.codigoContratoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PracasPedagio")]
        public PracaPedagio[] PracasPedagio {
            get {
                return this.pracasPedagioField;
            }
            set {
                this.pracasPedagioField = value;
            }
        }
        
        /// <remarks/>
        public string InformacoesAdicionais {
            get {
                return this.informacoesAdicionaisField;
            }
            set {
                this.informacoesAdicionaisField = value;
            }
        }
    }
}
