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
        
        public ConsultarTipoCargaRequest() {
        }
        
        public ConsultarTipoCargaRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora) {
            this.Autenticacao = Autenticacao;
            this.codigoTransportadora = codigoTransportadora;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTipoCargaResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTipoCargaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaRetorno ConsultarTipoCargaResult;
        
        public ConsultarTipoCargaResponse() {
        }
        
        public ConsultarTipoCargaResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaRetorno ConsultarTipoCargaResult) {
            this.ConsultarTipoCargaResult = ConsultarTipoCargaResult;
        }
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
        
        public ConsultarCiotGeradoRequest() {
        }
        
        public ConsultarCiotGeradoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string NumeroCiot, int AnoDeclaracao) {
            this.Autenticacao = Autenticacao;
            this.codigoTransportadora = codigoTransportadora;
            this.NumeroCiot = NumeroCiot;
            this.AnoDeclaracao = AnoDeclaracao;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotGeradoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotGeradoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoRetorno ConsultarCiotGeradoResult;
        
        public ConsultarCiotGeradoResponse() {
        }
        
        public ConsultarCiotGeradoResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoRetorno ConsultarCiotGeradoResult) {
            this.ConsultarCiotGeradoResult = ConsultarCiotGeradoResult;
        }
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
        
        public DeclararOperacaoTransporteRequest() {
        }
        
        public DeclararOperacaoTransporteRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegrada declararCiot) {
            this.Autenticacao = Autenticacao;
            this.declararCiot = declararCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteResult;
        
        public DeclararOperacaoTransporteResponse() {
        }
        
        public DeclararOperacaoTransporteResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteResult) {
            this.DeclararOperacaoTransporteResult = DeclararOperacaoTransporteResult;
        }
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
        
        public DeclararOperacaoTransporteNFavorecidosRequest() {
        }
        
        public DeclararOperacaoTransporteNFavorecidosRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegradaNFavorecidos declararCiot) {
            this.Autenticacao = Autenticacao;
            this.declararCiot = declararCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteNFavorecidosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteNFavorecidosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteNFavorecidosResult;
        
        public DeclararOperacaoTransporteNFavorecidosResponse() {
        }
        
        public DeclararOperacaoTransporteNFavorecidosResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteNFavorecidosResult) {
            this.DeclararOperacaoTransporteNFavorecidosResult = DeclararOperacaoTransporteNFavorecidosResult;
        }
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
        
        public DeclararOperacaoTransporteAssinadoRequest() {
        }
        
        public DeclararOperacaoTransporteAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegrada declararCiot) {
            this.Autenticacao = Autenticacao;
            this.declararCiot = declararCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DeclararOperacaoTransporteAssinadoResult;
        
        public DeclararOperacaoTransporteAssinadoResponse() {
        }
        
        public DeclararOperacaoTransporteAssinadoResponse(string DeclararOperacaoTransporteAssinadoResult) {
            this.DeclararOperacaoTransporteAssinadoResult = DeclararOperacaoTransporteAssinadoResult;
        }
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
        
        public EncerrarOperacaoTransporteResponse() {
        }
        
        public EncerrarOperacaoTransporteResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteRetorno EncerrarOperacaoTransporteResult) {
            this.EncerrarOperacaoTransporteResult = EncerrarOperacaoTransporteResult;
        }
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
        
        public RetificarOperacaoTransporteResponse() {
        }
        
        public RetificarOperacaoTransporteResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteResult) {
            this.RetificarOperacaoTransporteResult = RetificarOperacaoTransporteResult;
        }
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
        
        public RetificarOperacaoTransporteNFavorecidosRequest() {
        }
        
        public RetificarOperacaoTransporteNFavorecidosRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidos retificarCiot) {
            this.Autenticacao = Autenticacao;
            this.retificarCiot = retificarCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteNFavorecidosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteNFavorecidosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteNFavorecidosResult;
        
        public RetificarOperacaoTransporteNFavorecidosResponse() {
        }
        
        public RetificarOperacaoTransporteNFavorecidosResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteNFavorecidosResult) {
            this.RetificarOperacaoTransporteNFavorecidosResult = RetificarOperacaoTransporteNFavorecidosResult;
        }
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
        
        public RetificarOperacaoTransporteAssinadoRequest() {
        }
        
        public RetificarOperacaoTransporteAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporte retificarCiot) {
            this.Autenticacao = Autenticacao;
            this.retificarCiot = retificarCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string RetificarOperacaoTransporteAssinadoResult;
        
        public RetificarOperacaoTransporteAssinadoResponse() {
        }
        
        public RetificarOperacaoTransporteAssinadoResponse(string RetificarOperacaoTransporteAssinadoResult) {
            this.RetificarOperacaoTransporteAssinadoResult = RetificarOperacaoTransporteAssinadoResult;
        }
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
        
        public CancelarOperacaoTransporteResponse() {
        }
        
        public CancelarOperacaoTransporteResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteRetorno CancelarOperacaoTransporteResult) {
            this.CancelarOperacaoTransporteResult = CancelarOperacaoTransporteResult;
        }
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
        
        public CancelarOperacaoTransporteAssinadoRequest() {
        }
        
        public CancelarOperacaoTransporteAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporte cancelarCiot) {
            this.Autenticacao = Autenticacao;
            this.cancelarCiot = cancelarCiot;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarOperacaoTransporteAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarOperacaoTransporteAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string CancelarOperacaoTransporteAssinadoResult;
        
        public CancelarOperacaoTransporteAssinadoResponse() {
        }
        
        public CancelarOperacaoTransporteAssinadoResponse(string CancelarOperacaoTransporteAssinadoResult) {
            this.CancelarOperacaoTransporteAssinadoResult = CancelarOperacaoTransporteAssinadoResult;
        }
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
        
        public ConsultarPagamentoResponse() {
        }
        
        public ConsultarPagamentoResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoWs[] ConsultarPagamentoResult) {
            this.ConsultarPagamentoResult = ConsultarPagamentoResult;
        }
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
        
        public ConsultarPagamentoAssinadoRequest() {
        }
        
        public ConsultarPagamentoAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento) {
            this.Autenticacao = Autenticacao;
            this.consultarPagamento = consultarPagamento;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarPagamentoAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarPagamentoAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ConsultarPagamentoAssinadoResult;
        
        public ConsultarPagamentoAssinadoResponse() {
        }
        
        public ConsultarPagamentoAssinadoResponse(string ConsultarPagamentoAssinadoResult) {
            this.ConsultarPagamentoAssinadoResult = ConsultarPagamentoAssinadoResult;
        }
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
        
        public ReenviarEfetivacaoPagamentoRequest() {
        }
        
        public ReenviarEfetivacaoPagamentoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento) {
            this.Autenticacao = Autenticacao;
            this.consultarPagamento = consultarPagamento;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReenviarEfetivacaoPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReenviarEfetivacaoPagamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ReenviarEfetivacaoPagamentoResult;
        
        public ReenviarEfetivacaoPagamentoResponse() {
        }
        
        public ReenviarEfetivacaoPagamentoResponse(bool ReenviarEfetivacaoPagamentoResult) {
            this.ReenviarEfetivacaoPagamentoResult = ReenviarEfetivacaoPagamentoResult;
        }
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
        
        public ReenviarEfetivacaoPagamentoAssinadoRequest() {
        }
        
        public ReenviarEfetivacaoPagamentoAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento, DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoRetorno ret) {
            this.Autenticacao = Autenticacao;
            this.consultarPagamento = consultarPagamento;
            this.ret = ret;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReenviarEfetivacaoPagamentoAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReenviarEfetivacaoPagamentoAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ReenviarEfetivacaoPagamentoAssinadoResult;
        
        public ReenviarEfetivacaoPagamentoAssinadoResponse() {
        }
        
        public ReenviarEfetivacaoPagamentoAssinadoResponse(string ReenviarEfetivacaoPagamentoAssinadoResult) {
            this.ReenviarEfetivacaoPagamentoAssinadoResult = ReenviarEfetivacaoPagamentoAssinadoResult;
        }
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
        
        public ConsultarCiotResponse() {
        }
        
        public ConsultarCiotResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.Ciot ConsultarCiotResult) {
            this.ConsultarCiotResult = ConsultarCiotResult;
        }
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
        
        public ConsultarCiotStatusRequest() {
        }
        
        public ConsultarCiotStatusRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string status, string dataInicial, string dataFinal) {
            this.Autenticacao = Autenticacao;
            this.codigoTransportadora = codigoTransportadora;
            this.status = status;
            this.dataInicial = dataInicial;
            this.dataFinal = dataFinal;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotStatusResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Ciot[] ConsultarCiotStatusResult;
        
        public ConsultarCiotStatusResponse() {
        }
        
        public ConsultarCiotStatusResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.Ciot[] ConsultarCiotStatusResult) {
            this.ConsultarCiotStatusResult = ConsultarCiotStatusResult;
        }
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
        
        public ConsultarCiotAssinadoRequest() {
        }
        
        public ConsultarCiotAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string numeroCiot, string codigoTransportadora) {
            this.Autenticacao = Autenticacao;
            this.numeroCiot = numeroCiot;
            this.codigoTransportadora = codigoTransportadora;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ConsultarCiotAssinadoResult;
        
        public ConsultarCiotAssinadoResponse() {
        }
        
        public ConsultarCiotAssinadoResponse(string ConsultarCiotAssinadoResult) {
            this.ConsultarCiotAssinadoResult = ConsultarCiotAssinadoResult;
        }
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
        
        public ConsultarTransportadorRequest() {
        }
        
        public ConsultarTransportadorRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador) {
            this.Autenticacao = Autenticacao;
            this.codigoTransportadora = codigoTransportadora;
            this.cnpjTransportador = cnpjTransportador;
            this.rntrcTransportador = rntrcTransportador;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTransportadorResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTransportadorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.TransportadorWs ConsultarTransportadorResult;
        
        public ConsultarTransportadorResponse() {
        }
        
        public ConsultarTransportadorResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.TransportadorWs ConsultarTransportadorResult) {
            this.ConsultarTransportadorResult = ConsultarTransportadorResult;
        }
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
        
        public ConsultarTransportadorAssinadoRequest() {
        }
        
        public ConsultarTransportadorAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador) {
            this.Autenticacao = Autenticacao;
            this.codigoTransportadora = codigoTransportadora;
            this.cnpjTransportador = cnpjTransportador;
            this.rntrcTransportador = rntrcTransportador;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTransportadorAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTransportadorAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ConsultarTransportadorAssinadoResult;
        
        public ConsultarTransportadorAssinadoResponse() {
        }
        
        public ConsultarTransportadorAssinadoResponse(string ConsultarTransportadorAssinadoResult) {
            this.ConsultarTransportadorAssinadoResult = ConsultarTransportadorAssinadoResult;
        }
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
        
        public ConsultarFrotaTransportadorRequest() {
        }
        
        public ConsultarFrotaTransportadorRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador, DrateVio.Virtual.Services.WS.PEF.Apisul.placasPlaca[] placas) {
            this.Autenticacao = Autenticacao;
            this.codigoTransportadora = codigoTransportadora;
            this.cnpjTransportador = cnpjTransportador;
            this.rntrcTransportador = rntrcTransportador;
            this.placas = placas;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarFrotaTransportadorResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarFrotaTransportadorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.FrotaTransportadorWs ConsultarFrotaTransportadorResult;
        
        public ConsultarFrotaTransportadorResponse() {
        }
        
        public ConsultarFrotaTransportadorResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.FrotaTransportadorWs ConsultarFrotaTransportadorResult) {
            this.ConsultarFrotaTransportadorResult = ConsultarFrotaTransportadorResult;
        }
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
        
        public ConsultarFrotaTransportadorAssinadoRequest() {
        }
        
        public ConsultarFrotaTransportadorAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador, DrateVio.Virtual.Services.WS.PEF.Apisul.placasPlaca[] placas) {
            this.Autenticacao = Autenticacao;
            this.codigoTransportadora = codigoTransportadora;
            this.cnpjTransportador = cnpjTransportador;
            this.rntrcTransportador = rntrcTransportador;
            this.placas = placas;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarFrotaTransportadorAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarFrotaTransportadorAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ConsultarFrotaTransportadorAssinadoResult;
        
        public ConsultarFrotaTransportadorAssinadoResponse() {
        }
        
        public ConsultarFrotaTransportadorAssinadoResponse(string ConsultarFrotaTransportadorAssinadoResult) {
            this.ConsultarFrotaTransportadorAssinadoResult = ConsultarFrotaTransportadorAssinadoResult;
        }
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
        
        public AdicionarPagamentosRequest() {
        }
        
        public AdicionarPagamentosRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentosWS pagamentos) {
            this.Autenticacao = Autenticacao;
            this.pagamentos = pagamentos;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdicionarPagamentosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AdicionarPagamentosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosRetorno AdicionarPagamentosResult;
        
        public AdicionarPagamentosResponse() {
        }
        
        public AdicionarPagamentosResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosRetorno AdicionarPagamentosResult) {
            this.AdicionarPagamentosResult = AdicionarPagamentosResult;
        }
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
        
        public AdicionarPagamentosAssinadoRequest() {
        }
        
        public AdicionarPagamentosAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentosWS pagamentos) {
            this.Autenticacao = Autenticacao;
            this.pagamentos = pagamentos;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdicionarPagamentosAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AdicionarPagamentosAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AdicionarPagamentosAssinadoResult;
        
        public AdicionarPagamentosAssinadoResponse() {
        }
        
        public AdicionarPagamentosAssinadoResponse(string AdicionarPagamentosAssinadoResult) {
            this.AdicionarPagamentosAssinadoResult = AdicionarPagamentosAssinadoResult;
        }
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
        
        public CancelarPagamentoRequest() {
        }
        
        public CancelarPagamentoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoWs cancelamento) {
            this.Autenticacao = Autenticacao;
            this.cancelamento = cancelamento;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarPagamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoRetorno CancelarPagamentoResult;
        
        public CancelarPagamentoResponse() {
        }
        
        public CancelarPagamentoResponse(DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoRetorno CancelarPagamentoResult) {
            this.CancelarPagamentoResult = CancelarPagamentoResult;
        }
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
        
        public CancelarPagamentoAssinadoRequest() {
        }
        
        public CancelarPagamentoAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoWs cancelamento) {
            this.Autenticacao = Autenticacao;
            this.cancelamento = cancelamento;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarPagamentoAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarPagamentoAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string CancelarPagamentoAssinadoResult;
        
        public CancelarPagamentoAssinadoResponse() {
        }
        
        public CancelarPagamentoAssinadoResponse(string CancelarPagamentoAssinadoResult) {
            this.CancelarPagamentoAssinadoResult = CancelarPagamentoAssinadoResult;
        }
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
        
        public AprovarPagamentoRequest() {
        }
        
        public AprovarPagamentoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, int IDPagamento, string CodigoTransportadora) {
            this.Autenticacao = Autenticacao;
            this.IDPagamento = IDPagamento;
            this.CodigoTransportadora = CodigoTransportadora;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AprovarPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AprovarPagamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AprovarPagamentoResult;
        
        public AprovarPagamentoResponse() {
        }
        
        public AprovarPagamentoResponse(bool AprovarPagamentoResult) {
            this.AprovarPagamentoResult = AprovarPagamentoResult;
        }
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
        
        public AprovarPagamentoAssinadoRequest() {
        }
        
        public AprovarPagamentoAssinadoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, int IDPagamento, string CodigoTransportadora, DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoRetorno ret) {
            this.Autenticacao = Autenticacao;
            this.IDPagamento = IDPagamento;
            this.CodigoTransportadora = CodigoTransportadora;
            this.ret = ret;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AprovarPagamentoAssinadoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AprovarPagamentoAssinadoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AprovarPagamentoAssinadoResult;
        
        public AprovarPagamentoAssinadoResponse() {
        }
        
        public AprovarPagamentoAssinadoResponse(string AprovarPagamentoAssinadoResult) {
            this.AprovarPagamentoAssinadoResult = AprovarPagamentoAssinadoResult;
        }
    }
}
