// Types of the Sem Parar Empresas (Rodocred) schema that this proxy names and its generated code
// lacked, taken as they stand from the same schema's proxies in WS/PEF/SemPararEmpresas1, WS/PEF/SemPararEmpresas2 and WS/FleetCor.
namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;


    // from WS/PEF/SemPararEmpresas1/Enums.cs
    /// <summary>
    /// Only A to E and the empty string are accepted, so a combined category text the list lacks
    /// fails deserialization.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum CNHTypeCNHCategoria
    {
        A,
        B,
        C,
        D,
        E,
        /// <summary>
        /// Maps an empty element or attribute to Item, so a blank category deserializes instead of
        /// throwing; Item itself is written back out as an empty string.
        /// </summary>
        [XmlEnumAttribute("")]
        Item,
    }

    // from WS/PEF/SemPararEmpresas2/ContatoType.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public class ContatoType
    {

        private ContatoTypeTipoContato tipoContatoField;

        private string nomeField;

        private string telefoneField;

        private string celularField;

        private string emailField;

        private ContatoTypeMeioComunicacaoPreferido meioComunicacaoPreferidoField;

        private bool meioComunicacaoPreferidoFieldSpecified;

        public ContatoTypeTipoContato TipoContato
        {
            get
            {
                return this.tipoContatoField;
            }
            set
            {
                this.tipoContatoField = value;
            }
        }

        public string Nome
        {
            get
            {
                return this.nomeField;
            }
            set
            {
                this.nomeField = value;
            }
        }

        public string Telefone
        {
            get
            {
                return this.telefoneField;
            }
            set
            {
                this.telefoneField = value;
            }
        }

        public string Celular
        {
            get
            {
                return this.celularField;
            }
            set
            {
                this.celularField = value;
            }
        }

        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        public ContatoTypeMeioComunicacaoPreferido MeioComunicacaoPreferido
        {
            get
            {
                return this.meioComunicacaoPreferidoField;
            }
            set
            {
                this.meioComunicacaoPreferidoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MeioComunicacaoPreferidoSpecified
        {
            get
            {
                return this.meioComunicacaoPreferidoFieldSpecified;
            }
            set
            {
                this.meioComunicacaoPreferidoFieldSpecified = value;
            }
        }
    }

    // from WS/FleetCor/Reference.cs
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ExcecaoType {
        
        private ExcecaoTypeTipoExcecao tipoExcecaoField;
        
        private string codigoExcecaoField;
        
        private string mensagemExcecaoField;
        
        public ExcecaoTypeTipoExcecao TipoExcecao {
            get {
                return this.tipoExcecaoField;
            }
            set {
                this.tipoExcecaoField = value;
            }
        }
        
        public string CodigoExcecao {
            get {
                return this.codigoExcecaoField;
            }
            set {
                this.codigoExcecaoField = value;
            }
        }
        
        public string MensagemExcecao {
            get {
                return this.mensagemExcecaoField;
            }
            set {
                this.mensagemExcecaoField = value;
            }
        }
    }

    // from WS/FleetCor/Reference.cs
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class IdentificacaoIntegracaoType {
        
        private int idClienteField;
        
        private string tokenAutenticacaoField;
        
        private string versaoServicoField;
        
        private string numeroTransacaoField;
        
        public int IdCliente {
            get {
                return this.idClienteField;
            }
            set {
                this.idClienteField = value;
            }
        }
        
        public string TokenAutenticacao {
            get {
                return this.tokenAutenticacaoField;
            }
            set {
                this.tokenAutenticacaoField = value;
            }
        }
        
        public string VersaoServico {
            get {
                return this.versaoServicoField;
            }
            set {
                this.versaoServicoField = value;
            }
        }
        
        public string NumeroTransacao {
            get {
                return this.numeroTransacaoField;
            }
            set {
                this.numeroTransacaoField = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas1/Enums.cs
    /// <summary>
    /// Names are written in mixed case and must match the service text exactly, since XML enum
    /// matching is case-sensitive.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ContatoTypeMeioComunicacaoPreferido
    {
        Correio,
        Email,
        Fax,
        Telefone,
    }

    // from WS/PEF/SemPararEmpresas1/Enums.cs
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ContatoTypeTipoContato
    {
        C,
        E,
        R,
    }

    // Written from the callers (IntegracaoValePedagio/SemPararEmpresas.cs): the members and codes they
    // use. A status or situation set that the same schema's proxies in WS/PEF list is taken from there;
    // a type no line reads or sets stands with no member.

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum CertificadoValePedagioResponseRetornoMensagemStatusRetorno {
        SUCESSO,
        ERRO,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ComprarPedagioResponseRetornoMensagemStatusRetorno {
        SUCESSO,
        ERRO,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ComprarPedagioResponseSituacaoViagem {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ComprarPedagioRequestRecargaCartaoViagemCombustivelCartaoCaminhoneiro {
        DIESEL,
        S10,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ComprarPedagioRequestRecargaCartaoViagemCondicaoLiberacao {
        LIB,
        DAD,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ComprarPedagioRequestRecargaCartaoViagemTipoRecargaCartao {
        L,
        D,
        N,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ComprarPedagioResponseRecargaCartaoViagemCombustivelCartaoCaminhoneiro {
        DIESEL,
        S10,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ComprarPedagioResponseRecargaCartaoViagemCondicaoLiberacao {
        LIB,
        DAD,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ComprarPedagioResponseRecargaCartaoViagemTipoRecargaCartao {
        L,
        D,
        N,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum GerarComprovanteType {
        S,
        N,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ValePedagioViagemTypeGerarComprovante {
        S,
        N,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ValePedagioViagemTypeOperadoraFinanceiraVP {
        DBT,
        OUT,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum ModalidadeImpressaoType {
        LOC,
        REM,
        RRC,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum MotoristaTypeRelacao {
        AUT,
        CON,
        EMP,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum MotoristaTypeSexo {
        F,
        M,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoOperacaoPedagioType {
        COM,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoRodagemType {
        S,
        D,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum EnderecoTypeTipoEndereco {
        R,
        C,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum EnderecoTypeTipoLogradouro {
        Avenida,
        Rua,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum Estado {
        AC,
        AL,
        AM,
        AP,
        BA,
        CE,
        DF,
        ES,
        GO,
        MA,
        MG,
        MS,
        MT,
        PA,
        PB,
        PE,
        PI,
        PR,
        RJ,
        RN,
        RO,
        RR,
        RS,
        SC,
        SE,
        SP,
        TO,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ExtratoTypeTipoLancamento {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum PermiteRodocredChipType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum SentidoCobrancaType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum SituacaoAgendamentoType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum SituacaoPracaType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum SituacaoType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoAgendamentoFinanceiroType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoCartaoType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoConsultaAgendaFinanceiraType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ContaType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ClassificacaoCombustivelType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ListaPontosIntermediariosType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DadosViagemPedagioType {
        
        public System.DateTime Embarque { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool EmbarqueSpecified { get; set; }
        
        public System.DateTime PrevisaoEntrega { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool PrevisaoEntregaSpecified { get; set; }
        
        public long DocumentoRef { get; set; }
        
        public string CentrodeCusto { get; set; }
        
        public string Observacao { get; set; }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class MotoristaViagemType {
        
        public string CPFMotorista { get; set; }
        
        public string NomeMotorista { get; set; }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ValePedagioViagemType {
        
        public ValePedagioViagemTypeOperadoraFinanceiraVP OperadoraFinanceiraVP { get; set; }
        
        public int MeioPagamentoValePedagio { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool MeioPagamentoValePedagioSpecified { get; set; }
        
        public ModalidadeImpressaoType ModalidadeLocalImpressao { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool ModalidadeLocalImpressaoSpecified { get; set; }
        
        public long IDLocalImpressao { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool IDLocalImpressaoSpecified { get; set; }
        
        public decimal ValorPedagio { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool ValorPedagioSpecified { get; set; }
        
        [XmlArrayItemAttribute(IsNullable=false)]
        public ValePedagioViagemTypePracas[] Pracas { get; set; }
        
        [XmlArrayItemAttribute(IsNullable=false)]
        public ValePedagioViagemTypePracasTarifaDiferenciada[] PracasTarifaDiferenciada { get; set; }
        
        public int QtdeCompraVp { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool QtdeCompraVpSpecified { get; set; }
        
        [XmlArrayItemAttribute(IsNullable=false)]
        public ArrayOfPontoPassagemPontoPassagem[] ListaPontoPassagem { get; set; }
        
        public ValePedagioViagemTypeGerarComprovante GerarComprovante { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool GerarComprovanteSpecified { get; set; }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class EnderecoType {
        
        public EnderecoTypeTipoEndereco TipoEndereco { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool TipoEnderecoSpecified { get; set; }
        
        public EnderecoTypeTipoLogradouro TipoLogradouro { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool TipoLogradouroSpecified { get; set; }
        
        public Estado Estado { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool EstadoSpecified { get; set; }
        
        public string Cidade { get; set; }
        
        public string Bairro { get; set; }
        
        public string Logradouro { get; set; }
        
        public string Complemento { get; set; }
        
        public string CEP { get; set; }
        
        public string Numero { get; set; }
    }

    // from WS/PEF/SemPararEmpresas2/ArrayOfPontoPassagemPontoPassagem.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ArrayOfPontoPassagemPontoPassagem {
        
        private int idPontoField;
        
        private string sequenciaField;
        
        private string qtdeEixosField;
        
        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso unidadeMedidaPesoField;

        private bool unidadeMedidaPesoFieldSpecified;

        public int IdPonto
        {
            get
            {
                return this.idPontoField;
            }
            set
            {
                this.idPontoField = value;
            }
        }

        [XmlElementAttribute(DataType = "integer")]
        public string Sequencia
        {
            get
            {
                return this.sequenciaField;
            }
            set
            {
                this.sequenciaField = value;
            }
        }
        
        [XmlElementAttribute(DataType = "integer")]
        public string QtdeEixos
        {
            get
            {
                return this.qtdeEixosField;
            }
            set
            {
                this.qtdeEixosField = value;
            }
        }
        
        public decimal PesoCarga
        {
            get
            {
                return this.pesoCargaField;
            }
            set
            {
                this.pesoCargaField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PesoCargaSpecified
        {
            get
            {
                return this.pesoCargaFieldSpecified;
            }
            set
            {
                this.pesoCargaFieldSpecified = value;
            }
        }
        
        public ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso UnidadeMedidaPeso
        {
            get
            {
                return this.unidadeMedidaPesoField;
            }
            set
            {
                this.unidadeMedidaPesoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool UnidadeMedidaPesoSpecified
        {
            get
            {
                return this.unidadeMedidaPesoFieldSpecified;
            }
            set
            {
                this.unidadeMedidaPesoFieldSpecified = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas2/ValePedagioViagemTypePracas.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ValePedagioViagemTypePracas
    {
        private string idPracaField;

        private ValePedagioViagemTypePracasComprarPedagio comprarPedagioField;

        private SentidoCobrancaType sentidoCobrancaField;

        private bool sentidoCobrancaFieldSpecified;

        private string iDPracaAuxiliarField;

        private int meioPagamentoValePedagioField;

        private bool meioPagamentoValePedagioFieldSpecified;

        private string qtdeEixosField;

        private int qtdeCuponsField;

        [XmlElementAttribute(DataType = "integer")]
        public string IdPraca
        {
            get
            {
                return this.idPracaField;
            }
            set
            {
                this.idPracaField = value;
            }
        }

        public ValePedagioViagemTypePracasComprarPedagio ComprarPedagio
        {
            get
            {
                return this.comprarPedagioField;
            }
            set
            {
                this.comprarPedagioField = value;
            }
        }

        public SentidoCobrancaType SentidoCobranca
        {
            get
            {
                return this.sentidoCobrancaField;
            }
            set
            {
                this.sentidoCobrancaField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool SentidoCobrancaSpecified
        {
            get
            {
                return this.sentidoCobrancaFieldSpecified;
            }
            set
            {
                this.sentidoCobrancaFieldSpecified = value;
            }
        }

        public string IDPracaAuxiliar
        {
            get
            {
                return this.iDPracaAuxiliarField;
            }
            set
            {
                this.iDPracaAuxiliarField = value;
            }
        }

        public int MeioPagamentoValePedagio
        {
            get
            {
                return this.meioPagamentoValePedagioField;
            }
            set
            {
                this.meioPagamentoValePedagioField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MeioPagamentoValePedagioSpecified
        {
            get
            {
                return this.meioPagamentoValePedagioFieldSpecified;
            }
            set
            {
                this.meioPagamentoValePedagioFieldSpecified = value;
            }
        }

        [XmlElementAttribute(DataType = "integer")]
        public string QtdeEixos
        {
            get
            {
                return this.qtdeEixosField;
            }
            set
            {
                this.qtdeEixosField = value;
            }
        }

        public int QtdeCupons
        {
            get
            {
                return this.qtdeCuponsField;
            }
            set
            {
                this.qtdeCuponsField = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas2/ValePedagioViagemTypePracasTarifaDiferenciada.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ValePedagioViagemTypePracasTarifaDiferenciada
    {

        private object idPracaField;

        private ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP condicaoCompraVPField;

        public object IdPraca
        {
            get
            {
                return this.idPracaField;
            }
            set
            {
                this.idPracaField = value;
            }
        }

        public ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP CondicaoCompraVP
        {
            get
            {
                return this.condicaoCompraVPField;
            }
            set
            {
                this.condicaoCompraVPField = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas1/Enums.cs
    /// <summary>
    /// Unit codes are case-sensitive names; a weight unit sent in another case does not match.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso
    {
        G,
        KG,
        TON,
    }

    // ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP: the codes WS/PEF/DbTrans/Enums.cs lists.

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP {
        NOP,
        TDF,
        TNO,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ValePedagioViagemTypePracasComprarPedagio {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ExcecaoTypeTipoExcecao {
    }
}
