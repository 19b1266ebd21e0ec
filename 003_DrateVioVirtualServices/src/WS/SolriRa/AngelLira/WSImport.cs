namespace DrateVio.Virtual.Services.WS.SolriRa.AngelLira {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WSImportSoap", Namespace="http://www.angellira.com.br/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Retorno))]
    public class WSImport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private ValidationSoapHeader validationSoapHeaderValueField;
        
        private System.Threading.SendOrPostCallback AgendarViagemOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarConsumidorOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarClienteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcedimentoEmbarqueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFaixaTemperaturaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRotasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRotaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarEntregaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarViagemOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarTipoOcorrenciaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarMotoristaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarProdutoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SolicitarCadastroVeiculoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AtualizarRotaViagemOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListaTCAFranquiaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarUnidadePagadoraOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarAlocacaoDeCustoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SequenciarEntregasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDispositivoAssociadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AdicionarVeiculoIntegracaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoverVeiculoIntegracaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVeiculoIntegracaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback IniciarViagemOperationCompleted;
        
        private System.Threading.SendOrPostCallback FinalizarViagemOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WSImport() {
            this.Url = "http://www.angellira.com.br:443/webservices/WSImport.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public ValidationSoapHeader ValidationSoapHeaderValue {
            get {
                return this.validationSoapHeaderValueField;
            }
            set {
                this.validationSoapHeaderValueField = value;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event AgendarViagemCompletedEventHandler AgendarViagemCompleted;
        
        public event CadastrarConsumidorCompletedEventHandler CadastrarConsumidorCompleted;
        
        public event CadastrarClienteCompletedEventHandler CadastrarClienteCompleted;
        
        public event GetProcedimentoEmbarqueCompletedEventHandler GetProcedimentoEmbarqueCompleted;
        
        public event GetFaixaTemperaturaCompletedEventHandler GetFaixaTemperaturaCompleted;
        
        public event GetRotasCompletedEventHandler GetRotasCompleted;
        
        public event GetRotaCompletedEventHandler GetRotaCompleted;
        
        public event CancelarEntregaCompletedEventHandler CancelarEntregaCompleted;
        
        public event CancelarViagemCompletedEventHandler CancelarViagemCompleted;
        
        public event CadastrarTipoOcorrenciaCompletedEventHandler CadastrarTipoOcorrenciaCompleted;
        
        public event CadastrarMotoristaCompletedEventHandler CadastrarMotoristaCompleted;
        
        public event CadastrarProdutoCompletedEventHandler CadastrarProdutoCompleted;
        
        public event SolicitarCadastroVeiculoCompletedEventHandler SolicitarCadastroVeiculoCompleted;
        
        public event AtualizarRotaViagemCompletedEventHandler AtualizarRotaViagemCompleted;
        
        public event ListaTCAFranquiaCompletedEventHandler ListaTCAFranquiaCompleted;
        
        public event CadastrarUnidadePagadoraCompletedEventHandler CadastrarUnidadePagadoraCompleted;
        
        public event CadastrarAlocacaoDeCustoCompletedEventHandler CadastrarAlocacaoDeCustoCompleted;
        
        public event SequenciarEntregasCompletedEventHandler SequenciarEntregasCompleted;
        
        public event GetDispositivoAssociadoCompletedEventHandler GetDispositivoAssociadoCompleted;
        
        public event AdicionarVeiculoIntegracaoCompletedEventHandler AdicionarVeiculoIntegracaoCompleted;
        
        public event RemoverVeiculoIntegracaoCompletedEventHandler RemoverVeiculoIntegracaoCompleted;
        
        public event GetVeiculoIntegracaoCompletedEventHandler GetVeiculoIntegracaoCompleted;
        
        public event IniciarViagemCompletedEventHandler IniciarViagemCompleted;
        
        public event FinalizarViagemCompletedEventHandler FinalizarViagemCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/AgendarViagem", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoViagem[] AgendarViagem(System.Xml.XmlNode _Viagens) {
            object[] results = this.Invoke("AgendarViagem", new object[] {
                        _Viagens});
            return ((RetornoViagem[])(results[0]));
        }
        
        public void AgendarViagemAsync(System.Xml.XmlNode _Viagens) {
            this.AgendarViagemAsync(_Viagens, null);
        }
        
        public void AgendarViagemAsync(System.Xml.XmlNode _Viagens, object userState) {
            if ((this.AgendarViagemOperationCompleted == null)) {
                this.AgendarViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAgendarViagemOperationCompleted);
            }
            this.InvokeAsync("AgendarViagem", new object[] {
                        _Viagens}, this.AgendarViagemOperationCompleted, userState);
        }
        
        private void OnAgendarViagemOperationCompleted(object arg) {
            if ((this.AgendarViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AgendarViagemCompleted(this, new AgendarViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CadastrarConsumidor", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoCliente[] CadastrarConsumidor(Cliente[] clientes) {
            object[] results = this.Invoke("CadastrarConsumidor", new object[] {
                        clientes});
            return ((RetornoCliente[])(results[0]));
        }
        
        public void CadastrarConsumidorAsync(Cliente[] clientes) {
            this.CadastrarConsumidorAsync(clientes, null);
        }
        
        public void CadastrarConsumidorAsync(Cliente[] clientes, object userState) {
            if ((this.CadastrarConsumidorOperationCompleted == null)) {
                this.CadastrarConsumidorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarConsumidorOperationCompleted);
            }
            this.InvokeAsync("CadastrarConsumidor", new object[] {
                        clientes}, this.CadastrarConsumidorOperationCompleted, userState);
        }
        
        private void OnCadastrarConsumidorOperationCompleted(object arg) {
            if ((this.CadastrarConsumidorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarConsumidorCompleted(this, new CadastrarConsumidorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CadastrarCliente", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoCliente[] CadastrarCliente(Cliente[] clientes) {
            object[] results = this.Invoke("CadastrarCliente", new object[] {
                        clientes});
            return ((RetornoCliente[])(results[0]));
        }
        
        public void CadastrarClienteAsync(Cliente[] clientes) {
            this.CadastrarClienteAsync(clientes, null);
        }
        
        public void CadastrarClienteAsync(Cliente[] clientes, object userState) {
            if ((this.CadastrarClienteOperationCompleted == null)) {
                this.CadastrarClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarClienteOperationCompleted);
            }
            this.InvokeAsync("CadastrarCliente", new object[] {
                        clientes}, this.CadastrarClienteOperationCompleted, userState);
        }
        
        private void OnCadastrarClienteOperationCompleted(object arg) {
            if ((this.CadastrarClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarClienteCompleted(this, new CadastrarClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/GetProcedimentoEmbarque", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoItem[] GetProcedimentoEmbarque() {
            object[] results = this.Invoke("GetProcedimentoEmbarque", new object[0]);
            return ((RetornoItem[])(results[0]));
        }
        
        public void GetProcedimentoEmbarqueAsync() {
            this.GetProcedimentoEmbarqueAsync(null);
        }
        
        public void GetProcedimentoEmbarqueAsync(object userState) {
            if ((this.GetProcedimentoEmbarqueOperationCompleted == null)) {
                this.GetProcedimentoEmbarqueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProcedimentoEmbarqueOperationCompleted);
            }
            this.InvokeAsync("GetProcedimentoEmbarque", new object[0], this.GetProcedimentoEmbarqueOperationCompleted, userState);
        }
        
        private void OnGetProcedimentoEmbarqueOperationCompleted(object arg) {
            if ((this.GetProcedimentoEmbarqueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProcedimentoEmbarqueCompleted(this, new GetProcedimentoEmbarqueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/GetFaixaTemperatura", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoItem[] GetFaixaTemperatura(int procedimentoEmbarque) {
            object[] results = this.Invoke("GetFaixaTemperatura", new object[] {
                        procedimentoEmbarque});
            return ((RetornoItem[])(results[0]));
        }
        
        public void GetFaixaTemperaturaAsync(int procedimentoEmbarque) {
            this.GetFaixaTemperaturaAsync(procedimentoEmbarque, null);
        }
        
        public void GetFaixaTemperaturaAsync(int procedimentoEmbarque, object userState) {
            if ((this.GetFaixaTemperaturaOperationCompleted == null)) {
                this.GetFaixaTemperaturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFaixaTemperaturaOperationCompleted);
            }
            this.InvokeAsync("GetFaixaTemperatura", new object[] {
                        procedimentoEmbarque}, this.GetFaixaTemperaturaOperationCompleted, userState);
        }
        
        private void OnGetFaixaTemperaturaOperationCompleted(object arg) {
            if ((this.GetFaixaTemperaturaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFaixaTemperaturaCompleted(this, new GetFaixaTemperaturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/GetRotas", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoRota[] GetRotas(int UltimaRotaRecebida) {
            object[] results = this.Invoke("GetRotas", new object[] {
                        UltimaRotaRecebida});
            return ((RetornoRota[])(results[0]));
        }
        
        public void GetRotasAsync(int UltimaRotaRecebida) {
            this.GetRotasAsync(UltimaRotaRecebida, null);
        }
        
        public void GetRotasAsync(int UltimaRotaRecebida, object userState) {
            if ((this.GetRotasOperationCompleted == null)) {
                this.GetRotasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRotasOperationCompleted);
            }
            this.InvokeAsync("GetRotas", new object[] {
                        UltimaRotaRecebida}, this.GetRotasOperationCompleted, userState);
        }
        
        private void OnGetRotasOperationCompleted(object arg) {
            if ((this.GetRotasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRotasCompleted(this, new GetRotasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/GetRota", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoRota[] GetRota(int codInicial, int codFinal) {
            object[] results = this.Invoke("GetRota", new object[] {
                        codInicial,
                        codFinal});
            return ((RetornoRota[])(results[0]));
        }
        
        public void GetRotaAsync(int codInicial, int codFinal) {
            this.GetRotaAsync(codInicial, codFinal, null);
        }
        
        public void GetRotaAsync(int codInicial, int codFinal, object userState) {
            if ((this.GetRotaOperationCompleted == null)) {
                this.GetRotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRotaOperationCompleted);
            }
            this.InvokeAsync("GetRota", new object[] {
                        codInicial,
                        codFinal}, this.GetRotaOperationCompleted, userState);
        }
        
        private void OnGetRotaOperationCompleted(object arg) {
            if ((this.GetRotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRotaCompleted(this, new GetRotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CancelarEntrega", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoEntrega[] CancelarEntrega(CancelamentoEntrega[] cancelamentos) {
            object[] results = this.Invoke("CancelarEntrega", new object[] {
                        cancelamentos});
            return ((RetornoEntrega[])(results[0]));
        }
        
        public void CancelarEntregaAsync(CancelamentoEntrega[] cancelamentos) {
            this.CancelarEntregaAsync(cancelamentos, null);
        }
        
        public void CancelarEntregaAsync(CancelamentoEntrega[] cancelamentos, object userState) {
            if ((this.CancelarEntregaOperationCompleted == null)) {
                this.CancelarEntregaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarEntregaOperationCompleted);
            }
            this.InvokeAsync("CancelarEntrega", new object[] {
                        cancelamentos}, this.CancelarEntregaOperationCompleted, userState);
        }
        
        private void OnCancelarEntregaOperationCompleted(object arg) {
            if ((this.CancelarEntregaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarEntregaCompleted(this, new CancelarEntregaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CancelarViagem", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoViagem[] CancelarViagem(Cancelamento[] cancelamentos) {
            object[] results = this.Invoke("CancelarViagem", new object[] {
                        cancelamentos});
            return ((RetornoViagem[])(results[0]));
        }
        
        public void CancelarViagemAsync(Cancelamento[] cancelamentos) {
            this.CancelarViagemAsync(cancelamentos, null);
        }
        
        public void CancelarViagemAsync(Cancelamento[] cancelamentos, object userState) {
            if ((this.CancelarViagemOperationCompleted == null)) {
                this.CancelarViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarViagemOperationCompleted);
            }
            this.InvokeAsync("CancelarViagem", new object[] {
                        cancelamentos}, this.CancelarViagemOperationCompleted, userState);
        }
        
        private void OnCancelarViagemOperationCompleted(object arg) {
            if ((this.CancelarViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarViagemCompleted(this, new CancelarViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CadastrarTipoOcorrencia", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoInclusao CadastrarTipoOcorrencia(TipoOcorrencia tipo) {
            object[] results = this.Invoke("CadastrarTipoOcorrencia", new object[] {
                        tipo});
            return ((RetornoInclusao)(results[0]));
        }
        
        public void CadastrarTipoOcorrenciaAsync(TipoOcorrencia tipo) {
            this.CadastrarTipoOcorrenciaAsync(tipo, null);
        }
        
        public void CadastrarTipoOcorrenciaAsync(TipoOcorrencia tipo, object userState) {
            if ((this.CadastrarTipoOcorrenciaOperationCompleted == null)) {
                this.CadastrarTipoOcorrenciaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarTipoOcorrenciaOperationCompleted);
            }
            this.InvokeAsync("CadastrarTipoOcorrencia", new object[] {
                        tipo}, this.CadastrarTipoOcorrenciaOperationCompleted, userState);
        }
        
        private void OnCadastrarTipoOcorrenciaOperationCompleted(object arg) {
            if ((this.CadastrarTipoOcorrenciaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarTipoOcorrenciaCompleted(this, new CadastrarTipoOcorrenciaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CadastrarMotorista", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoMotorista[] CadastrarMotorista(Motorista[] motoristas) {
            object[] results = this.Invoke("CadastrarMotorista", new object[] {
                        motoristas});
            return ((RetornoMotorista[])(results[0]));
        }
        
        public void CadastrarMotoristaAsync(Motorista[] motoristas) {
            this.CadastrarMotoristaAsync(motoristas, null);
        }
        
        public void CadastrarMotoristaAsync(Motorista[] motoristas, object userState) {
            if ((this.CadastrarMotoristaOperationCompleted == null)) {
                this.CadastrarMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarMotoristaOperationCompleted);
            }
            this.InvokeAsync("CadastrarMotorista", new object[] {
                        motoristas}, this.CadastrarMotoristaOperationCompleted, userState);
        }
        
        private void OnCadastrarMotoristaOperationCompleted(object arg) {
            if ((this.CadastrarMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarMotoristaCompleted(this, new CadastrarMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CadastrarProduto", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoCadProduto[] CadastrarProduto(CadProduto[] produtos) {
            object[] results = this.Invoke("CadastrarProduto", new object[] {
                        produtos});
            return ((RetornoCadProduto[])(results[0]));
        }
        
        public void CadastrarProdutoAsync(CadProduto[] produtos) {
            this.CadastrarProdutoAsync(produtos, null);
        }
        
        public void CadastrarProdutoAsync(CadProduto[] produtos, object userState) {
            if ((this.CadastrarProdutoOperationCompleted == null)) {
                this.CadastrarProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarProdutoOperationCompleted);
            }
            this.InvokeAsync("CadastrarProduto", new object[] {
                        produtos}, this.CadastrarProdutoOperationCompleted, userState);
        }
        
        private void OnCadastrarProdutoOperationCompleted(object arg) {
            if ((this.CadastrarProdutoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarProdutoCompleted(this, new CadastrarProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/SolicitarCadastroVeiculo", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoCadVeiculo[] SolicitarCadastroVeiculo(CadVeiculo[] veiculos) {
            object[] results = this.Invoke("SolicitarCadastroVeiculo", new object[] {
                        veiculos});
            return ((RetornoCadVeiculo[])(results[0]));
        }
        
        public void SolicitarCadastroVeiculoAsync(CadVeiculo[] veiculos) {
            this.SolicitarCadastroVeiculoAsync(veiculos, null);
        }
        
        public void SolicitarCadastroVeiculoAsync(CadVeiculo[] veiculos, object userState) {
            if ((this.SolicitarCadastroVeiculoOperationCompleted == null)) {
                this.SolicitarCadastroVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSolicitarCadastroVeiculoOperationCompleted);
            }
            this.InvokeAsync("SolicitarCadastroVeiculo", new object[] {
                        veiculos}, this.SolicitarCadastroVeiculoOperationCompleted, userState);
        }
        
        private void OnSolicitarCadastroVeiculoOperationCompleted(object arg) {
            if ((this.SolicitarCadastroVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SolicitarCadastroVeiculoCompleted(this, new SolicitarCadastroVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/AtualizarRotaViagem", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoCadTrechoRota AtualizarRotaViagem(TrechoRotaViagem rota) {
            object[] results = this.Invoke("AtualizarRotaViagem", new object[] {
                        rota});
            return ((RetornoCadTrechoRota)(results[0]));
        }
        
        public void AtualizarRotaViagemAsync(TrechoRotaViagem rota) {
            this.AtualizarRotaViagemAsync(rota, null);
        }
        
        public void AtualizarRotaViagemAsync(TrechoRotaViagem rota, object userState) {
            if ((this.AtualizarRotaViagemOperationCompleted == null)) {
                this.AtualizarRotaViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAtualizarRotaViagemOperationCompleted);
            }
            this.InvokeAsync("AtualizarRotaViagem", new object[] {
                        rota}, this.AtualizarRotaViagemOperationCompleted, userState);
        }
        
        private void OnAtualizarRotaViagemOperationCompleted(object arg) {
            if ((this.AtualizarRotaViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AtualizarRotaViagemCompleted(this, new AtualizarRotaViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/ListaTCAFranquia", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ListaTCAFranquia(string id) {
            object[] results = this.Invoke("ListaTCAFranquia", new object[] {
                        id});
            return ((string[])(results[0]));
        }
        
        public void ListaTCAFranquiaAsync(string id) {
            this.ListaTCAFranquiaAsync(id, null);
        }
        
        public void ListaTCAFranquiaAsync(string id, object userState) {
            if ((this.ListaTCAFranquiaOperationCompleted == null)) {
                this.ListaTCAFranquiaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListaTCAFranquiaOperationCompleted);
            }
            this.InvokeAsync("ListaTCAFranquia", new object[] {
                        id}, this.ListaTCAFranquiaOperationCompleted, userState);
        }
        
        private void OnListaTCAFranquiaOperationCompleted(object arg) {
            if ((this.ListaTCAFranquiaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListaTCAFranquiaCompleted(this, new ListaTCAFranquiaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CadastrarUnidadePagadora", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoInclusao CadastrarUnidadePagadora(string Codigo, string Descricao) {
            object[] results = this.Invoke("CadastrarUnidadePagadora", new object[] {
                        Codigo,
                        Descricao});
            return ((RetornoInclusao)(results[0]));
        }
        
        public void CadastrarUnidadePagadoraAsync(string Codigo, string Descricao) {
            this.CadastrarUnidadePagadoraAsync(Codigo, Descricao, null);
        }
        
        public void CadastrarUnidadePagadoraAsync(string Codigo, string Descricao, object userState) {
            if ((this.CadastrarUnidadePagadoraOperationCompleted == null)) {
                this.CadastrarUnidadePagadoraOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarUnidadePagadoraOperationCompleted);
            }
            this.InvokeAsync("CadastrarUnidadePagadora", new object[] {
                        Codigo,
                        Descricao}, this.CadastrarUnidadePagadoraOperationCompleted, userState);
        }
        
        private void OnCadastrarUnidadePagadoraOperationCompleted(object arg) {
            if ((this.CadastrarUnidadePagadoraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarUnidadePagadoraCompleted(this, new CadastrarUnidadePagadoraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/CadastrarAlocacaoDeCusto", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoInclusao CadastrarAlocacaoDeCusto(string Codigo, string Descricao) {
            object[] results = this.Invoke("CadastrarAlocacaoDeCusto", new object[] {
                        Codigo,
                        Descricao});
            return ((RetornoInclusao)(results[0]));
        }
        
        public void CadastrarAlocacaoDeCustoAsync(string Codigo, string Descricao) {
            this.CadastrarAlocacaoDeCustoAsync(Codigo, Descricao, null);
        }
        
        public void CadastrarAlocacaoDeCustoAsync(string Codigo, string Descricao, object userState) {
            if ((this.CadastrarAlocacaoDeCustoOperationCompleted == null)) {
                this.CadastrarAlocacaoDeCustoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarAlocacaoDeCustoOperationCompleted);
            }
            this.InvokeAsync("CadastrarAlocacaoDeCusto", new object[] {
                        Codigo,
                        Descricao}, this.CadastrarAlocacaoDeCustoOperationCompleted, userState);
        }
        
        private void OnCadastrarAlocacaoDeCustoOperationCompleted(object arg) {
            if ((this.CadastrarAlocacaoDeCustoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarAlocacaoDeCustoCompleted(this, new CadastrarAlocacaoDeCustoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/SequenciarEntregas", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WayPoint[] SequenciarEntregas(WayPoint Origem, WayPoint[] Entregas, WayPoint Destino) {
            object[] results = this.Invoke("SequenciarEntregas", new object[] {
                        Origem,
                        Entregas,
                        Destino});
            return ((WayPoint[])(results[0]));
        }
        
        public void SequenciarEntregasAsync(WayPoint Origem, WayPoint[] Entregas, WayPoint Destino) {
            this.SequenciarEntregasAsync(Origem, Entregas, Destino, null);
        }
        
        public void SequenciarEntregasAsync(WayPoint Origem, WayPoint[] Entregas, WayPoint Destino, object userState) {
            if ((this.SequenciarEntregasOperationCompleted == null)) {
                this.SequenciarEntregasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSequenciarEntregasOperationCompleted);
            }
            this.InvokeAsync("SequenciarEntregas", new object[] {
                        Origem,
                        Entregas,
                        Destino}, this.SequenciarEntregasOperationCompleted, userState);
        }
        
        private void OnSequenciarEntregasOperationCompleted(object arg) {
            if ((this.SequenciarEntregasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SequenciarEntregasCompleted(this, new SequenciarEntregasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/GetDispositivoAssociado", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UsuarioMobile[] GetDispositivoAssociado(string[] Usuarios) {
            object[] results = this.Invoke("GetDispositivoAssociado", new object[] {
                        Usuarios});
            return ((UsuarioMobile[])(results[0]));
        }
        
        public void GetDispositivoAssociadoAsync(string[] Usuarios) {
            this.GetDispositivoAssociadoAsync(Usuarios, null);
        }
        
        public void GetDispositivoAssociadoAsync(string[] Usuarios, object userState) {
            if ((this.GetDispositivoAssociadoOperationCompleted == null)) {
                this.GetDispositivoAssociadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDispositivoAssociadoOperationCompleted);
            }
            this.InvokeAsync("GetDispositivoAssociado", new object[] {
                        Usuarios}, this.GetDispositivoAssociadoOperationCompleted, userState);
        }
        
        private void OnGetDispositivoAssociadoOperationCompleted(object arg) {
            if ((this.GetDispositivoAssociadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDispositivoAssociadoCompleted(this, new GetDispositivoAssociadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/AdicionarVeiculoIntegracao", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoVeiculo[] AdicionarVeiculoIntegracao(string[] veiculos) {
            object[] results = this.Invoke("AdicionarVeiculoIntegracao", new object[] {
                        veiculos});
            return ((RetornoVeiculo[])(results[0]));
        }
        
        public void AdicionarVeiculoIntegracaoAsync(string[] veiculos) {
            this.AdicionarVeiculoIntegracaoAsync(veiculos, null);
        }
        
        public void AdicionarVeiculoIntegracaoAsync(string[] veiculos, object userState) {
            if ((this.AdicionarVeiculoIntegracaoOperationCompleted == null)) {
                this.AdicionarVeiculoIntegracaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdicionarVeiculoIntegracaoOperationCompleted);
            }
            this.InvokeAsync("AdicionarVeiculoIntegracao", new object[] {
                        veiculos}, this.AdicionarVeiculoIntegracaoOperationCompleted, userState);
        }
        
        private void OnAdicionarVeiculoIntegracaoOperationCompleted(object arg) {
            if ((this.AdicionarVeiculoIntegracaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdicionarVeiculoIntegracaoCompleted(this, new AdicionarVeiculoIntegracaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/RemoverVeiculoIntegracao", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoVeiculo[] RemoverVeiculoIntegracao(string[] veiculos) {
            object[] results = this.Invoke("RemoverVeiculoIntegracao", new object[] {
                        veiculos});
            return ((RetornoVeiculo[])(results[0]));
        }
        
        public void RemoverVeiculoIntegracaoAsync(string[] veiculos) {
            this.RemoverVeiculoIntegracaoAsync(veiculos, null);
        }
        
        public void RemoverVeiculoIntegracaoAsync(string[] veiculos, object userState) {
            if ((this.RemoverVeiculoIntegracaoOperationCompleted == null)) {
                this.RemoverVeiculoIntegracaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoverVeiculoIntegracaoOperationCompleted);
            }
            this.InvokeAsync("RemoverVeiculoIntegracao", new object[] {
                        veiculos}, this.RemoverVeiculoIntegracaoOperationCompleted, userState);
        }
        
        private void OnRemoverVeiculoIntegracaoOperationCompleted(object arg) {
            if ((this.RemoverVeiculoIntegracaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoverVeiculoIntegracaoCompleted(this, new RemoverVeiculoIntegracaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/GetVeiculoIntegracao", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetVeiculoIntegracao() {
            object[] results = this.Invoke("GetVeiculoIntegracao", new object[0]);
            return ((string[])(results[0]));
        }
        
        public void GetVeiculoIntegracaoAsync() {
            this.GetVeiculoIntegracaoAsync(null);
        }
        
        public void GetVeiculoIntegracaoAsync(object userState) {
            if ((this.GetVeiculoIntegracaoOperationCompleted == null)) {
                this.GetVeiculoIntegracaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVeiculoIntegracaoOperationCompleted);
            }
            this.InvokeAsync("GetVeiculoIntegracao", new object[0], this.GetVeiculoIntegracaoOperationCompleted, userState);
        }
        
        private void OnGetVeiculoIntegracaoOperationCompleted(object arg) {
            if ((this.GetVeiculoIntegracaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVeiculoIntegracaoCompleted(this, new GetVeiculoIntegracaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/IniciarViagem", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoViagem IniciarViagem(IdentificadorViagem viagem, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> data, string observacao) {
            object[] results = this.Invoke("IniciarViagem", new object[] {
                        viagem,
                        data,
                        observacao});
            return ((RetornoViagem)(results[0]));
        }
        
        public void IniciarViagemAsync(IdentificadorViagem viagem, System.Nullable<System.DateTime> data, string observacao) {
            this.IniciarViagemAsync(viagem, data, observacao, null);
        }
        
        public void IniciarViagemAsync(IdentificadorViagem viagem, System.Nullable<System.DateTime> data, string observacao, object userState) {
            if ((this.IniciarViagemOperationCompleted == null)) {
                this.IniciarViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIniciarViagemOperationCompleted);
            }
            this.InvokeAsync("IniciarViagem", new object[] {
                        viagem,
                        data,
                        observacao}, this.IniciarViagemOperationCompleted, userState);
        }
        
        private void OnIniciarViagemOperationCompleted(object arg) {
            if ((this.IniciarViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IniciarViagemCompleted(this, new IniciarViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ValidationSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.angellira.com.br/FinalizarViagem", RequestNamespace="http://www.angellira.com.br/", ResponseNamespace="http://www.angellira.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoViagem FinalizarViagem(IdentificadorViagem viagem, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> data, string observacao) {
            object[] results = this.Invoke("FinalizarViagem", new object[] {
                        viagem,
                        data,
                        observacao});
            return ((RetornoViagem)(results[0]));
        }
        
        public void FinalizarViagemAsync(IdentificadorViagem viagem, System.Nullable<System.DateTime> data, string observacao) {
            this.FinalizarViagemAsync(viagem, data, observacao, null);
        }
        
        public void FinalizarViagemAsync(IdentificadorViagem viagem, System.Nullable<System.DateTime> data, string observacao, object userState) {
            if ((this.FinalizarViagemOperationCompleted == null)) {
                this.FinalizarViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFinalizarViagemOperationCompleted);
            }
            this.InvokeAsync("FinalizarViagem", new object[] {
                        viagem,
                        data,
                        observacao}, this.FinalizarViagemOperationCompleted, userState);
        }
        
        private void OnFinalizarViagemOperationCompleted(object arg) {
            if ((this.FinalizarViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FinalizarViagemCompleted(this, new FinalizarViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
