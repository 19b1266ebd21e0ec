namespace DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap")]
    public interface IntegracaoSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteResponse DeclararOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporte", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteResponse> DeclararOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporteNFavorecidos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosResponse DeclararOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporteNFavorecidos", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosResponse> DeclararOperacaoTransporteNFavorecidosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporteAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoResponse DeclararOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeclararOperacaoTransporteAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoResponse> DeclararOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EncerrarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteResponse EncerrarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EncerrarOperacaoTransporte", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteResponse> EncerrarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteResponse RetificarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporte", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteResponse> RetificarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporteNFavorecidos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosResponse RetificarOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporteNFavorecidos", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosResponse> RetificarOperacaoTransporteNFavorecidosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporteAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoResponse RetificarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetificarOperacaoTransporteAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoResponse> RetificarOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarOperacaoTransporte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteResponse CancelarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarOperacaoTransporte", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteResponse> CancelarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarOperacaoTransporteAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoResponse CancelarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarOperacaoTransporteAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoResponse> CancelarOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoResponse ConsultarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPagamento", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoResponse> ConsultarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPagamentoAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoResponse ConsultarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPagamentoAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoResponse> ConsultarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReenviarEfetivacaoPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoResponse ReenviarEfetivacaoPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReenviarEfetivacaoPagamento", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoResponse> ReenviarEfetivacaoPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReenviarEfetivacaoPagamentoAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoResponse ReenviarEfetivacaoPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReenviarEfetivacaoPagamentoAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoResponse> ReenviarEfetivacaoPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotResponse ConsultarCiot(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiot", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotResponse> ConsultarCiotAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiotStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusResponse ConsultarCiotStatus(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiotStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusResponse> ConsultarCiotStatusAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiotAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoResponse ConsultarCiotAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCiotAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoResponse> ConsultarCiotAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTransportador", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorResponse ConsultarTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTransportador", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorResponse> ConsultarTransportadorAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTransportadorAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoResponse ConsultarTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTransportadorAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoResponse> ConsultarTransportadorAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarFrotaTransportador", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorResponse ConsultarFrotaTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarFrotaTransportador", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorResponse> ConsultarFrotaTransportadorAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarFrotaTransportadorAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoResponse ConsultarFrotaTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarFrotaTransportadorAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoResponse> ConsultarFrotaTransportadorAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AdicionarPagamentos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosResponse AdicionarPagamentos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AdicionarPagamentos", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosResponse> AdicionarPagamentosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AdicionarPagamentosAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoResponse AdicionarPagamentosAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AdicionarPagamentosAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoResponse> AdicionarPagamentosAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoResponse CancelarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarPagamento", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoResponse> CancelarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarPagamentoAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoResponse CancelarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarPagamentoAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoResponse> CancelarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AprovarPagamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoResponse AprovarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AprovarPagamento", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoResponse> AprovarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AprovarPagamentoAssinado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoResponse AprovarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AprovarPagamentoAssinado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoResponse> AprovarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/teste", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string teste(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/teste", ReplyAction="*")]
        System.Threading.Tasks.Task<string> testeAsync(string xml);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegrada declararCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteNFavorecidos", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteNFavorecidosRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegradaNFavorecidos declararCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteNFavorecidosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteNFavorecidosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteNFavorecidosResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclararOperacaoTransporteAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeclararOperacaoTransporteAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegrada declararCiot;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporte encerrarCiot;
        
        public EncerrarOperacaoTransporteRequest() {
        }
        
        public EncerrarOperacaoTransporteRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporte encerrarCiot) {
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRetorno EncerrarOperacaoTransporteResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporte", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporte retificarCiot;
        
        public RetificarOperacaoTransporteRequest() {
        }
        
        public RetificarOperacaoTransporteRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporte retificarCiot) {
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteNFavorecidos", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteNFavorecidosRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidos retificarCiot;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteNFavorecidosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteNFavorecidosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteNFavorecidosResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetificarOperacaoTransporteAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RetificarOperacaoTransporteAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporte retificarCiot;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporte cancelarCiot;
        
        public CancelarOperacaoTransporteRequest() {
        }
        
        public CancelarOperacaoTransporteRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporte cancelarCiot) {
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRetorno CancelarOperacaoTransporteResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarOperacaoTransporteAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarOperacaoTransporteAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporte cancelarCiot;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento;
        
        public ConsultarPagamentoRequest() {
        }
        
        public ConsultarPagamentoRequest(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento) {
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoWs[] ConsultarPagamentoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarPagamentoAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarPagamentoAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRetorno ret;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string numeroCiot;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string codigoTransportadora;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Ciot ConsultarCiotResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotStatus", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Ciot[] ConsultarCiotStatusResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarCiotAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarCiotAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.TransportadorWs ConsultarTransportadorResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarTransportadorAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarTransportadorAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string cnpjTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string rntrcTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.placasPlaca[] placas;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarFrotaTransportadorResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarFrotaTransportadorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.FrotaTransportadorWs ConsultarFrotaTransportadorResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultarFrotaTransportadorAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConsultarFrotaTransportadorAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string codigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string cnpjTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string rntrcTransportador;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.placasPlaca[] placas;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentosWS pagamentos;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdicionarPagamentosResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AdicionarPagamentosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRetorno AdicionarPagamentosResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdicionarPagamentosAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AdicionarPagamentosAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentosWS pagamentos;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoCancelamentoWs cancelamento;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarPagamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarPagamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoCancelamentoRetorno CancelarPagamentoResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelarPagamentoAssinado", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CancelarPagamentoAssinadoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoCancelamentoWs cancelamento;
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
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
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int IDPagamento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string CodigoTransportadora;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRetorno ret;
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
