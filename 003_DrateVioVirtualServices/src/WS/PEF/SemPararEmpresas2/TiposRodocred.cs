// Generated-style types of the Rodocred schema (https://ws.rodocred.com.br/) that this proxy's classes name
// and the folder lacked: taken from the same schema's proxies in WS/PEF/SemPararEmpresas1, WS/PEF/DbTrans,
// WS/FleetCor and WS/ValePedagio/SemPararEmpresas where they stand there, else written from their use here
// (codes as the same schema's sibling enums list them; a class no caller reads into has no members yet, and
// so has a type whose codes no file lists: an empty enumeration would stop the serializer from building the client).
namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2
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
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem {

        private int iDOperacaoViagemField;

        private bool iDOperacaoViagemFieldSpecified;

        private string codigoOperacaoField;

        private string condicaoLiberacaoOperacaoField;

        private System.DateTime dataOperacaoField;

        private bool dataOperacaoFieldSpecified;

        private string localRealizacaoField;

        private ArrayOfEstabelecimentoEstabelecimento estabelecimentoField;

        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa filialEmpresaField;

        private string cidadeField;

        private Estado estadoField;

        private bool estadoFieldSpecified;

        private string situacaoOperacaoField;

        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao[] eventoOperacaoField;

        private string equipamentoField;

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
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa FilialEmpresa {
            get {
                return this.filialEmpresaField;
            }
            set {
                this.filialEmpresaField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstadoSpecified {
            get {
                return this.estadoFieldSpecified;
            }
            set {
                this.estadoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string SituacaoOperacao {
            get {
                return this.situacaoOperacaoField;
            }
            set {
                this.situacaoOperacaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EventoOperacao")]
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao[] EventoOperacao {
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDocumentosViagemDocumentoDocumento {

        private string codigoDocumentoField;

        private string numeroDocumentoField;

        private string codigoAuxiliarField;

        private ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido documentoRequeridoField;

        private string naturezaCargaField;

        private string observacaoDocumentoField;

        /// <remarks/>
        public string CodigoDocumento {
            get {
                return this.codigoDocumentoField;
            }
            set {
                this.codigoDocumentoField = value;
            }
        }

        /// <remarks/>
        public string NumeroDocumento {
            get {
                return this.numeroDocumentoField;
            }
            set {
                this.numeroDocumentoField = value;
            }
        }

        /// <remarks/>
        public string CodigoAuxiliar {
            get {
                return this.codigoAuxiliarField;
            }
            set {
                this.codigoAuxiliarField = value;
            }
        }

        /// <remarks/>
        public ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido DocumentoRequerido {
            get {
                return this.documentoRequeridoField;
            }
            set {
                this.documentoRequeridoField = value;
            }
        }

        /// <remarks/>
        public string NaturezaCarga {
            get {
                return this.naturezaCargaField;
            }
            set {
                this.naturezaCargaField = value;
            }
        }

        /// <remarks/>
        public string ObservacaoDocumento {
            get {
                return this.observacaoDocumentoField;
            }
            set {
                this.observacaoDocumentoField = value;
            }
        }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemRecargaCartaoViagemCombustivelCartaoCaminhoneiro
    {
        DIESEL,
        S10,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemRecargaCartaoViagemCondicaoLiberacao
    {
        LIB,
        DAD,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemRecargaCartaoViagemTipoRecargaCartao
    {
        L,
        D,
        N,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemSituacaoViagem
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ArrayOfPedidoValePedagioPedidoValePedagio
    {

        private string numeroPedidoValePedagioField;

        private string numeroComprovanteField;

        private string numeroComprovanteFormatadoField;

        private int quantidadeCuponsField;

        private string senhaField;

        private int iDLocalImpressaoField;

        private string localImpressaoField;

        private ModalidadeImpressaoType modalidadeLocalImpressaoField;

        public string NumeroPedidoValePedagio
        {
            get
            {
                return this.numeroPedidoValePedagioField;
            }
            set
            {
                this.numeroPedidoValePedagioField = value;
            }
        }

        public string NumeroComprovante
        {
            get
            {
                return this.numeroComprovanteField;
            }
            set
            {
                this.numeroComprovanteField = value;
            }
        }

        public string NumeroComprovanteFormatado
        {
            get
            {
                return this.numeroComprovanteFormatadoField;
            }
            set
            {
                this.numeroComprovanteFormatadoField = value;
            }
        }

        public int QuantidadeCupons
        {
            get
            {
                return this.quantidadeCuponsField;
            }
            set
            {
                this.quantidadeCuponsField = value;
            }
        }

        public string Senha
        {
            get
            {
                return this.senhaField;
            }
            set
            {
                this.senhaField = value;
            }
        }

        public int IDLocalImpressao
        {
            get
            {
                return this.iDLocalImpressaoField;
            }
            set
            {
                this.iDLocalImpressaoField = value;
            }
        }

        public string LocalImpressao
        {
            get
            {
                return this.localImpressaoField;
            }
            set
            {
                this.localImpressaoField = value;
            }
        }

        public ModalidadeImpressaoType ModalidadeLocalImpressao
        {
            get
            {
                return this.modalidadeLocalImpressaoField;
            }
            set
            {
                this.modalidadeLocalImpressaoField = value;
            }
        }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso
    {
        G,
        KG,
        TON,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfSituacaoContratoSituacaoContrato
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class CNHType {

        private string numeroCNHField;

        private CNHTypeCNHCategoria? cNHCategoriaField;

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
        public CNHTypeCNHCategoria? CNHCategoria {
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

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ClassificacaoCombustivelType {
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarClausulasResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarConsumidorPessoaRequestTipoPessoa
    {
        F,
        P,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarConsumidorPessoaResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarContratoAgregadoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarEquipamentoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarLocalidadesResponseRetornoMensagem {

        public ConsultarClausulasResponseRetornoMensagemStatusRetorno StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ConsultarTarifasResponseRetornoMensagemStatusRetorno {
        SUCESSO,
        ERRO,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ContatoTypeMeioComunicacaoPreferido
    {
        Correio,
        Email,
        Fax,
        Telefone,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ContatoTypeTipoContato
    {
        C,
        E,
        R,
    }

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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum DetalharRotaResponseRetornoMensagemStatusRetorno {

        SUCESSO,

        ERRO,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseClausulasViagem {

        private string codigoClausulaField;

        private string descricaoClausulaField;

        /// <remarks/>
        public string CodigoClausula {
            get {
                return this.codigoClausulaField;
            }
            set {
                this.codigoClausulaField = value;
            }
        }

        /// <remarks/>
        public string DescricaoClausula {
            get {
                return this.descricaoClausulaField;
            }
            set {
                this.descricaoClausulaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponseDadosBancarios {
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
    public partial class LocalidadesType {

        public Estado UF { get; set; }

        public string Localidade { get; set; }

        public int CodigoLocalidade { get; set; }

        public string CodigoIBGELocalidade { get; set; }

        public System.Nullable<decimal> Longitude { get; set; }

        public System.Nullable<decimal> Latitude { get; set; }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ManterRotaResponseRetornoMensagemStatusRetorno {
        SUCESSO,
        ERRO,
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
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class MotoristaViagemType {

        public string CPFMotorista { get; set; }

        public string NomeMotorista { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PercentualCentroCustoType {

        private string codigoCentroCustoField;

        private decimal percentualField;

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
        public decimal Percentual {
            get {
                return this.percentualField;
            }
            set {
                this.percentualField = value;
            }
        }
    }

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

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public class SentidoCobrancaType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public class SituacaoType {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public class TipoCartaoType {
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
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoOperacaoType {
        
        /// <remarks/>
        ALT,
        
        /// <remarks/>
        CAN,
        INC,
        EXC,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public enum TipoRodagemType {
        S,
        D,
    }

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

    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum TipoViagemType
    {
        FRE,
        FRO,
        RDF,
        AGR,
        FRA,
        VLP,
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
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ValePedagioViagemTypePracasComprarPedagio {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP {
        NOP,
        TDF,
        TNO,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum VeiculoTypeTipoTransporteVeiculo
    {
        P,
        T,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao {

        private string codigoEventoOperacaoField;

        private decimal valorEventoField;

        private bool valorEventoFieldSpecified;

        private decimal quantidadeEventoField;

        private bool quantidadeEventoFieldSpecified;

        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel combustivelField;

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
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel Combustivel {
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
    public partial class ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemFilialEmpresa {

        private string iDFilialField;

        private string cNPJFilialField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IDFilial {
            get {
                return this.iDFilialField;
            }
            set {
                this.iDFilialField = value;
            }
        }

        /// <remarks/>
        public string CNPJFilial {
            get {
                return this.cNPJFilialField;
            }
            set {
                this.cNPJFilialField = value;
            }
        }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido
    {
        S,
        N,
    }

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
    public enum ModalidadeImpressaoType {
        LOC,
        REM,
        RRC,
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

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel
    {
        GASOLINA,
        DIESEL,
        BIODIESEL,
        ETANOL,
        GNV,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum DetalharViagemResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterAcertoAbastecimentoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterConsumidorPessoaResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterEquipamentoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum RegistrarOperacaoViagemResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum StatusRetornoType
    {
        
        /// <remarks/>
        OK,
        SUCESSO,
        ERRO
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

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum DetalharViagemResponseValoresViagemUnidadeMedidaPeso
    {
        G,
        KG,
        TON
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum DetalharViagemResponseValoresViagemTipoPagamentoFrete
    {
        VAL
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum DetalharViagemResponseImpostosViagemImpostosCodigoImposto
    {
        INSS,
        IRRF,
        SENAT
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterConsumidorPessoaRequestTipoPessoa
    {
        F,
        P
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemResponseRecargaCartaoViagemCombustivelCartaoCaminhoneiro
    {
        DIESEL,
        S10
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemResponseRecargaCartaoViagemCondicaoLiberacao
    {
        LIB,
        DAD
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemResponseRecargaCartaoViagemTipoRecargaCartao
    {
        L,
        D,
        N
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacaoCombustivel
    {
        GASOLINA,
        DIESEL,
        BIODIESEL,
        ETANOL,
        GNV
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum RegistrarOperacaoViagemResponseRegistroOperacaoRetornoEventoOperacaoCombustivel
    {
        GASOLINA,
        DIESEL,
        BIODIESEL,
        ETANOL,
        GNV
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class ConsumidoresType
    {    }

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
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class DadosConsumidorType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class DadosContratanteType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class EnvolvidosTransporteViagemType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class EquipamentoType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class PeriodoDeclaracaoType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class TarifasCIOTType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class VigenciaContratoType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class EncerrarContratoAgregadoResponseRetornoMensagem
    {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public StatusRetornoType StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }
}
