namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap")]
    public interface IntegracaoSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTipoCarga", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaResponse ConsultarTipoCarga(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiotGerado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoResponse ConsultarCiotGerado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteResponse DeclararOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporteNFavorecidos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteNFavorecidosResponse DeclararOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteNFavorecidosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporteAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteAssinadoResponse DeclararOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EncerrarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteResponse EncerrarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteResponse RetificarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporteNFavorecidos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidosResponse RetificarOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporteAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteAssinadoResponse RetificarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteResponse CancelarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarOperacaoTransporteAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteAssinadoResponse CancelarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoResponse ConsultarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPagamentoAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoAssinadoResponse ConsultarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReenviarEfetivacaoPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoResponse ReenviarEfetivacaoPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReenviarEfetivacaoPagamentoAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoResponse ReenviarEfetivacaoPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotResponse ConsultarCiot(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiotStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotStatusResponse ConsultarCiotStatus(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiotAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotAssinadoResponse ConsultarCiotAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTransportador", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorResponse ConsultarTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTransportadorAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorAssinadoResponse ConsultarTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarFrotaTransportador", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorResponse ConsultarFrotaTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarFrotaTransportadorAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorAssinadoResponse ConsultarFrotaTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AdicionarPagamentos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosResponse AdicionarPagamentos(DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AdicionarPagamentosAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosAssinadoResponse AdicionarPagamentosAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoResponse CancelarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarPagamentoAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoAssinadoResponse CancelarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AprovarPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoResponse AprovarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AprovarPagamentoAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoAssinadoResponse AprovarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoAssinadoRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTipoCarga", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTipoCargaRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTipoCargaResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTipoCargaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaRetorno ConsultarTipoCargaResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotGerado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotGeradoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string NumeroCiot;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int AnoDeclaracao;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotGeradoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotGeradoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoRetorno ConsultarCiotGeradoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegrada declararCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteNFavorecidos", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteNFavorecidosRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegradaNFavorecidos declararCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteNFavorecidosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteNFavorecidosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteNFavorecidosResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegrada declararCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DeclararOperacaoTransporteAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EncerrarOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EncerrarOperacaoTransporteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporte encerrarCiot;
        
        public EncerrarOperacaoTransporteRequest() {
        }
        
        public EncerrarOperacaoTransporteRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporte encerrarCiot) {
            this.Autenticacao = Autenticacao;
            this.encerrarCiot = encerrarCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EncerrarOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EncerrarOperacaoTransporteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteRetorno EncerrarOperacaoTransporteResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporte retificarCiot;
        
        public RetificarOperacaoTransporteRequest() {
        }
        
        public RetificarOperacaoTransporteRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporte retificarCiot) {
            this.Autenticacao = Autenticacao;
            this.retificarCiot = retificarCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteNFavorecidos", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteNFavorecidosRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidos retificarCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteNFavorecidosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteNFavorecidosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteNFavorecidosResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporte retificarCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string RetificarOperacaoTransporteAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarOperacaoTransporteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporte cancelarCiot;
        
        public CancelarOperacaoTransporteRequest() {
        }
        
        public CancelarOperacaoTransporteRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporte cancelarCiot) {
            this.Autenticacao = Autenticacao;
            this.cancelarCiot = cancelarCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarOperacaoTransporteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteRetorno CancelarOperacaoTransporteResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarOperacaoTransporteAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarOperacaoTransporteAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporte cancelarCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarOperacaoTransporteAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarOperacaoTransporteAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string CancelarOperacaoTransporteAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarPagamento", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarPagamentoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento;
        
        public ConsultarPagamentoRequest() {
        }
        
        public ConsultarPagamentoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento) {
            this.Autenticacao = Autenticacao;
            this.consultarPagamento = consultarPagamento;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarPagamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoWs[] ConsultarPagamentoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarPagamentoAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarPagamentoAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarPagamentoAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarPagamentoAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ConsultarPagamentoAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReenviarEfetivacaoPagamento", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReenviarEfetivacaoPagamentoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReenviarEfetivacaoPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReenviarEfetivacaoPagamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ReenviarEfetivacaoPagamentoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReenviarEfetivacaoPagamentoAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReenviarEfetivacaoPagamentoAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoRetorno ret;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReenviarEfetivacaoPagamentoAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReenviarEfetivacaoPagamentoAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ReenviarEfetivacaoPagamentoAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiot", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string numeroCiot;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string codigoTransportadora;
        
        public ConsultarCiotRequest() {
        }
        
        public ConsultarCiotRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string numeroCiot, string codigoTransportadora) {
            this.Autenticacao = Autenticacao;
            this.numeroCiot = numeroCiot;
            this.codigoTransportadora = codigoTransportadora;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Ciot ConsultarCiotResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotStatus", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string dataInicial;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string dataFinal;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotStatusResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Ciot[] ConsultarCiotStatusResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string numeroCiot;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string codigoTransportadora;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ConsultarCiotAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTransportador", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTransportadorRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string cnpjTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string rntrcTransportador;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTransportadorResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTransportadorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.TransportadorWs ConsultarTransportadorResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTransportadorAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTransportadorAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string cnpjTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string rntrcTransportador;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTransportadorAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTransportadorAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ConsultarTransportadorAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarFrotaTransportador", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarFrotaTransportadorRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string cnpjTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string rntrcTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.placasPlaca[] placas;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarFrotaTransportadorResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarFrotaTransportadorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.FrotaTransportadorWs ConsultarFrotaTransportadorResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarFrotaTransportadorAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarFrotaTransportadorAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string cnpjTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string rntrcTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.placasPlaca[] placas;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarFrotaTransportadorAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarFrotaTransportadorAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ConsultarFrotaTransportadorAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdicionarPagamentos", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AdicionarPagamentosRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentosWS pagamentos;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdicionarPagamentosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AdicionarPagamentosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosRetorno AdicionarPagamentosResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdicionarPagamentosAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AdicionarPagamentosAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentosWS pagamentos;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdicionarPagamentosAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AdicionarPagamentosAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AdicionarPagamentosAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarPagamento", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarPagamentoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoWs cancelamento;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarPagamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoRetorno CancelarPagamentoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarPagamentoAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarPagamentoAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoWs cancelamento;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarPagamentoAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarPagamentoAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string CancelarPagamentoAssinadoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AprovarPagamento", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AprovarPagamentoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int IDPagamento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string CodigoTransportadora;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AprovarPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AprovarPagamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AprovarPagamentoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AprovarPagamentoAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AprovarPagamentoAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int IDPagamento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string CodigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoRetorno ret;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AprovarPagamentoAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AprovarPagamentoAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AprovarPagamentoAssinadoResult;
    }
}
