using System;
using System.Xml.Serialization;
namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioRequest
    {

        private IdentificacaoIntegracaoType identificacaoIntegracaoField;

        private int idClienteResponsavelField;

        private bool idClienteResponsavelFieldSpecified;

        private TipoOperacaoPedagioType operacaoPedagioField;

        private DadosViagemPedagioType dadosViagemPedagioField;

        private ComprarPedagioRequestTransportador transportadorField;

        private ComprarPedagioRequestRotaViagem rotaViagemField;

        private ComprarPedagioRequestVeiculosViagem[] veiculosViagemField;

        private ValePedagioViagemType valePedagioViagemField;

        private MotoristaViagemType[] motoristaViagemField;

        private GerarComprovanteType gerarComprovanteField;

        private bool gerarComprovanteFieldSpecified;

        private string usuarioPortalField;

        private string senhaPortalField;

        private PercentualCentroCustoType[] listaCentroCustoField;

        private ComprarPedagioRequestRecargaCartaoViagem recargaCartaoViagemField;

        public IdentificacaoIntegracaoType IdentificacaoIntegracao
        {
            get
            {
                return this.identificacaoIntegracaoField;
            }
            set
            {
                this.identificacaoIntegracaoField = value;
            }
        }

        public int IdClienteResponsavel
        {
            get
            {
                return this.idClienteResponsavelField;
            }
            set
            {
                this.idClienteResponsavelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified
        {
            get
            {
                return this.idClienteResponsavelFieldSpecified;
            }
            set
            {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }

        public TipoOperacaoPedagioType OperacaoPedagio
        {
            get
            {
                return this.operacaoPedagioField;
            }
            set
            {
                this.operacaoPedagioField = value;
            }
        }

        public DadosViagemPedagioType DadosViagemPedagio
        {
            get
            {
                return this.dadosViagemPedagioField;
            }
            set
            {
                this.dadosViagemPedagioField = value;
            }
        }

        public ComprarPedagioRequestTransportador Transportador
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

        public ComprarPedagioRequestRotaViagem RotaViagem
        {
            get
            {
                return this.rotaViagemField;
            }
            set
            {
                this.rotaViagemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VeiculosViagem")]
        public ComprarPedagioRequestVeiculosViagem[] VeiculosViagem
        {
            get
            {
                return this.veiculosViagemField;
            }
            set
            {
                this.veiculosViagemField = value;
            }
        }

        public ValePedagioViagemType ValePedagioViagem
        {
            get
            {
                return this.valePedagioViagemField;
            }
            set
            {
                this.valePedagioViagemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MotoristaViagem")]
        public MotoristaViagemType[] MotoristaViagem
        {
            get
            {
                return this.motoristaViagemField;
            }
            set
            {
                this.motoristaViagemField = value;
            }
        }

        public GerarComprovanteType GerarComprovante
        {
            get
            {
                return this.gerarComprovanteField;
            }
            set
            {
                this.gerarComprovanteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GerarComprovanteSpecified
        {
            get
            {
                return this.gerarComprovanteFieldSpecified;
            }
            set
            {
                this.gerarComprovanteFieldSpecified = value;
            }
        }

        public string UsuarioPortal
        {
            get
            {
                return this.usuarioPortalField;
            }
            set
            {
                this.usuarioPortalField = value;
            }
        }

        public string SenhaPortal
        {
            get
            {
                return this.senhaPortalField;
            }
            set
            {
                this.senhaPortalField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PercentualCentroCusto", IsNullable = false)]
        public PercentualCentroCustoType[] ListaCentroCusto
        {
            get
            {
                return this.listaCentroCustoField;
            }
            set
            {
                this.listaCentroCustoField = value;
            }
        }

        public ComprarPedagioRequestRecargaCartaoViagem RecargaCartaoViagem
        {
            get
            {
                return this.recargaCartaoViagemField;
            }
            set
            {
                this.recargaCartaoViagemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioRequestTransportador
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioRequestRotaViagem
    {

        private int[] codigoRotaField;

        private ComprarPedagioRequestRotaViagemOrigemDestinoRota[] origemDestinoRotaField;

        private ComprarPedagioRequestRotaViagemOrigemDestinoRotaLocalidade origemDestinoRotaLocalidadeField;

        private ComprarPedagioRequestRotaViagemOrigemDestinoRotaLatLon origemDestinoRotaLatLonField;

        [System.Xml.Serialization.XmlElementAttribute("CodigoRota")]
        public int[] CodigoRota
        {
            get
            {
                return this.codigoRotaField;
            }
            set
            {
                this.codigoRotaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OrigemDestinoRota")]
        public ComprarPedagioRequestRotaViagemOrigemDestinoRota[] OrigemDestinoRota
        {
            get
            {
                return this.origemDestinoRotaField;
            }
            set
            {
                this.origemDestinoRotaField = value;
            }
        }

        public ComprarPedagioRequestRotaViagemOrigemDestinoRotaLocalidade OrigemDestinoRotaLocalidade
        {
            get
            {
                return this.origemDestinoRotaLocalidadeField;
            }
            set
            {
                this.origemDestinoRotaLocalidadeField = value;
            }
        }

        public ComprarPedagioRequestRotaViagemOrigemDestinoRotaLatLon OrigemDestinoRotaLatLon
        {
            get
            {
                return this.origemDestinoRotaLatLonField;
            }
            set
            {
                this.origemDestinoRotaLatLonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioRequestRotaViagemOrigemDestinoRota
    {

        private string codigoIBGEOrigemField;

        private string codigoIBGEDestinoField;

        private ListaPontosIntermediariosType listaPontosIntermediariosField;

        public string CodigoIBGEOrigem
        {
            get
            {
                return this.codigoIBGEOrigemField;
            }
            set
            {
                this.codigoIBGEOrigemField = value;
            }
        }

        public string CodigoIBGEDestino
        {
            get
            {
                return this.codigoIBGEDestinoField;
            }
            set
            {
                this.codigoIBGEDestinoField = value;
            }
        }

        public ListaPontosIntermediariosType ListaPontosIntermediarios
        {
            get
            {
                return this.listaPontosIntermediariosField;
            }
            set
            {
                this.listaPontosIntermediariosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioRequestRotaViagemOrigemDestinoRotaLocalidade
    {

        private int codigoLocalidadeOrigemField;

        private int codigoLocalidadeDestinoField;

        private ListaPontosIntermediariosType listaPontosIntermediariosField;

        public int CodigoLocalidadeOrigem
        {
            get
            {
                return this.codigoLocalidadeOrigemField;
            }
            set
            {
                this.codigoLocalidadeOrigemField = value;
            }
        }

        public int CodigoLocalidadeDestino
        {
            get
            {
                return this.codigoLocalidadeDestinoField;
            }
            set
            {
                this.codigoLocalidadeDestinoField = value;
            }
        }

        public ListaPontosIntermediariosType ListaPontosIntermediarios
        {
            get
            {
                return this.listaPontosIntermediariosField;
            }
            set
            {
                this.listaPontosIntermediariosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioRequestRotaViagemOrigemDestinoRotaLatLon
    {

        private decimal latitudeOrigemField;

        private decimal longitudeOrigemField;

        private decimal latitudeDestinoField;

        private decimal longitudeDestinoField;

        private ListaPontosIntermediariosType listaPontosIntermediariosField;

        public decimal LatitudeOrigem
        {
            get
            {
                return this.latitudeOrigemField;
            }
            set
            {
                this.latitudeOrigemField = value;
            }
        }

        public decimal LongitudeOrigem
        {
            get
            {
                return this.longitudeOrigemField;
            }
            set
            {
                this.longitudeOrigemField = value;
            }
        }

        public decimal LatitudeDestino
        {
            get
            {
                return this.latitudeDestinoField;
            }
            set
            {
                this.latitudeDestinoField = value;
            }
        }

        public decimal LongitudeDestino
        {
            get
            {
                return this.longitudeDestinoField;
            }
            set
            {
                this.longitudeDestinoField = value;
            }
        }

        public ListaPontosIntermediariosType ListaPontosIntermediarios
        {
            get
            {
                return this.listaPontosIntermediariosField;
            }
            set
            {
                this.listaPontosIntermediariosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioRequestVeiculosViagem
    {

        private string placaVeiculoField;

        private int tipoVeiculoField;

        private string qtdeEixosField;

        private TipoRodagemType tipoRodagemField;

        private string rNTRCField;

        private string cNPJCPFField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioRequestRecargaCartaoViagem
    {

        private ComprarPedagioRequestRecargaCartaoViagemCondicaoLiberacao condicaoLiberacaoField;

        private System.DateTime dataAgendamentoField;

        private bool dataAgendamentoFieldSpecified;

        private ComprarPedagioRequestRecargaCartaoViagemCombustivelCartaoCaminhoneiro combustivelCartaoCaminhoneiroField;

        private ComprarPedagioRequestRecargaCartaoViagemTipoRecargaCartao tipoRecargaCartaoField;

        private int validadeField;

        private decimal valorOperacaoField;

        public ComprarPedagioRequestRecargaCartaoViagemCondicaoLiberacao CondicaoLiberacao
        {
            get
            {
                return this.condicaoLiberacaoField;
            }
            set
            {
                this.condicaoLiberacaoField = value;
            }
        }

        public System.DateTime DataAgendamento
        {
            get
            {
                return this.dataAgendamentoField;
            }
            set
            {
                this.dataAgendamentoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataAgendamentoSpecified
        {
            get
            {
                return this.dataAgendamentoFieldSpecified;
            }
            set
            {
                this.dataAgendamentoFieldSpecified = value;
            }
        }

        public ComprarPedagioRequestRecargaCartaoViagemCombustivelCartaoCaminhoneiro CombustivelCartaoCaminhoneiro
        {
            get
            {
                return this.combustivelCartaoCaminhoneiroField;
            }
            set
            {
                this.combustivelCartaoCaminhoneiroField = value;
            }
        }

        public ComprarPedagioRequestRecargaCartaoViagemTipoRecargaCartao TipoRecargaCartao
        {
            get
            {
                return this.tipoRecargaCartaoField;
            }
            set
            {
                this.tipoRecargaCartaoField = value;
            }
        }

        public int Validade
        {
            get
            {
                return this.validadeField;
            }
            set
            {
                this.validadeField = value;
            }
        }

        public decimal ValorOperacao
        {
            get
            {
                return this.valorOperacaoField;
            }
            set
            {
                this.valorOperacaoField = value;
            }
        }
    }
}
