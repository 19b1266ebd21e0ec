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
        
        private string tipoExcecaoField;
        
        private string codigoExcecaoField;
        
        private string mensagemExcecaoField;
        
        public string TipoExcecao {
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

    // from WS/FleetCor/Reference.cs; the client id as the Rodocred requests name it (IdClienteRodocred)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class IdentificacaoIntegracaoType {
        
        private int idClienteRodocredField;
        
        private string tokenAutenticacaoField;
        
        private string versaoServicoField;
        
        private string numeroTransacaoField;
        
        public int IdClienteRodocred {
            get {
                return this.idClienteRodocredField;
            }
            set {
                this.idClienteRodocredField = value;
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

        private string comprarPedagioField;

        private string sentidoCobrancaField;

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

        public string ComprarPedagio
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

        public string SentidoCobranca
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

    // from WS/PEF/SemPararEmpresas2/CancelarViagemRequest.cs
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

    // from WS/PEF/SemPararEmpresas2/CancelarViagemResponse.cs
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

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs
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

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs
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

    // from WS/PEF/SemPararEmpresas2/DadosTransportadorType.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public class DadosTransportadorType
    {

        private DadosTransportadorTypeTransportador transportadorField;

        private TipoTransportadorType tipoTransportadorField;

        private ContatoType contatoField;

        private EnderecoType enderecoField;

        private VeiculoType[] veiculoField;

        private MotoristaType[] motoristaField;

        private string numeroCartaoField;

        private TransportadorPFType transportadorPFField;

        private TransportadorPJType transportadorPJField;

        public DadosTransportadorTypeTransportador Transportador
        {
            get
            {
                return this.transportadorField;
            }
            set
            {
                this.transportadorField = value;
            }
        }

        public TipoTransportadorType TipoTransportador
        {
            get
            {
                return this.tipoTransportadorField;
            }
            set
            {
                this.tipoTransportadorField = value;
            }
        }

        public ContatoType Contato
        {
            get
            {
                return this.contatoField;
            }
            set
            {
                this.contatoField = value;
            }
        }

        public EnderecoType Endereco
        {
            get
            {
                return this.enderecoField;
            }
            set
            {
                this.enderecoField = value;
            }
        }

        [XmlElementAttribute("Veiculo")]
        public VeiculoType[] Veiculo
        {
            get
            {
                return this.veiculoField;
            }
            set
            {
                this.veiculoField = value;
            }
        }

        [XmlElementAttribute("Motorista")]
        public MotoristaType[] Motorista
        {
            get
            {
                return this.motoristaField;
            }
            set
            {
                this.motoristaField = value;
            }
        }

        public string NumeroCartao
        {
            get
            {
                return this.numeroCartaoField;
            }
            set
            {
                this.numeroCartaoField = value;
            }
        }

        public TransportadorPFType TransportadorPF
        {
            get
            {
                return this.transportadorPFField;
            }
            set
            {
                this.transportadorPFField = value;
            }
        }
        
        public TransportadorPJType TransportadorPJ
        {
            get
            {
                return this.transportadorPJField;
            }
            set
            {
                this.transportadorPJField = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas2/DadosTransportadorTypeTransportador.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class DadosTransportadorTypeTransportador
    {
        
        private string cNPJCPFTransportadorField;
        
        private string rNTRCField;
        
        private string nomeTransportadorField;
        
        public string CNPJCPFTransportador
        {
            get
            {
                return this.cNPJCPFTransportadorField;
            }
            set
            {
                this.cNPJCPFTransportadorField = value;
            }
        }
        
        public string RNTRC
        {
            get
            {
                return this.rNTRCField;
            }
            set
            {
                this.rNTRCField = value;
            }
        }
        
        public string NomeTransportador
        {
            get
            {
                return this.nomeTransportadorField;
            }
            set
            {
                this.nomeTransportadorField = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs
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

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs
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

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs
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

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs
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

    // from WS/PEF/SemPararEmpresas2/TransportadorPFType.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public class TransportadorPFType
    {

        private System.DateTime dataNascimentoField;

        private string identidadeField;

        private string orgaoExpedidorField;

        private string pISPASEPField;

        private TransportadorPFTypeSexo sexoField;

        private bool sexoFieldSpecified;

        private string nomeMaeField;

        [XmlElementAttribute(DataType = "date")]
        public System.DateTime DataNascimento
        {
            get
            {
                return this.dataNascimentoField;
            }
            set
            {
                this.dataNascimentoField = value;
            }
        }

        public string Identidade
        {
            get
            {
                return this.identidadeField;
            }
            set
            {
                this.identidadeField = value;
            }
        }

        public string OrgaoExpedidor
        {
            get
            {
                return this.orgaoExpedidorField;
            }
            set
            {
                this.orgaoExpedidorField = value;
            }
        }

        public string PISPASEP
        {
            get
            {
                return this.pISPASEPField;
            }
            set
            {
                this.pISPASEPField = value;
            }
        }

        public TransportadorPFTypeSexo Sexo
        {
            get
            {
                return this.sexoField;
            }
            set
            {
                this.sexoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool SexoSpecified
        {
            get
            {
                return this.sexoFieldSpecified;
            }
            set
            {
                this.sexoFieldSpecified = value;
            }
        }

        public string NomeMae
        {
            get
            {
                return this.nomeMaeField;
            }
            set
            {
                this.nomeMaeField = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas2/TransportadorPJType.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public class TransportadorPJType
    {

        private string inscricaoMunicipalField;

        private string inscricaoEstadualField;

        private string nomeReduzidoField;

        private string tipoAtividadeField;

        private int formaConstituicaoField;

        private bool formaConstituicaoFieldSpecified;

        private System.DateTime dataConstituicaoField;

        private bool dataConstituicaoFieldSpecified;

        public string InscricaoMunicipal
        {
            get
            {
                return this.inscricaoMunicipalField;
            }
            set
            {
                this.inscricaoMunicipalField = value;
            }
        }

        public string InscricaoEstadual
        {
            get
            {
                return this.inscricaoEstadualField;
            }
            set
            {
                this.inscricaoEstadualField = value;
            }
        }

        public string NomeReduzido
        {
            get
            {
                return this.nomeReduzidoField;
            }
            set
            {
                this.nomeReduzidoField = value;
            }
        }

        public string TipoAtividade
        {
            get
            {
                return this.tipoAtividadeField;
            }
            set
            {
                this.tipoAtividadeField = value;
            }
        }

        public int FormaConstituicao
        {
            get
            {
                return this.formaConstituicaoField;
            }
            set
            {
                this.formaConstituicaoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool FormaConstituicaoSpecified
        {
            get
            {
                return this.formaConstituicaoFieldSpecified;
            }
            set
            {
                this.formaConstituicaoFieldSpecified = value;
            }
        }

        public System.DateTime DataConstituicao
        {
            get
            {
                return this.dataConstituicaoField;
            }
            set
            {
                this.dataConstituicaoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DataConstituicaoSpecified
        {
            get
            {
                return this.dataConstituicaoFieldSpecified;
            }
            set
            {
                this.dataConstituicaoFieldSpecified = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas2/CancelarViagemResponseRetornoMensagem.cs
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

    // from WS/PEF/SemPararEmpresas1/Enums.cs
    /// <summary>
    /// Situation returned after a cancel request uses the full trip situation set, so a reply need
    /// not carry the cancelled code.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum CancelarViagemResponseSituacaoViagem
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterRotaResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private CertificadoValePedagioResponseRetornoMensagemStatusRetorno statusRetornoField;
        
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
        public CertificadoValePedagioResponseRetornoMensagemStatusRetorno StatusRetorno {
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

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs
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
        
        private ManterRotaRequestOrigemRota origemRotaField;
        
        private ManterRotaRequestDestinoRota destinoRotaField;
        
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

    // from WS/PEF/SemPararEmpresas2/VeiculoType.cs
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public class VeiculoType
    {
        private VeiculoTypeTipoTransporteVeiculo tipoTransporteVeiculoField;

        private string rNTRCField;

        private string cNPJCPFField;

        private int tipoVeiculoField;

        private string qtdeEixosField;

        private TipoRodagemType tipoRodagemField;

        private string placaVeiculoField;

        private Nullable<Estado> ufPlacaVeiculoField;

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

        public VeiculoTypeTipoTransporteVeiculo TipoTransporteVeiculo
        {
            get
            {
                return this.tipoTransporteVeiculoField;
            }
            set
            {
                this.tipoTransporteVeiculoField = value;
            }
        }

        public string RNTRC
        {
            get
            {
                return this.rNTRCField;
            }
            set
            {
                this.rNTRCField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string CNPJCPF
        {
            get
            {
                return this.cNPJCPFField;
            }
            set
            {
                this.cNPJCPFField = value;
            }
        }

        public int TipoVeiculo
        {
            get
            {
                return this.tipoVeiculoField;
            }
            set
            {
                this.tipoVeiculoField = value;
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

        public TipoRodagemType TipoRodagem
        {
            get
            {
                return this.tipoRodagemField;
            }
            set
            {
                this.tipoRodagemField = value;
            }
        }

        public string PlacaVeiculo
        {
            get
            {
                return this.placaVeiculoField;
            }
            set
            {
                this.placaVeiculoField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public Nullable<Estado> UfPlacaVeiculo
        {
            get
            {
                return this.ufPlacaVeiculoField;
            }
            set
            {
                this.ufPlacaVeiculoField = value;
            }
        }

        [XmlElementAttribute(DataType = "integer", IsNullable = true)]
        public string NumeroFrotaVeiculo
        {
            get
            {
                return this.numeroFrotaVeiculoField;
            }
            set
            {
                this.numeroFrotaVeiculoField = value;
            }
        }

        public int TipoCombustivelVeiculo
        {
            get
            {
                return this.tipoCombustivelVeiculoField;
            }
            set
            {
                this.tipoCombustivelVeiculoField = value;
            }
        }

        public decimal CapacidadeTanqueVeiculo
        {
            get
            {
                return this.capacidadeTanqueVeiculoField;
            }
            set
            {
                this.capacidadeTanqueVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CapacidadeTanqueVeiculoSpecified
        {
            get
            {
                return this.capacidadeTanqueVeiculoFieldSpecified;
            }
            set
            {
                this.capacidadeTanqueVeiculoFieldSpecified = value;
            }
        }

        public decimal MediaConsumoVeiculo
        {
            get
            {
                return this.mediaConsumoVeiculoField;
            }
            set
            {
                this.mediaConsumoVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MediaConsumoVeiculoSpecified
        {
            get
            {
                return this.mediaConsumoVeiculoFieldSpecified;
            }
            set
            {
                this.mediaConsumoVeiculoFieldSpecified = value;
            }
        }

        public string Renavam
        {
            get
            {
                return this.renavamField;
            }
            set
            {
                this.renavamField = value;
            }
        }

        public CorType Cor
        {
            get
            {
                return this.corField;
            }
            set
            {
                this.corField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CorSpecified
        {
            get
            {
                return this.corFieldSpecified;
            }
            set
            {
                this.corFieldSpecified = value;
            }
        }

        public int CategoriaCRLV
        {
            get
            {
                return this.categoriaCRLVField;
            }
            set
            {
                this.categoriaCRLVField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CategoriaCRLVSpecified
        {
            get
            {
                return this.categoriaCRLVFieldSpecified;
            }
            set
            {
                this.categoriaCRLVFieldSpecified = value;
            }
        }

        public string CodigoFIPE
        {
            get
            {
                return this.codigoFIPEField;
            }
            set
            {
                this.codigoFIPEField = value;
            }
        }

        public int CodigoMarcaVeiculo
        {
            get
            {
                return this.codigoMarcaVeiculoField;
            }
            set
            {
                this.codigoMarcaVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CodigoMarcaVeiculoSpecified
        {
            get
            {
                return this.codigoMarcaVeiculoFieldSpecified;
            }
            set
            {
                this.codigoMarcaVeiculoFieldSpecified = value;
            }
        }

        public long CodigoModeloVeiculo
        {
            get
            {
                return this.codigoModeloVeiculoField;
            }
            set
            {
                this.codigoModeloVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CodigoModeloVeiculoSpecified
        {
            get
            {
                return this.codigoModeloVeiculoFieldSpecified;
            }
            set
            {
                this.codigoModeloVeiculoFieldSpecified = value;
            }
        }
    }

    // from WS/PEF/SemPararEmpresas1/Enums.cs
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum CancelarViagemResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }

    // from WS/PEF/SemPararEmpresas1/Enums.cs
    /// <summary>
    /// Colour names are the exact uppercase strings the service accepts; a colour outside this list
    /// cannot be sent or received.
    /// </summary>
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum CorType
    {
        AMARELA,
        AZUL,
        BEGE,
        BRANCA,
        CINZA,
        DOURADO,
        GRENA,
        LARANJA,
        MARRON,
        PRATA,
        PRETA,
        ROSA,
        ROXA,
        VERDE,
        VERMELHA,
        /// <summary>
        /// Position matters only for numeric casts and the default, which is AMARELA; the XML uses
        /// the name.
        /// </summary>
        FANTASIA,
    }

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs

    // from WS/PEF/SemPararEmpresas2/Reference.2.cs

    // from WS/PEF/DbTrans/Enums.cs
    /// <summary>
    /// Member names are written to and read from the XML exactly as spelled, so renaming one breaks
    /// the exchange with the service; an unlisted incoming value makes deserialization throw.
    /// </summary>
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum TipoTransportadorType
    {
        /// <summary>
        /// Being the first member (value 0), TAC is what an unset field of this type holds and
        /// sends.
        /// </summary>
        TAC,
        ETC,
        CTC,
    }

    // from WS/PEF/DbTrans/Enums.cs
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum VeiculoTypeTipoTransporteVeiculo
    {
        P,
        T,
    }

    // Written from IntegracaoValePedagio/SemPararEmpresas.cs (ConsultarLocalidades, ManterMotorista,
    // ManterRota, ManterTransportador): the members and codes it uses.

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoOperacaoType {
        INC,
        EXC,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum TransportadorPFTypeSexo {
        F,
        M,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class TipoLocalidadeType {
        
        public bool Cidades { get; set; }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarLocalidadesResponseRetornoMensagem {
        
        public CancelarViagemResponseRetornoMensagemStatusRetorno StatusRetorno { get; set; }
        
        public ExcecaoType Excecao { get; set; }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class LocalidadesType {
        
        public Estado UF { get; set; }
        
        public string Localidade { get; set; }
        
        public int CodigoLocalidade { get; set; }
        
        public string CodigoIBGELocalidade { get; set; }
        
        public System.Nullable<decimal> Longitude { get; set; }
        
        public System.Nullable<decimal> Latitude { get; set; }
    }

    // from WS/PEF/SemPararEmpresas1/Enums.cs
}
