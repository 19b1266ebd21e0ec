// Generated-style SOAP client of the Target TMS freight service (tmsfrete.v2, BasicHttpBinding_FreteTMSService),
// written from its callers (Services.PEF.Administradoras.Target2 and Target.Versao2): the operations they call and their types.
namespace DrateVio.Virtual.Services.WS.PEF.TARGET2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="BasicHttpBinding_FreteTMSService", Namespace="http://tempuri.org/")]
    public partial class BasicHttpBinding_FreteTMSService : SoapHttpClientProtocol {

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarParticipante", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ParticipanteResponse CadastrarAtualizarParticipante([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ParticipanteRequest requisicao) {
            object[] results = this.Invoke("CadastrarAtualizarParticipante", new object[] { auth, requisicao });
            return ((ParticipanteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public MotoristaResponse CadastrarAtualizarMotorista([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] MotoristaRequest requisicao) {
            object[] results = this.Invoke("CadastrarAtualizarMotorista", new object[] { auth, requisicao });
            return ((MotoristaResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarTransportador", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public TransportadorResponse CadastrarAtualizarTransportador([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] TransportadorRequest requisicao) {
            object[] results = this.Invoke("CadastrarAtualizarTransportador", new object[] { auth, requisicao });
            return ((TransportadorResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CancelarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CancelamentoOperacaoResponse CancelarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CancelamentoOperacaoRequest requisicao) {
            object[] results = this.Invoke("CancelarOperacaoTransporte", new object[] { auth, requisicao });
            return ((CancelamentoOperacaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public OperacaoTransporteResponse CadastrarAtualizarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] OperacaoTransporteRequest requisicao) {
            object[] results = this.Invoke("CadastrarAtualizarOperacaoTransporte", new object[] { auth, requisicao });
            return ((OperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/DeclararOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public DeclaracaoOperacaoTransporteResponse DeclararOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] DeclaracaoOperacaoTransporteRequest requisicao) {
            object[] results = this.Invoke("DeclararOperacaoTransporte", new object[] { auth, requisicao });
            return ((DeclaracaoOperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/EncerrarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public EncerramentoOperacaoTransporteResponse EncerrarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] EncerramentoOperacaoTransporteRequest requisicao) {
            object[] results = this.Invoke("EncerrarOperacaoTransporte", new object[] { auth, requisicao });
            return ((EncerramentoOperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/PagarParcelaIndividual", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public PagamentoParcelaIndividualResponse PagarParcelaIndividual([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] PagamentoParcelaRequest requisicao) {
            object[] results = this.Invoke("PagarParcelaIndividual", new object[] { auth, requisicao });
            return ((PagamentoParcelaIndividualResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/AssociarSubstituirCartao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public AssociacaoSubstituicaoCartaoResponse AssociarSubstituirCartao([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] AssociacaoSubstituicaoCartaoRequest requisicao) {
            object[] results = this.Invoke("AssociarSubstituirCartao", new object[] { auth, requisicao });
            return ((AssociacaoSubstituicaoCartaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/AtualizarPedagioAvulso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public AtualizaCompraValePedagioResponse AtualizarPedagioAvulso([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] AtualizaCompraValePedagioRequest requisicao) {
            object[] results = this.Invoke("AtualizarPedagioAvulso", new object[] { auth, requisicao });
            return ((AtualizaCompraValePedagioResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarCartoesPortador", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public BuscarCartoesResponse BuscarCartoesPortador([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaCartoesRequest requisicao) {
            object[] results = this.Invoke("BuscarCartoesPortador", new object[] { auth, requisicao });
            return ((BuscarCartoesResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarCentroDeCusto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoCentroDeCustoResponse BuscarCentroDeCusto([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaCentroDeCustoRequest requisicao) {
            object[] results = this.Invoke("BuscarCentroDeCusto", new object[] { auth, requisicao });
            return ((ResultadoPaginadoCentroDeCustoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarCombustivelAvulsoCartao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoBuscaCombustivelAvulsoCartaoResponse BuscarCombustivelAvulsoCartao([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaCombustivelAvulsoCartaoRequest requisicao) {
            object[] results = this.Invoke("BuscarCombustivelAvulsoCartao", new object[] { auth, requisicao });
            return ((ResultadoPaginadoBuscaCombustivelAvulsoCartaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarCompraValePedagio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoBuscaCompraValePedagioResponse BuscarCompraValePedagio([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaCompraValePedagioRequest requisicao) {
            object[] results = this.Invoke("BuscarCompraValePedagio", new object[] { auth, requisicao });
            return ((ResultadoPaginadoBuscaCompraValePedagioResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarInformacoesContratacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public BuscaInformacoesContratacaoResponse BuscarInformacoesContratacao([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaInformacoesContratacaoRequest requisicao) {
            object[] results = this.Invoke("BuscarInformacoesContratacao", new object[] { auth, requisicao });
            return ((BuscaInformacoesContratacaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoMotoristaResponse BuscarMotorista([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaMotoristaRequest requisicao) {
            object[] results = this.Invoke("BuscarMotorista", new object[] { auth, requisicao });
            return ((ResultadoPaginadoMotoristaResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoOperacaoTransporteResponse BuscarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaOperacaoTransporteRequest requisicao) {
            object[] results = this.Invoke("BuscarOperacaoTransporte", new object[] { auth, requisicao });
            return ((ResultadoPaginadoOperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarPagamentoAvulsoCartao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoBuscaPagamentoAvulsoCartaoResponse BuscarPagamentoAvulsoCartao([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaPagamentoAvulsoCartaoRequest requisicao) {
            object[] results = this.Invoke("BuscarPagamentoAvulsoCartao", new object[] { auth, requisicao });
            return ((ResultadoPaginadoBuscaPagamentoAvulsoCartaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarParticipante", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoParticipanteResponse BuscarParticipante([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaParticipanteRequest requisicao) {
            object[] results = this.Invoke("BuscarParticipante", new object[] { auth, requisicao });
            return ((ResultadoPaginadoParticipanteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarRoteiro", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoRoteiroResponse BuscarRoteiro([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaRoteiroRequest requisicao) {
            object[] results = this.Invoke("BuscarRoteiro", new object[] { auth, requisicao });
            return ((ResultadoPaginadoRoteiroResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarTerminaisCarregamentoAutorizados", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public BuscaTerminaisCarregamentoAutorizadosResponse BuscarTerminaisCarregamentoAutorizados([XmlElement(IsNullable=true)] AutenticacaoRequest auth) {
            object[] results = this.Invoke("BuscarTerminaisCarregamentoAutorizados", new object[] { auth });
            return ((BuscaTerminaisCarregamentoAutorizadosResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarTransacoesFinanceiras", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoBuscaTransacoesFinanceirasResponse BuscarTransacoesFinanceiras([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaTransacoesFinanceirasRequest requisicao) {
            object[] results = this.Invoke("BuscarTransacoesFinanceiras", new object[] { auth, requisicao });
            return ((ResultadoPaginadoBuscaTransacoesFinanceirasResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/BuscarTransportador", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public TransportadorResponse BuscarTransportador([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] BuscaTransportadorRequest requisicao) {
            object[] results = this.Invoke("BuscarTransportador", new object[] { auth, requisicao });
            return ((TransportadorResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarCentroDeCusto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CentroDeCustoResponse CadastrarAtualizarCentroDeCusto([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CentroDeCustoRequest requisicao) {
            object[] results = this.Invoke("CadastrarAtualizarCentroDeCusto", new object[] { auth, requisicao });
            return ((CentroDeCustoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarDadosQuitacaoOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CadastroAtualizacaoDadosQuitacaoResponse CadastrarAtualizarDadosQuitacaoOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CadastroAtualizacaoDadosQuitacaoRequest requisicao) {
            object[] results = this.Invoke("CadastrarAtualizarDadosQuitacaoOperacaoTransporte", new object[] { auth, requisicao });
            return ((CadastroAtualizacaoDadosQuitacaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarRoteiro", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public RoteiroResponse CadastrarRoteiro([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] RoteiroRequest requisicao) {
            object[] results = this.Invoke("CadastrarRoteiro", new object[] { auth, requisicao });
            return ((RoteiroResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarRoteiroCustomizado", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CadastroRoteiroCustomizadoResponse CadastrarRoteiroCustomizado([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CadastroRoteiroCustomizadoRequest requisicao) {
            object[] results = this.Invoke("CadastrarRoteiroCustomizado", new object[] { auth, requisicao });
            return ((CadastroRoteiroCustomizadoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CalcularValorTabelaFrete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CalculoValorTabelaFreteResponse CalcularValorTabelaFrete([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CalculoValorTabelaFreteRequest requisicao) {
            object[] results = this.Invoke("CalcularValorTabelaFrete", new object[] { auth, requisicao });
            return ((CalculoValorTabelaFreteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CancelarCompraValePedagio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CancelaCompraValePedagioResponse CancelarCompraValePedagio([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CancelaCompraValePedagioRequest requisicao) {
            object[] results = this.Invoke("CancelarCompraValePedagio", new object[] { auth, requisicao });
            return ((CancelaCompraValePedagioResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/ComprarPedagioAvulso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CompraValePedagioResponse ComprarPedagioAvulso([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CompraValePedagioRequest requisicao) {
            object[] results = this.Invoke("ComprarPedagioAvulso", new object[] { auth, requisicao });
            return ((CompraValePedagioResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/ConfirmarPedagioTAG", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ConfirmarPedagioResponse ConfirmarPedagioTAG([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ConfirmacaoPedagioRequest requisicao) {
            object[] results = this.Invoke("ConfirmarPedagioTAG", new object[] { auth, requisicao });
            return ((ConfirmarPedagioResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/ConsultarSituacaoEmpresaTransportadorAntt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ConsultaSituacaoEmpresaTransportadorAnttResponse ConsultarSituacaoEmpresaTransportadorAntt([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ConsultaSituacaoEmpresaTransportadorAnttRequest requisicao) {
            object[] results = this.Invoke("ConsultarSituacaoEmpresaTransportadorAntt", new object[] { auth, requisicao });
            return ((ConsultaSituacaoEmpresaTransportadorAnttResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/ConsultarSituacaoTransportadorAntt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ConsultaSituacaoTransportadorAnttResponse ConsultarSituacaoTransportadorAntt([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ConsultaSituacaoTransportadorAnttRequest requisicao) {
            object[] results = this.Invoke("ConsultarSituacaoTransportadorAntt", new object[] { auth, requisicao });
            return ((ConsultaSituacaoTransportadorAnttResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/EmitirDocumento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public EmissaoDocumentoResponse EmitirDocumento([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] EmissaoDocumentoRequest requisicao) {
            object[] results = this.Invoke("EmitirDocumento", new object[] { auth, requisicao });
            return ((EmissaoDocumentoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/FinalizarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public FinalizacaoOperacaoTransporteResponse FinalizarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] FinalizacaoOperacaoTransporteRequest requisicao) {
            object[] results = this.Invoke("FinalizarOperacaoTransporte", new object[] { auth, requisicao });
            return ((FinalizacaoOperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/GerarTokenParaAcesso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public GeraTokenParaAcessoResponse GerarTokenParaAcesso([XmlElement(IsNullable=true)] AutenticacaoRequest auth) {
            object[] results = this.Invoke("GerarTokenParaAcesso", new object[] { auth });
            return ((GeraTokenParaAcessoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/ListarRotas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ResultadoPaginadoListarRotasClienteResponse ListarRotas([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ListarRotaClienteRequest requisicao) {
            object[] results = this.Invoke("ListarRotas", new object[] { auth, requisicao });
            return ((ResultadoPaginadoListarRotasClienteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/ObterCustoRota", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ObtencaoCustoRotaResponse ObterCustoRota([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ObtencaoCustoRotaRequest requisicao) {
            object[] results = this.Invoke("ObterCustoRota", new object[] { auth, requisicao });
            return ((ObtencaoCustoRotaResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/ObterDetalhesQuitacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public DetalhesQuitacaoResponse ObterDetalhesQuitacao([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ObterDetalhesQuitacaoRequest requisicao) {
            object[] results = this.Invoke("ObterDetalhesQuitacao", new object[] { auth, requisicao });
            return ((DetalhesQuitacaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/ObterInformacaoCartao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public InformacaoCartaoResponse ObterInformacaoCartao([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] InformacaoCartaoRequest requisicao) {
            object[] results = this.Invoke("ObterInformacaoCartao", new object[] { auth, requisicao });
            return ((InformacaoCartaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/RealizarPagamentoAvulsoCartao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public PagamentoAvulsoCartaoResponse RealizarPagamentoAvulsoCartao([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] PagamentoAvulsoCartaoRequest requisicao) {
            object[] results = this.Invoke("RealizarPagamentoAvulsoCartao", new object[] { auth, requisicao });
            return ((PagamentoAvulsoCartaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/RealizarPagamentoCombustivelAvulsoCartao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CombustivelAvulsoCartaoResponse RealizarPagamentoCombustivelAvulsoCartao([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CombustivelAvulsoCartaoRequest requisicao) {
            object[] results = this.Invoke("RealizarPagamentoCombustivelAvulsoCartao", new object[] { auth, requisicao });
            return ((CombustivelAvulsoCartaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/RegistrarParcelaAdicional", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ParcelaAdicionalResponse RegistrarParcelaAdicional([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ParcelaAdicionalRequest requisicao) {
            object[] results = this.Invoke("RegistrarParcelaAdicional", new object[] { auth, requisicao });
            return ((ParcelaAdicionalResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/RetificarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public RetificacaoOperacaoTransporteResponse RetificarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] RetificacaoOperacaoTransporteRequest requisicao) {
            object[] results = this.Invoke("RetificarOperacaoTransporte", new object[] { auth, requisicao });
            return ((RetificacaoOperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/TrocarPlacaCompraValePedagioTAG", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public TrocaPlacaCompraValePedagioTAGResponse TrocarPlacaCompraValePedagioTAG([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] TrocaPlacaCompraValePedagioTAGRequest requisicao) {
            object[] results = this.Invoke("TrocarPlacaCompraValePedagioTAG", new object[] { auth, requisicao });
            return ((TrocaPlacaCompraValePedagioTAGResponse)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class AutenticacaoRequest {

        [XmlElement(IsNullable=true)]
        public string Usuario { get; set; }

        [XmlElement(IsNullable=true)]
        public string Senha { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ParticipanteRequest {

        [XmlElement(IsNullable=true)]
        public bool? Ativo { get; set; }

        [XmlIgnore()]
        public bool AtivoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Bairro { get; set; }

        [XmlElement(IsNullable=true)]
        public string CEP { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }

        [XmlElement(IsNullable=true)]
        public string Email { get; set; }

        [XmlElement(IsNullable=true)]
        public string Endereco { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdDmTipoPessoa { get; set; }

        [XmlIgnore()]
        public bool IdDmTipoPessoaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdParticipante { get; set; }

        [XmlIgnore()]
        public bool IdParticipanteSpecified { get; set; }

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nome { get; set; }

        [XmlElement(IsNullable=true)]
        public string RazaoSocial { get; set; }

        [XmlElement(IsNullable=true)]
        public string Telefone { get; set; }

        [XmlElement(IsNullable=true)]
        public string TelefoneCelular { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ParticipanteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class MotoristaRequest {

        [XmlElement(IsNullable=true)]
        public bool? Ativo { get; set; }

        [XmlIgnore()]
        public bool AtivoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Bairro { get; set; }

        [XmlElement(IsNullable=true)]
        public string CEP { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPF { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJTransportador { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoAgencia { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoBanco { get; set; }

        [XmlElement(IsNullable=true)]
        public int? CodigoIBGEMunicipio { get; set; }

        [XmlIgnore()]
        public bool CodigoIBGEMunicipioSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ContaCorrente { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataNascimento { get; set; }

        [XmlIgnore()]
        public bool DataNascimentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Email { get; set; }

        [XmlElement(IsNullable=true)]
        public string Endereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string EnderecoComplemento { get; set; }

        [XmlElement(IsNullable=true)]
        public string EstadoCivil { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? FlagContaPoupanca { get; set; }

        [XmlIgnore()]
        public bool FlagContaPoupancaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdMotorista { get; set; }

        [XmlIgnore()]
        public bool IdMotoristaSpecified { get; set; }

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nacionalidade { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nome { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeMae { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomePai { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroEndereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroRG { get; set; }

        [XmlElement(IsNullable=true)]
        public string OrgaoEmissorRg { get; set; }

        [XmlElement(IsNullable=true)]
        public string Sexo { get; set; }

        [XmlElement(IsNullable=true)]
        public string Sobrenome { get; set; }

        [XmlElement(IsNullable=true)]
        public string Telefone { get; set; }

        [XmlElement(IsNullable=true)]
        public string TelefoneCelular { get; set; }

        [XmlElement(IsNullable=true)]
        public string VariacaoContaPoupanca { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class MotoristaResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class TransportadorRequest {

        [XmlElement(IsNullable=true)]
        public string Bairro { get; set; }

        [XmlElement(IsNullable=true)]
        public string CEP { get; set; }

        [XmlElement(IsNullable=true)]
        public string CNH { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string CargoContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoAgencia { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoBanco { get; set; }

        [XmlElement(IsNullable=true)]
        public int? CodigoIBGEMunicipio { get; set; }

        [XmlIgnore()]
        public bool CodigoIBGEMunicipioSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ContaCorrente { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataInscricao { get; set; }

        [XmlIgnore()]
        public bool DataInscricaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataNascimento { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataNascimentoContato { get; set; }

        [XmlIgnore()]
        public bool DataNascimentoContatoSpecified { get; set; }

        [XmlIgnore()]
        public bool DataNascimentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataValidadeCNH { get; set; }

        [XmlIgnore()]
        public bool DataValidadeCNHSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string DigitoAgencia { get; set; }

        [XmlElement(IsNullable=true)]
        public string DigitoContaCorrente { get; set; }

        [XmlElement(IsNullable=true)]
        public string Email { get; set; }

        [XmlElement(IsNullable=true)]
        public string EmailContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string Endereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string EnderecoComplemento { get; set; }

        [XmlElement(IsNullable=true)]
        public int? EstadoCivil { get; set; }

        [XmlIgnore()]
        public bool EstadoCivilSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? FlagContaPoupanca { get; set; }

        [XmlIgnore()]
        public bool FlagContaPoupancaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdDmAtividadeEconomica { get; set; }

        [XmlIgnore()]
        public bool IdDmAtividadeEconomicaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string IdentificadorEndereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string InscricaoEstadual { get; set; }

        [XmlElement(IsNullable=true)]
        public string InscricaoMunicipal { get; set; }

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nacionalidade { get; set; }

        [XmlElement(IsNullable=true)]
        public string Naturalidade { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nome { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeFantasia { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroEndereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string OrgaoEmissorRg { get; set; }

        [XmlElement(IsNullable=true)]
        public string OrgaoEmissorRgContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string RG { get; set; }

        [XmlElement(IsNullable=true)]
        public string RGContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string RNTRC { get; set; }

        [XmlElement(IsNullable=true)]
        public string RazaoSocial { get; set; }

        [XmlElement(IsNullable=true)]
        public string Sexo { get; set; }

        [XmlElement(IsNullable=true)]
        public string Sobrenome { get; set; }

        [XmlElement(IsNullable=true)]
        public long? TelefoneCelular { get; set; }

        [XmlElement(IsNullable=true)]
        public long? TelefoneCelularContato { get; set; }

        [XmlIgnore()]
        public bool TelefoneCelularContatoSpecified { get; set; }

        [XmlIgnore()]
        public bool TelefoneCelularSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public long? TelefoneFixo { get; set; }

        [XmlElement(IsNullable=true)]
        public long? TelefoneFixoContato { get; set; }

        [XmlIgnore()]
        public bool TelefoneFixoContatoSpecified { get; set; }

        [XmlIgnore()]
        public bool TelefoneFixoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string TipoCNH { get; set; }

        [XmlElement(IsNullable=true)]
        public string Usuario { get; set; }

        [XmlElement(IsNullable=true)]
        public int? VariacaoContaPoupanca { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class TransportadorResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CancelamentoOperacaoRequest {

        public int IdOperacao { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string MotivoCancelamento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CancelamentoOperacaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        public int IdCancelamentoOperacaoTransporte { get; set; }

        [XmlElement(IsNullable=true)]
        public string ProtocoloCancelamento { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataCancelamento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteRequest {

        [XmlElement(IsNullable=true)]
        public string CPFCNPJContratado { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJParticipanteConsignatario { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJParticipanteDestinatario { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJParticipanteSubcontratante { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFMotorista { get; set; }

        [XmlElement(IsNullable=true)]
        public int? CategoriaVeiculo { get; set; }

        [XmlIgnore()]
        public bool CategoriaVeiculoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoCentroDeCusto { get; set; }

        public object DadosQuitacao { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataHoraInicio { get; set; }

        [XmlIgnore()]
        public bool DataHoraInicioSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataHoraTermino { get; set; }

        [XmlIgnore()]
        public bool DataHoraTerminoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? DeduzirImpostos { get; set; }

        [XmlIgnore()]
        public bool DeduzirImpostosSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string DocumentoValePedagio { get; set; }

        [XmlElement(IsNullable=true)]
        public string IdIntegrador { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdRotaModelo { get; set; }

        [XmlIgnore()]
        public bool IdRotaModeloSpecified { get; set; }

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ItemFinanceiro { get; set; }

        [XmlArray(IsNullable=true)]
        public ParticipanteDestinatarioAdicionalRequest[] ListaDestinatariosAdicionais { get; set; }

        [XmlElement(IsNullable=true)]
        public int? ModoCompraValePedagio { get; set; }

        [XmlIgnore()]
        public bool ModoCompraValePedagioSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioDestinoCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioDestinoCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioOrigemCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioOrigemCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string NCM { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeMotorista { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroCartaoValePedagio { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroLacreTransporteCombustivel { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? ParcelaUnica { get; set; }

        [XmlIgnore()]
        public bool ParcelaUnicaSpecified { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteParcelaRequest[] Parcelas { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? PesoCarga { get; set; }

        [XmlIgnore()]
        public bool PesoCargaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? ProprietarioCarga { get; set; }

        [XmlIgnore()]
        public bool ProprietarioCargaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeTarifasBancarias { get; set; }

        [XmlIgnore()]
        public bool QuantidadeTarifasBancariasSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? Quitacao { get; set; }

        [XmlIgnore()]
        public bool QuitacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string RNTRCMotorista { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? TarifasBancarias { get; set; }

        [XmlIgnore()]
        public bool TarifasBancariasSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? TipoOperacao { get; set; }

        [XmlIgnore()]
        public bool TipoOperacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorCombustivel { get; set; }

        [XmlIgnore()]
        public bool ValorCombustivelSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorDescontoAntecipado { get; set; }

        [XmlIgnore()]
        public bool ValorDescontoAntecipadoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorDespesas { get; set; }

        [XmlIgnore()]
        public bool ValorDespesasSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorFrete { get; set; }

        [XmlIgnore()]
        public bool ValorFreteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorImpostoINSS { get; set; }

        [XmlIgnore()]
        public bool ValorImpostoINSSSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorImpostoIRRF { get; set; }

        [XmlIgnore()]
        public bool ValorImpostoIRRFSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorImpostoIcmsIssqn { get; set; }

        [XmlIgnore()]
        public bool ValorImpostoIcmsIssqnSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorImpostoSestSenat { get; set; }

        [XmlIgnore()]
        public bool ValorImpostoSestSenatSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorPedagio { get; set; }

        [XmlIgnore()]
        public bool ValorPedagioSpecified { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteVeiculoRequest[] Veiculos { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public string CIOT { get; set; }

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        public int IdOperacaoTransporte { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteParcelasResponse[] Parcelas { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteParcelasResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteParcelaRequest {

        [XmlElement(IsNullable=true)]
        public string AgenciaDeposito { get; set; }

        [XmlElement(IsNullable=true)]
        public string CartaoPagamento { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoBanco { get; set; }

        [XmlElement(IsNullable=true)]
        public string ContaDeposito { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataVencimento { get; set; }

        [XmlIgnore()]
        public bool DataVencimentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string DescricaoParcela { get; set; }

        [XmlElement(IsNullable=true)]
        public string DigitoContaDeposito { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? FlagContaPoupanca { get; set; }

        [XmlIgnore()]
        public bool FlagContaPoupancaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? FormaPagamento { get; set; }

        [XmlIgnore()]
        public bool FormaPagamentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporteParcela { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteParcelaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ItemFinanceiroParcela { get; set; }

        [XmlElement(IsNullable=true)]
        public int? NumeroParcela { get; set; }

        [XmlIgnore()]
        public bool NumeroParcelaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? ProcessarAutomaticamente { get; set; }

        [XmlIgnore()]
        public bool ProcessarAutomaticamenteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? TipoDaParcela { get; set; }

        [XmlIgnore()]
        public bool TipoDaParcelaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? Valor { get; set; }

        [XmlIgnore()]
        public bool ValorSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? VariacaoContaPoupanca { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteVeiculoRequest {

        [XmlElement(IsNullable=true)]
        public string Placa { get; set; }

        [XmlElement(IsNullable=true)]
        public string RNTRC { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class DeclaracaoOperacaoTransporteRequest {

        public int IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class DeclaracaoOperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroCIOT { get; set; }

        public int IdOperacaoTransporte { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class EncerramentoOperacaoTransporteRequest {

        public int CodigoOperacao { get; set; }

        [XmlIgnore()]
        public bool CodigoOperacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ObservacaoAvariaContratante { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? Retificacao { get; set; }

        [XmlArray(IsNullable=true)]
        public object[] Viagens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class EncerramentoOperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        public int IdEncerramentoOperacaoTransporte { get; set; }

        [XmlElement(IsNullable=true)]
        public string ProtocoloEncerramento { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataEncerramento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class PagamentoParcelaRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class PagamentoParcelaIndividualResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class AssociacaoSubstituicaoCartaoRequest {

        [XmlElement(IsNullable=true)]
        public string CnpjCartaoEmpresarial { get; set; }

        [XmlElement(IsNullable=true)]
        public string CpfPortadorCartao { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MotivoCancelamento { get; set; }

        [XmlIgnore()]
        public bool MotivoCancelamentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroNovoCartao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class AssociacaoSubstituicaoCartaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class AtualizaCompraValePedagioRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Placa { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class AtualizaCompraValePedagioResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaCartoesRequest {

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscarCartoesResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        [XmlArray(IsNullable=true)]
        public CartaoResponse[] ListaCartoesAtivos { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaCentroDeCustoRequest {

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoCentroDeCustoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaCombustivelAvulsoCartaoRequest {

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoBuscaCombustivelAvulsoCartaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaCompraValePedagioRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoBuscaCompraValePedagioResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaInformacoesContratacaoRequest {

        [XmlElement(IsNullable=true)]
        public string CpfCnpj { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaInformacoesContratacaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaMotoristaRequest {

        [XmlElement(IsNullable=true)]
        public bool? Ativo { get; set; }

        [XmlIgnore()]
        public bool AtivoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPF { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdMotorista { get; set; }

        [XmlIgnore()]
        public bool IdMotoristaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoMotoristaResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaOperacaoTransporteRequest {

        [XmlElement(IsNullable=true)]
        public string CIOT { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdOperacao { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? StatusOperacao { get; set; }

        [XmlIgnore()]
        public bool StatusOperacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoOperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteItemResponse[] Itens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaPagamentoAvulsoCartaoRequest {

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoBuscaPagamentoAvulsoCartaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaParticipanteRequest {

        [XmlElement(IsNullable=true)]
        public bool? Ativo { get; set; }

        [XmlIgnore()]
        public bool AtivoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdParticipante { get; set; }

        [XmlIgnore()]
        public bool IdParticipanteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoParticipanteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaRoteiroRequest {

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoRoteiroResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaTerminaisCarregamentoAutorizadosResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaTransacoesFinanceirasRequest {

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataFimPeriodo { get; set; }

        [XmlIgnore()]
        public bool DataFimPeriodoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataInicioPeriodo { get; set; }

        [XmlIgnore()]
        public bool DataInicioPeriodoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdEntidadeTransacaoFinanceira { get; set; }

        [XmlIgnore()]
        public bool IdEntidadeTransacaoFinanceiraSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? Pago { get; set; }

        [XmlIgnore()]
        public bool PagoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? TipoBuscaUnitaria { get; set; }

        [XmlIgnore()]
        public bool TipoBuscaUnitariaSpecified { get; set; }

        public int TipoTransacaoFinanceira { get; set; }

        [XmlIgnore()]
        public bool TipoTransacaoFinanceiraSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoBuscaTransacoesFinanceirasResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class BuscaTransportadorRequest {

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CentroDeCustoRequest {

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Descricao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CentroDeCustoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CadastroAtualizacaoDadosQuitacaoRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public DadosQuitacaoFreteRequest DadosQuitacao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CadastroAtualizacaoDadosQuitacaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class RoteiroRequest {

        [XmlElement(IsNullable=true)]
        public string Nome { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioOrigemCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioOrigemCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioDestinoCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioDestinoCodigoIBGESpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class RoteiroResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CadastroRoteiroCustomizadoRequest {

        [XmlElement(IsNullable=true)]
        public string Nome { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioOrigemCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioOrigemCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioDestinoCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioDestinoCodigoIBGESpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CadastroRoteiroCustomizadoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CalculoValorTabelaFreteRequest {

        [XmlElement(IsNullable=true)]
        public int? MunicipioOrigemCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioOrigemCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioDestinoCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioDestinoCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? CategoriaVeiculo { get; set; }

        [XmlIgnore()]
        public bool CategoriaVeiculoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? PesoCarga { get; set; }

        [XmlIgnore()]
        public bool PesoCargaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CalculoValorTabelaFreteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CancelaCompraValePedagioRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CancelaCompraValePedagioResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CompraValePedagioRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Placa { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CompraValePedagioResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ConfirmacaoPedagioRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ConfirmarPedagioResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ConsultaSituacaoEmpresaTransportadorAnttRequest {

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }

        [XmlElement(IsNullable=true)]
        public string RNTRC { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ConsultaSituacaoEmpresaTransportadorAnttResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ConsultaSituacaoTransportadorAnttRequest {

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }

        [XmlElement(IsNullable=true)]
        public string RNTRC { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ConsultaSituacaoTransportadorAnttResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class EmissaoDocumentoRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class EmissaoDocumentoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class FinalizacaoOperacaoTransporteRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class FinalizacaoOperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class GeraTokenParaAcessoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ListarRotaClienteRequest {

        [XmlElement(IsNullable=true)]
        public int? NumeroPagina { get; set; }

        [XmlIgnore()]
        public bool NumeroPaginaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeItensPorPagina { get; set; }

        [XmlIgnore()]
        public bool QuantidadeItensPorPaginaSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ResultadoPaginadoListarRotasClienteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ObtencaoCustoRotaRequest {

        [XmlElement(IsNullable=true)]
        public int? MunicipioOrigemCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioOrigemCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioDestinoCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioDestinoCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? CategoriaVeiculo { get; set; }

        [XmlIgnore()]
        public bool CategoriaVeiculoSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ObtencaoCustoRotaResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ObterDetalhesQuitacaoRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class DetalhesQuitacaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class InformacaoCartaoRequest {

        [XmlElement(IsNullable=true)]
        public string NumeroCartao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class InformacaoCartaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        [XmlElement(IsNullable=true)]
        public InformacaoPortadorResponse InfoPortador { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? Vinculado { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class PagamentoAvulsoCartaoRequest {

        [XmlElement(IsNullable=true)]
        public string Comentario { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdCentroDeCusto { get; set; }

        [XmlIgnore()]
        public bool IdCentroDeCustoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string IdIntegrador { get; set; }

        [XmlElement(IsNullable=true)]
        public string ItemFinanceiro { get; set; }

        [XmlElement(IsNullable=true)]
        public long? NSU { get; set; }

        [XmlIgnore()]
        public bool NSUSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroCartao { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroDocumentoEmbarque { get; set; }

        [XmlElement(IsNullable=true)]
        public string Placa { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? ProcessarManualmente { get; set; }

        [XmlIgnore()]
        public bool ProcessarManualmenteSpecified { get; set; }

        public decimal Valor { get; set; }

        [XmlIgnore()]
        public bool ValorSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class PagamentoAvulsoCartaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CombustivelAvulsoCartaoRequest {

        [XmlElement(IsNullable=true)]
        public string NumeroCartao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CombustivelAvulsoCartaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ParcelaAdicionalRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteParcelaRequest[] Parcelas { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ParcelaAdicionalResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class RetificacaoOperacaoTransporteRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteParcelaRequest[] Parcelas { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteVeiculoRequest[] Veiculos { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class RetificacaoOperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class TrocaPlacaCompraValePedagioTAGRequest {

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Placa { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class TrocaPlacaCompraValePedagioTAGResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ParticipanteDestinatarioAdicionalRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class DadosQuitacaoFreteRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class Request {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class Requisicao {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CartaoResponse {

        [XmlElement(IsNullable=true)]
        public string NumeroCartao { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class InformacaoPortadorResponse {

        [XmlElement(IsNullable=true)]
        public string Cpf { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeCompleto { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteItemResponse {

        [XmlElement(IsNullable=true)]
        public string CIOT { get; set; }

        [XmlElement(IsNullable=true)]
        public string StatusOperacao { get; set; }

        public int IdOperacaoTransporte { get; set; }

        [XmlElement(IsNullable=true)]
        public string MensagemRetorno { get; set; }
    }
}
