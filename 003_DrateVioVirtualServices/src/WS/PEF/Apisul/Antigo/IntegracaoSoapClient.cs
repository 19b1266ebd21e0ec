namespace DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IntegracaoSoapClient : System.ServiceModel.ClientBase<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap>, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap {
        
        public IntegracaoSoapClient() {
        }
        
        public IntegracaoSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IntegracaoSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegracaoSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegracaoSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.DeclararOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRequest request) {
            return base.Channel.DeclararOperacaoTransporte(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegrada declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).DeclararOperacaoTransporte(inValue);
            return retVal.DeclararOperacaoTransporteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.DeclararOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRequest request) {
            return base.Channel.DeclararOperacaoTransporteAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteResponse> DeclararOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegrada declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).DeclararOperacaoTransporteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.DeclararOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosRequest request) {
            return base.Channel.DeclararOperacaoTransporteNFavorecidos(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegradaNFavorecidos declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).DeclararOperacaoTransporteNFavorecidos(inValue);
            return retVal.DeclararOperacaoTransporteNFavorecidosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.DeclararOperacaoTransporteNFavorecidosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosRequest request) {
            return base.Channel.DeclararOperacaoTransporteNFavorecidosAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosResponse> DeclararOperacaoTransporteNFavorecidosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegradaNFavorecidos declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteNFavorecidosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).DeclararOperacaoTransporteNFavorecidosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.DeclararOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoRequest request) {
            return base.Channel.DeclararOperacaoTransporteAssinado(request);
        }
        
        public string DeclararOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegrada declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).DeclararOperacaoTransporteAssinado(inValue);
            return retVal.DeclararOperacaoTransporteAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.DeclararOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoRequest request) {
            return base.Channel.DeclararOperacaoTransporteAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoResponse> DeclararOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteIntegrada declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.DeclararOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).DeclararOperacaoTransporteAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.EncerrarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRequest request) {
            return base.Channel.EncerrarOperacaoTransporte(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRetorno EncerrarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporte encerrarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.encerrarCiot = encerrarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).EncerrarOperacaoTransporte(inValue);
            return retVal.EncerrarOperacaoTransporteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.EncerrarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRequest request) {
            return base.Channel.EncerrarOperacaoTransporteAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteResponse> EncerrarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporte encerrarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.EncerrarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.encerrarCiot = encerrarCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).EncerrarOperacaoTransporteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.RetificarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRequest request) {
            return base.Channel.RetificarOperacaoTransporte(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporte retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).RetificarOperacaoTransporte(inValue);
            return retVal.RetificarOperacaoTransporteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.RetificarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRequest request) {
            return base.Channel.RetificarOperacaoTransporteAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteResponse> RetificarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporte retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).RetificarOperacaoTransporteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.RetificarOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosRequest request) {
            return base.Channel.RetificarOperacaoTransporteNFavorecidos(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidos retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).RetificarOperacaoTransporteNFavorecidos(inValue);
            return retVal.RetificarOperacaoTransporteNFavorecidosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.RetificarOperacaoTransporteNFavorecidosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosRequest request) {
            return base.Channel.RetificarOperacaoTransporteNFavorecidosAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosResponse> RetificarOperacaoTransporteNFavorecidosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidos retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteNFavorecidosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).RetificarOperacaoTransporteNFavorecidosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.RetificarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoRequest request) {
            return base.Channel.RetificarOperacaoTransporteAssinado(request);
        }
        
        public string RetificarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporte retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).RetificarOperacaoTransporteAssinado(inValue);
            return retVal.RetificarOperacaoTransporteAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.RetificarOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoRequest request) {
            return base.Channel.RetificarOperacaoTransporteAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoResponse> RetificarOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporte retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.RetificarOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).RetificarOperacaoTransporteAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.CancelarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRequest request) {
            return base.Channel.CancelarOperacaoTransporte(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRetorno CancelarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporte cancelarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelarCiot = cancelarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).CancelarOperacaoTransporte(inValue);
            return retVal.CancelarOperacaoTransporteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.CancelarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRequest request) {
            return base.Channel.CancelarOperacaoTransporteAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteResponse> CancelarOperacaoTransporteAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporte cancelarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelarCiot = cancelarCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).CancelarOperacaoTransporteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.CancelarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoRequest request) {
            return base.Channel.CancelarOperacaoTransporteAssinado(request);
        }
        
        public string CancelarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporte cancelarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelarCiot = cancelarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).CancelarOperacaoTransporteAssinado(inValue);
            return retVal.CancelarOperacaoTransporteAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.CancelarOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoRequest request) {
            return base.Channel.CancelarOperacaoTransporteAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoResponse> CancelarOperacaoTransporteAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporte cancelarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelarCiot = cancelarCiot;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).CancelarOperacaoTransporteAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoRequest request) {
            return base.Channel.ConsultarPagamento(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoWs[] ConsultarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento1) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento1;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarPagamento(inValue);
            return retVal.ConsultarPagamentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoRequest request) {
            return base.Channel.ConsultarPagamentoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoResponse> ConsultarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarPagamentoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoRequest request) {
            return base.Channel.ConsultarPagamentoAssinado(request);
        }
        
        public string ConsultarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarPagamentoAssinado(inValue);
            return retVal.ConsultarPagamentoAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoRequest request) {
            return base.Channel.ConsultarPagamentoAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoResponse> ConsultarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarPagamentoAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ReenviarEfetivacaoPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoRequest request) {
            return base.Channel.ReenviarEfetivacaoPagamento(request);
        }
        
        public bool ReenviarEfetivacaoPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ReenviarEfetivacaoPagamento(inValue);
            return retVal.ReenviarEfetivacaoPagamentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ReenviarEfetivacaoPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoRequest request) {
            return base.Channel.ReenviarEfetivacaoPagamentoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoResponse> ReenviarEfetivacaoPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ReenviarEfetivacaoPagamentoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ReenviarEfetivacaoPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRequest request) {
            return base.Channel.ReenviarEfetivacaoPagamentoAssinado(request);
        }
        
        public string ReenviarEfetivacaoPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRetorno ret) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            inValue.ret = ret;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ReenviarEfetivacaoPagamentoAssinado(inValue);
            return retVal.ReenviarEfetivacaoPagamentoAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ReenviarEfetivacaoPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRequest request) {
            return base.Channel.ReenviarEfetivacaoPagamentoAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoResponse> ReenviarEfetivacaoPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarPagamentoWs consultarPagamento, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRetorno ret) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ReenviarEfetivacaoPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            inValue.ret = ret;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ReenviarEfetivacaoPagamentoAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarCiot(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotRequest request) {
            return base.Channel.ConsultarCiot(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Ciot ConsultarCiot(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string numeroCiot, string codigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.numeroCiot = numeroCiot;
            inValue.codigoTransportadora = codigoTransportadora;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarCiot(inValue);
            return retVal.ConsultarCiotResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarCiotAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotRequest request) {
            return base.Channel.ConsultarCiotAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotResponse> ConsultarCiotAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string numeroCiot, string codigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.numeroCiot = numeroCiot;
            inValue.codigoTransportadora = codigoTransportadora;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarCiotAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarCiotStatus(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusRequest request) {
            return base.Channel.ConsultarCiotStatus(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Ciot[] ConsultarCiotStatus(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string status, string dataInicial, string dataFinal) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.status = status;
            inValue.dataInicial = dataInicial;
            inValue.dataFinal = dataFinal;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarCiotStatus(inValue);
            return retVal.ConsultarCiotStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarCiotStatusAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusRequest request) {
            return base.Channel.ConsultarCiotStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusResponse> ConsultarCiotStatusAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string status, string dataInicial, string dataFinal) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotStatusRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.status = status;
            inValue.dataInicial = dataInicial;
            inValue.dataFinal = dataFinal;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarCiotStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarCiotAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoRequest request) {
            return base.Channel.ConsultarCiotAssinado(request);
        }
        
        public string ConsultarCiotAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string numeroCiot, string codigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.numeroCiot = numeroCiot;
            inValue.codigoTransportadora = codigoTransportadora;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarCiotAssinado(inValue);
            return retVal.ConsultarCiotAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarCiotAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoRequest request) {
            return base.Channel.ConsultarCiotAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoResponse> ConsultarCiotAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string numeroCiot, string codigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarCiotAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.numeroCiot = numeroCiot;
            inValue.codigoTransportadora = codigoTransportadora;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarCiotAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorRequest request) {
            return base.Channel.ConsultarTransportador(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.TransportadorWs ConsultarTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarTransportador(inValue);
            return retVal.ConsultarTransportadorResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarTransportadorAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorRequest request) {
            return base.Channel.ConsultarTransportadorAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorResponse> ConsultarTransportadorAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarTransportadorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoRequest request) {
            return base.Channel.ConsultarTransportadorAssinado(request);
        }
        
        public string ConsultarTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarTransportadorAssinado(inValue);
            return retVal.ConsultarTransportadorAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarTransportadorAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoRequest request) {
            return base.Channel.ConsultarTransportadorAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoResponse> ConsultarTransportadorAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarTransportadorAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarTransportadorAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarFrotaTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorRequest request) {
            return base.Channel.ConsultarFrotaTransportador(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.FrotaTransportadorWs ConsultarFrotaTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.placasPlaca[] placas) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            inValue.placas = placas;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarFrotaTransportador(inValue);
            return retVal.ConsultarFrotaTransportadorResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarFrotaTransportadorAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorRequest request) {
            return base.Channel.ConsultarFrotaTransportadorAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorResponse> ConsultarFrotaTransportadorAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.placasPlaca[] placas) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            inValue.placas = placas;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarFrotaTransportadorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarFrotaTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoRequest request) {
            return base.Channel.ConsultarFrotaTransportadorAssinado(request);
        }
        
        public string ConsultarFrotaTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.placasPlaca[] placas) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            inValue.placas = placas;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarFrotaTransportadorAssinado(inValue);
            return retVal.ConsultarFrotaTransportadorAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.ConsultarFrotaTransportadorAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoRequest request) {
            return base.Channel.ConsultarFrotaTransportadorAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoResponse> ConsultarFrotaTransportadorAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.placasPlaca[] placas) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.ConsultarFrotaTransportadorAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            inValue.placas = placas;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).ConsultarFrotaTransportadorAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.AdicionarPagamentos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRequest request) {
            return base.Channel.AdicionarPagamentos(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRetorno AdicionarPagamentos(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentosWS pagamentos) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.pagamentos = pagamentos;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).AdicionarPagamentos(inValue);
            return retVal.AdicionarPagamentosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.AdicionarPagamentosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRequest request) {
            return base.Channel.AdicionarPagamentosAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosResponse> AdicionarPagamentosAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentosWS pagamentos) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.pagamentos = pagamentos;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).AdicionarPagamentosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.AdicionarPagamentosAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoRequest request) {
            return base.Channel.AdicionarPagamentosAssinado(request);
        }
        
        public string AdicionarPagamentosAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentosWS pagamentos) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.pagamentos = pagamentos;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).AdicionarPagamentosAssinado(inValue);
            return retVal.AdicionarPagamentosAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.AdicionarPagamentosAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoRequest request) {
            return base.Channel.AdicionarPagamentosAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoResponse> AdicionarPagamentosAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentosWS pagamentos) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AdicionarPagamentosAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.pagamentos = pagamentos;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).AdicionarPagamentosAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.CancelarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoRequest request) {
            return base.Channel.CancelarPagamento(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoCancelamentoRetorno CancelarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoCancelamentoWs cancelamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelamento = cancelamento;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).CancelarPagamento(inValue);
            return retVal.CancelarPagamentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.CancelarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoRequest request) {
            return base.Channel.CancelarPagamentoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoResponse> CancelarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoCancelamentoWs cancelamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelamento = cancelamento;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).CancelarPagamentoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.CancelarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoRequest request) {
            return base.Channel.CancelarPagamentoAssinado(request);
        }
        
        public string CancelarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoCancelamentoWs cancelamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelamento = cancelamento;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).CancelarPagamentoAssinado(inValue);
            return retVal.CancelarPagamentoAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.CancelarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoRequest request) {
            return base.Channel.CancelarPagamentoAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoResponse> CancelarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.PagamentoCancelamentoWs cancelamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.CancelarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelamento = cancelamento;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).CancelarPagamentoAssinadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.AprovarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRequest request) {
            return base.Channel.AprovarPagamento(request);
        }
        
        public bool AprovarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, int IDPagamento, string CodigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.IDPagamento = IDPagamento;
            inValue.CodigoTransportadora = CodigoTransportadora;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).AprovarPagamento(inValue);
            return retVal.AprovarPagamentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.AprovarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRequest request) {
            return base.Channel.AprovarPagamentoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoResponse> AprovarPagamentoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, int IDPagamento, string CodigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.IDPagamento = IDPagamento;
            inValue.CodigoTransportadora = CodigoTransportadora;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).AprovarPagamentoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.AprovarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoRequest request) {
            return base.Channel.AprovarPagamentoAssinado(request);
        }
        
        public string AprovarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, int IDPagamento, string CodigoTransportadora, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRetorno ret) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.IDPagamento = IDPagamento;
            inValue.CodigoTransportadora = CodigoTransportadora;
            inValue.ret = ret;
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).AprovarPagamentoAssinado(inValue);
            return retVal.AprovarPagamentoAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoResponse> DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap.AprovarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoRequest request) {
            return base.Channel.AprovarPagamentoAssinadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoResponse> AprovarPagamentoAssinadoAsync(DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.Autenticacao Autenticacao, int IDPagamento, string CodigoTransportadora, DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoRetorno ret) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.AprovarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.IDPagamento = IDPagamento;
            inValue.CodigoTransportadora = CodigoTransportadora;
            inValue.ret = ret;
            return ((DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo.IntegracaoSoap)(this)).AprovarPagamentoAssinadoAsync(inValue);
        }
        
        public string teste(string xml) {
            return base.Channel.teste(xml);
        }
        
        public System.Threading.Tasks.Task<string> testeAsync(string xml) {
            return base.Channel.testeAsync(xml);
        }
    }
}
