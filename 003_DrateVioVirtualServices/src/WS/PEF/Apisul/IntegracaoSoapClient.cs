namespace DrateVio.Virtual.Services.WS.PEF.Apisul {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IntegracaoSoapClient : System.ServiceModel.ClientBase<DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap>, DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap {
        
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
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarTipoCarga(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaRequest request) {
            return base.Channel.ConsultarTipoCarga(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaRetorno ConsultarTipoCarga(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTipoCargaResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarTipoCarga(inValue);
            return retVal.ConsultarTipoCargaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarCiotGerado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoRequest request) {
            return base.Channel.ConsultarCiotGerado(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoRetorno ConsultarCiotGerado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string NumeroCiot, int AnoDeclaracao) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.NumeroCiot = NumeroCiot;
            inValue.AnoDeclaracao = AnoDeclaracao;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotGeradoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarCiotGerado(inValue);
            return retVal.ConsultarCiotGeradoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.DeclararOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRequest request) {
            return base.Channel.DeclararOperacaoTransporte(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegrada declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).DeclararOperacaoTransporte(inValue);
            return retVal.DeclararOperacaoTransporteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteNFavorecidosResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.DeclararOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteNFavorecidosRequest request) {
            return base.Channel.DeclararOperacaoTransporteNFavorecidos(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteRetorno DeclararOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegradaNFavorecidos declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteNFavorecidosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteNFavorecidosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteNFavorecidosResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).DeclararOperacaoTransporteNFavorecidos(inValue);
            return retVal.DeclararOperacaoTransporteNFavorecidosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.DeclararOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteAssinadoRequest request) {
            return base.Channel.DeclararOperacaoTransporteAssinado(request);
        }
        
        public string DeclararOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteIntegrada declararCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.declararCiot = declararCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.DeclararOperacaoTransporteAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).DeclararOperacaoTransporteAssinado(inValue);
            return retVal.DeclararOperacaoTransporteAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.EncerrarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteRequest request) {
            return base.Channel.EncerrarOperacaoTransporte(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteRetorno EncerrarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporte encerrarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.encerrarCiot = encerrarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.EncerrarOperacaoTransporteResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).EncerrarOperacaoTransporte(inValue);
            return retVal.EncerrarOperacaoTransporteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.RetificarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRequest request) {
            return base.Channel.RetificarOperacaoTransporte(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporte retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).RetificarOperacaoTransporte(inValue);
            return retVal.RetificarOperacaoTransporteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidosResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.RetificarOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidosRequest request) {
            return base.Channel.RetificarOperacaoTransporteNFavorecidos(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteRetorno RetificarOperacaoTransporteNFavorecidos(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidos retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteNFavorecidosResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).RetificarOperacaoTransporteNFavorecidos(inValue);
            return retVal.RetificarOperacaoTransporteNFavorecidosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.RetificarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteAssinadoRequest request) {
            return base.Channel.RetificarOperacaoTransporteAssinado(request);
        }
        
        public string RetificarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporte retificarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.retificarCiot = retificarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.RetificarOperacaoTransporteAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).RetificarOperacaoTransporteAssinado(inValue);
            return retVal.RetificarOperacaoTransporteAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.CancelarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteRequest request) {
            return base.Channel.CancelarOperacaoTransporte(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteRetorno CancelarOperacaoTransporte(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporte cancelarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelarCiot = cancelarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).CancelarOperacaoTransporte(inValue);
            return retVal.CancelarOperacaoTransporteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.CancelarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteAssinadoRequest request) {
            return base.Channel.CancelarOperacaoTransporteAssinado(request);
        }
        
        public string CancelarOperacaoTransporteAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporte cancelarCiot) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelarCiot = cancelarCiot;
            DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarOperacaoTransporteAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).CancelarOperacaoTransporteAssinado(inValue);
            return retVal.CancelarOperacaoTransporteAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoRequest request) {
            return base.Channel.ConsultarPagamento(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoWs[] ConsultarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento1) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento1;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarPagamento(inValue);
            return retVal.ConsultarPagamentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoAssinadoRequest request) {
            return base.Channel.ConsultarPagamentoAssinado(request);
        }
        
        public string ConsultarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarPagamentoAssinado(inValue);
            return retVal.ConsultarPagamentoAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ReenviarEfetivacaoPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoRequest request) {
            return base.Channel.ReenviarEfetivacaoPagamento(request);
        }
        
        public bool ReenviarEfetivacaoPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ReenviarEfetivacaoPagamento(inValue);
            return retVal.ReenviarEfetivacaoPagamentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ReenviarEfetivacaoPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoRequest request) {
            return base.Channel.ReenviarEfetivacaoPagamentoAssinado(request);
        }
        
        public string ReenviarEfetivacaoPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarPagamentoWs consultarPagamento, DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoRetorno ret) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.consultarPagamento = consultarPagamento;
            inValue.ret = ret;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ReenviarEfetivacaoPagamentoAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ReenviarEfetivacaoPagamentoAssinado(inValue);
            return retVal.ReenviarEfetivacaoPagamentoAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarCiot(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotRequest request) {
            return base.Channel.ConsultarCiot(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Ciot ConsultarCiot(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string numeroCiot, string codigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.numeroCiot = numeroCiot;
            inValue.codigoTransportadora = codigoTransportadora;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarCiot(inValue);
            return retVal.ConsultarCiotResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotStatusResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarCiotStatus(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotStatusRequest request) {
            return base.Channel.ConsultarCiotStatus(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.Ciot[] ConsultarCiotStatus(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string status, string dataInicial, string dataFinal) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotStatusRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotStatusRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.status = status;
            inValue.dataInicial = dataInicial;
            inValue.dataFinal = dataFinal;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotStatusResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarCiotStatus(inValue);
            return retVal.ConsultarCiotStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarCiotAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotAssinadoRequest request) {
            return base.Channel.ConsultarCiotAssinado(request);
        }
        
        public string ConsultarCiotAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string numeroCiot, string codigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.numeroCiot = numeroCiot;
            inValue.codigoTransportadora = codigoTransportadora;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarCiotAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarCiotAssinado(inValue);
            return retVal.ConsultarCiotAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorRequest request) {
            return base.Channel.ConsultarTransportador(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.TransportadorWs ConsultarTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarTransportador(inValue);
            return retVal.ConsultarTransportadorResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorAssinadoRequest request) {
            return base.Channel.ConsultarTransportadorAssinado(request);
        }
        
        public string ConsultarTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarTransportadorAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarTransportadorAssinado(inValue);
            return retVal.ConsultarTransportadorAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarFrotaTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorRequest request) {
            return base.Channel.ConsultarFrotaTransportador(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.FrotaTransportadorWs ConsultarFrotaTransportador(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador, DrateVio.Virtual.Services.WS.PEF.Apisul.placasPlaca[] placas) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            inValue.placas = placas;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarFrotaTransportador(inValue);
            return retVal.ConsultarFrotaTransportadorResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.ConsultarFrotaTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorAssinadoRequest request) {
            return base.Channel.ConsultarFrotaTransportadorAssinado(request);
        }
        
        public string ConsultarFrotaTransportadorAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, string codigoTransportadora, string cnpjTransportador, string rntrcTransportador, DrateVio.Virtual.Services.WS.PEF.Apisul.placasPlaca[] placas) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.codigoTransportadora = codigoTransportadora;
            inValue.cnpjTransportador = cnpjTransportador;
            inValue.rntrcTransportador = rntrcTransportador;
            inValue.placas = placas;
            DrateVio.Virtual.Services.WS.PEF.Apisul.ConsultarFrotaTransportadorAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).ConsultarFrotaTransportadorAssinado(inValue);
            return retVal.ConsultarFrotaTransportadorAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.AdicionarPagamentos(DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosRequest request) {
            return base.Channel.AdicionarPagamentos(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosRetorno AdicionarPagamentos(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentosWS pagamentos) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.pagamentos = pagamentos;
            DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).AdicionarPagamentos(inValue);
            return retVal.AdicionarPagamentosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.AdicionarPagamentosAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosAssinadoRequest request) {
            return base.Channel.AdicionarPagamentosAssinado(request);
        }
        
        public string AdicionarPagamentosAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentosWS pagamentos) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.pagamentos = pagamentos;
            DrateVio.Virtual.Services.WS.PEF.Apisul.AdicionarPagamentosAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).AdicionarPagamentosAssinado(inValue);
            return retVal.AdicionarPagamentosAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.CancelarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoRequest request) {
            return base.Channel.CancelarPagamento(request);
        }
        
        public DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoRetorno CancelarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoWs cancelamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelamento = cancelamento;
            DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).CancelarPagamento(inValue);
            return retVal.CancelarPagamentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.CancelarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoAssinadoRequest request) {
            return base.Channel.CancelarPagamentoAssinado(request);
        }
        
        public string CancelarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, DrateVio.Virtual.Services.WS.PEF.Apisul.PagamentoCancelamentoWs cancelamento) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.cancelamento = cancelamento;
            DrateVio.Virtual.Services.WS.PEF.Apisul.CancelarPagamentoAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).CancelarPagamentoAssinado(inValue);
            return retVal.CancelarPagamentoAssinadoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.AprovarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoRequest request) {
            return base.Channel.AprovarPagamento(request);
        }
        
        public bool AprovarPagamento(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, int IDPagamento, string CodigoTransportadora) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.IDPagamento = IDPagamento;
            inValue.CodigoTransportadora = CodigoTransportadora;
            DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).AprovarPagamento(inValue);
            return retVal.AprovarPagamentoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoAssinadoResponse DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap.AprovarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoAssinadoRequest request) {
            return base.Channel.AprovarPagamentoAssinado(request);
        }
        
        public string AprovarPagamentoAssinado(DrateVio.Virtual.Services.WS.PEF.Apisul.Autenticacao Autenticacao, int IDPagamento, string CodigoTransportadora, DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoRetorno ret) {
            DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoAssinadoRequest inValue = new DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoAssinadoRequest();
            inValue.Autenticacao = Autenticacao;
            inValue.IDPagamento = IDPagamento;
            inValue.CodigoTransportadora = CodigoTransportadora;
            inValue.ret = ret;
            DrateVio.Virtual.Services.WS.PEF.Apisul.AprovarPagamentoAssinadoResponse retVal = ((DrateVio.Virtual.Services.WS.PEF.Apisul.IntegracaoSoap)(this)).AprovarPagamentoAssinado(inValue);
            return retVal.AprovarPagamentoAssinadoResult;
        }
    }
}
