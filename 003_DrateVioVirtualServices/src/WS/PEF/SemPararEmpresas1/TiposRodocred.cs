// Generated-style types of the Rodocred schema (https://ws.rodocred.com.br/) that this proxy's classes name
// and the folder lacked: taken from the same schema's proxies in WS/PEF/SemPararEmpresas2, WS/PEF/DbTrans,
// WS/FleetCor and WS/ValePedagio/SemPararEmpresas where they stand there, else written from their use here
// (codes as the same schema's sibling enums list them; a class no caller reads into has no members yet, and
// so has a type whose codes no file lists: an empty enumeration would stop the serializer from building the client), and the
// completed-event arguments its delegates name.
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class CentroCustoType {

        private string codigoCentroCustoField;

        private string nomeCentroCustoField;

        private SituacaoType situacaoField;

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
        public string NomeCentroCusto {
            get {
                return this.nomeCentroCustoField;
            }
            set {
                this.nomeCentroCustoField = value;
            }
        }

        /// <remarks/>
        public SituacaoType Situacao {
            get {
                return this.situacaoField;
            }
            set {
                this.situacaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ClassificacaoCombustivelType {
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
    public partial class DadosConsumidorType
    {    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class DetalharRotaResponseRota {

        private int codigoRotaField;

        private string nomeRotaField;

        private string descricaoRotaField;

        private ManterRotaRequestOrigemRota origemRotaField;

        private ManterRotaRequestDestinoRota destinoRotaField;

        private decimal distanciaTotalField;

        private bool distanciaTotalFieldSpecified;

        private decimal tempoTotalField;

        private bool tempoTotalFieldSpecified;

        private ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem[] listaPontoPassagemField;

        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEstabelecimento[] listaEstabelecimentosRotaField;

        private PracaType[] listaPracasRotaField;

        public int CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }

        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }

        public string DescricaoRota {
            get {
                return this.descricaoRotaField;
            }
            set {
                this.descricaoRotaField = value;
            }
        }

        public ManterRotaRequestOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }

        public ManterRotaRequestDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }

        public decimal DistanciaTotal {
            get {
                return this.distanciaTotalField;
            }
            set {
                this.distanciaTotalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanciaTotalSpecified {
            get {
                return this.distanciaTotalFieldSpecified;
            }
            set {
                this.distanciaTotalFieldSpecified = value;
            }
        }

        public decimal TempoTotal {
            get {
                return this.tempoTotalField;
            }
            set {
                this.tempoTotalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TempoTotalSpecified {
            get {
                return this.tempoTotalFieldSpecified;
            }
            set {
                this.tempoTotalFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PontoPassagem", IsNullable=false)]
        public ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem[] ListaPontoPassagem {
            get {
                return this.listaPontoPassagemField;
            }
            set {
                this.listaPontoPassagemField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Estabelecimento", IsNullable=false)]
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEstabelecimento[] ListaEstabelecimentosRota {
            get {
                return this.listaEstabelecimentosRotaField;
            }
            set {
                this.listaEstabelecimentosRotaField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Praca", IsNullable=false)]
        public PracaType[] ListaPracasRota {
            get {
                return this.listaPracasRotaField;
            }
            set {
                this.listaPracasRotaField = value;
            }
        }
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
    public enum DetalharViagemResponseValoresViagemTipoPagamentoFrete
    {
        VAL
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

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class TarifasCIOTType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public class TipoCartaoType {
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
    public class ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem {

        private string sequenciaField;

        private Estado ufField;

        private string localidadeField;

        private string tipoPontoPassagemField;

        private string nomePontoPassagemField;

        private int idPontoField;

        private bool idPontoFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Sequencia {
            get {
                return this.sequenciaField;
            }
            set {
                this.sequenciaField = value;
            }
        }

        public Estado UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }

        public string Localidade {
            get {
                return this.localidadeField;
            }
            set {
                this.localidadeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TipoPontoPassagem {
            get {
                return this.tipoPontoPassagemField;
            }
            set {
                this.tipoPontoPassagemField = value;
            }
        }

        public string NomePontoPassagem {
            get {
                return this.nomePontoPassagemField;
            }
            set {
                this.nomePontoPassagemField = value;
            }
        }

        public int IdPonto {
            get {
                return this.idPontoField;
            }
            set {
                this.idPontoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdPontoSpecified {
            get {
                return this.idPontoFieldSpecified;
            }
            set {
                this.idPontoFieldSpecified = value;
            }
        }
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

    [GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ValePedagioViagemTypePracasComprarPedagio {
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

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum EncerrarViagemRequestOperacaoViagemEventoOperacaoCombustivel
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
    public enum ManterViagemRequestImpostosViagemImpostosCodigoImposto
    {
        INSS,
        IRRF,
        SENAT
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemRequestRecargaCartaoViagemCombustivelCartaoCaminhoneiro
    {
        DIESEL,
        S10
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemRequestRecargaCartaoViagemCondicaoLiberacao
    {
        LIB,
        DAD
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ManterViagemRequestRecargaCartaoViagemTipoRecargaCartao
    {
        L,
        D,
        N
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
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public class TipoLancamentoAbastecimento
    {
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public partial class RegraAutorizacaoType
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ArrayOfAbastecimentoAbastecimento
    {    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public partial class ConsultarAbastecimentosResponseRetornoMensagem
    {
        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public StatusRetornoType StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    /// <summary>What the completed-event arguments of the Rodocred operations share: the operation's results.</summary>
    [GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public abstract class RodocredCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal RodocredCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public partial class AutenticarClienteCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal AutenticarClienteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class CancelarViagemCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal CancelarViagemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class CertificadoViagemCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal CertificadoViagemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarAbastecimentosCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarAbastecimentosCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new ConsultarAbastecimentosResponse Result { get { return ((ConsultarAbastecimentosResponse)(base.Result)); } }
    }

    public partial class ConsultarBoletoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarBoletoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarCartaoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarCartaoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new ConsultarCartaoResponse Result { get { return ((ConsultarCartaoResponse)(base.Result)); } }
    }

    public partial class ConsultarCentroCustoEmpresaCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarCentroCustoEmpresaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new ConsultarCentroCustoEmpresaResponse Result { get { return ((ConsultarCentroCustoEmpresaResponse)(base.Result)); } }
    }

    public partial class ConsultarClassificacaoCombustivelCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarClassificacaoCombustivelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new ConsultarClassificacaoCombustivelResponse Result { get { return ((ConsultarClassificacaoCombustivelResponse)(base.Result)); } }
    }

    public partial class ConsultarClausulasCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarClausulasCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarConsumidorPessoaCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarConsumidorPessoaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new ConsultarConsumidorPessoaResponse Result { get { return ((ConsultarConsumidorPessoaResponse)(base.Result)); } }
    }

    public partial class ConsultarContestacaoAbastecimentoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarContestacaoAbastecimentoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarContratoAgregadoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarContratoAgregadoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarEquipamentoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarEquipamentoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new ConsultarEquipamentoResponse Result { get { return ((ConsultarEquipamentoResponse)(base.Result)); } }
    }

    public partial class ConsultarEstabelecimentosCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarEstabelecimentosCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarExtratoConsolidadoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarExtratoConsolidadoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarExtratoDetalhadoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarExtratoDetalhadoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarLocalImpressaoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarLocalImpressaoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarLocalidadesCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarLocalidadesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarRegistroOperacaoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarRegistroOperacaoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarRegrasAutorizacaoCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarRegrasAutorizacaoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new ConsultarRegrasAutorizacaoResponse Result { get { return ((ConsultarRegrasAutorizacaoResponse)(base.Result)); } }
    }

    public partial class ConsultarRotasCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarRotasCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarRotogramaCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarRotogramaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarTarifasCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarTarifasCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarTransportadorAnttCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarTransportadorAnttCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ConsultarViagensCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal ConsultarViagensCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class DetalharRotaCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal DetalharRotaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new DetalharRotaResponse Result { get { return ((DetalharRotaResponse)(base.Result)); } }
    }

    public partial class DetalharViagemCompletedEventArgs : RodocredCompletedEventArgs
    {
        internal DetalharViagemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }

        public new DetalharViagemResponse Result { get { return ((DetalharViagemResponse)(base.Result)); } }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum StatusRetornoType
    {
        
        /// <remarks/>
        Sucesso,
        
        /// <remarks/>
        OK,
        SUCESSO,
        ERRO
    }
}
