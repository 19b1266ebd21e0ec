// Generated-style SOAP client of DBTrans/Rodocred's freight payment service (https://ws.rodocred.com.br/),
// written from its caller (Services.PEF.Administradoras.DbTrans): the operations it calls and their types.
namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="RodocredSoap", Namespace="https://ws.rodocred.com.br/")]
    public partial class Rodocred : SoapHttpClientProtocol {

        [SoapDocumentMethod("https://ws.rodocred.com.br/AutenticarCliente", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("AutenticarClienteResponse", Namespace="https://ws.rodocred.com.br/")]
        public AutenticarClienteResponse AutenticarCliente([XmlElement(Namespace="https://ws.rodocred.com.br/")] AutenticarClienteRequest AutenticarClienteRequest) {
            object[] results = this.Invoke("AutenticarCliente", new object[] { AutenticarClienteRequest });
            return ((AutenticarClienteResponse)(results[0]));
        }

        [SoapDocumentMethod("https://ws.rodocred.com.br/ManterViagem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("ManterViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public ManterViagemResponse ManterViagem([XmlElement(Namespace="https://ws.rodocred.com.br/")] ManterViagemRequest ManterViagemRequest) {
            object[] results = this.Invoke("ManterViagem", new object[] { ManterViagemRequest });
            return ((ManterViagemResponse)(results[0]));
        }

        [SoapDocumentMethod("https://ws.rodocred.com.br/CancelarViagem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("CancelarViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public CancelarViagemResponse CancelarViagem([XmlElement(Namespace="https://ws.rodocred.com.br/")] CancelarViagemRequest CancelarViagemRequest) {
            object[] results = this.Invoke("CancelarViagem", new object[] { CancelarViagemRequest });
            return ((CancelarViagemResponse)(results[0]));
        }

        [SoapDocumentMethod("https://ws.rodocred.com.br/DetalharViagem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("DetalharViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public DetalharViagemResponse DetalharViagem([XmlElement(Namespace="https://ws.rodocred.com.br/")] DetalharViagemRequest DetalharViagemRequest) {
            object[] results = this.Invoke("DetalharViagem", new object[] { DetalharViagemRequest });
            return ((DetalharViagemResponse)(results[0]));
        }

        [SoapDocumentMethod("https://ws.rodocred.com.br/RegistrarOperacaoViagem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("RegistrarOperacaoViagemResponse", Namespace="https://ws.rodocred.com.br/")]
        public RegistrarOperacaoViagemResponse RegistrarOperacaoViagem([XmlElement(Namespace="https://ws.rodocred.com.br/")] RegistrarOperacaoViagemRequest RegistrarOperacaoViagemRequest) {
            object[] results = this.Invoke("RegistrarOperacaoViagem", new object[] { RegistrarOperacaoViagemRequest });
            return ((RegistrarOperacaoViagemResponse)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class IdentificacaoIntegracaoType {

        public int IdClienteRodocred { get; set; }

        public string TokenAutenticacao { get; set; }

        public string NumeroTransacao { get; set; }

        public string VersaoServico { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class ExcecaoType {

        public string CodigoExcecao { get; set; }

        public string MensagemExcecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class RetornoMensagemType {

        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public int StatusRetorno { get; set; }

        public ExcecaoType Excecao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteRequest {

        public int IdClienteRodocred { get; set; }

        public string LoginIntegracao { get; set; }

        public string SenhaIntegracao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class AutenticarClienteResponse {

        public RetornoMensagemType RetornoMensagem { get; set; }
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

        public TransportadorType Transportador { get; set; }

        [XmlArrayItem(IsNullable=false)]
        public VeiculoType[] VeiculosViagem { get; set; }

        public string CPFMotorista { get; set; }

        public ValoresViagemType ValoresViagem { get; set; }

        [XmlArrayItem(IsNullable=false)]
        public ParcelaViagemType[] ParcelasViagem { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class TransportadorType {

        public TipoTransportadorType TipoTransportador { get; set; }

        public string CNPJCPF { get; set; }

        public string RNTRC { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class VeiculoType {

        public string Placa { get; set; }

        public VeiculoTypeTipoTransporteVeiculo TipoTransporteVeiculo { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class ValoresViagemType {

        public decimal ValorFrete { get; set; }

        public decimal ValorPedagio { get; set; }

        public decimal ValorINSS { get; set; }

        public decimal ValorIRRF { get; set; }

        public decimal ValorSestSenat { get; set; }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class ManterViagemResponse {

        public RetornoMensagemType RetornoMensagem { get; set; }

        public string NumeroViagem { get; set; }

        public string NumeroCIOT { get; set; }

        public string ProtocoloCIOT { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class CancelarViagemRequest {

        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public string NumeroViagem { get; set; }

        public string MotivoCancelamento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class CancelarViagemResponse {

        public RetornoMensagemType RetornoMensagem { get; set; }

        public string NumeroViagem { get; set; }

        public string ProtocoloCancelamento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemRequest {

        public IdentificacaoIntegracaoType IdentificacaoIntegracao { get; set; }

        public string NumeroViagem { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponse {

        public RetornoMensagemType RetornoMensagem { get; set; }

        public string NumeroViagem { get; set; }

        public string NumeroCIOT { get; set; }

        public string SituacaoViagem { get; set; }

        [XmlArrayItem(IsNullable=false)]
        public ParcelaViagemType[] ParcelasViagem { get; set; }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://ws.rodocred.com.br/")]
    public partial class RegistrarOperacaoViagemResponse {

        public RetornoMensagemType RetornoMensagem { get; set; }

        public string NumeroTransacao { get; set; }

        public string SituacaoParcela { get; set; }
    }
}
