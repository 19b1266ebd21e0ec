namespace DrateVio.Virtual.Services.WS.PEF.efrete3.faturamentotransportadoraservice {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FaturamentoTransportadoraServiceSoap", Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    public partial class FaturamentoTransportadoraService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ObterFaturasPorIntervaloDeDatasOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObterFaturasPorIntervaloDeDatasPaginadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObterItensFaturaPaginadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObterFaturasCredenciadoPorIntervaloDeDatasOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public FaturamentoTransportadoraService() {
            this.Url = "https://dev.efrete.com/Services/FaturamentoTransportadoraService.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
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
        
        public event ObterFaturasPorIntervaloDeDatasCompletedEventHandler ObterFaturasPorIntervaloDeDatasCompleted;
        
        public event ObterFaturasPorIntervaloDeDatasPaginadoCompletedEventHandler ObterFaturasPorIntervaloDeDatasPaginadoCompleted;
        
        public event ObterItensFaturaPaginadoCompletedEventHandler ObterItensFaturaPaginadoCompleted;
        
        public event ObterFaturasCredenciadoPorIntervaloDeDatasCompletedEventHandler ObterFaturasCredenciadoPorIntervaloDeDatasCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/faturamentotransportadora/ObterFaturasPorIntervalo" +
            "DeDatas", RequestNamespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora", ResponseNamespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects", IsNullable=true)]
        public FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasResponse ObterFaturasPorIntervaloDeDatas([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")] FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest faturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest) {
            object[] results = this.Invoke("ObterFaturasPorIntervaloDeDatas", new object[] {
                        faturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest});
            return ((FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasResponse)(results[0]));
        }
        
        public void ObterFaturasPorIntervaloDeDatasAsync(FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest faturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest) {
            this.ObterFaturasPorIntervaloDeDatasAsync(faturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest, null);
        }
        
        public void ObterFaturasPorIntervaloDeDatasAsync(FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest faturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest, object userState) {
            if ((this.ObterFaturasPorIntervaloDeDatasOperationCompleted == null)) {
                this.ObterFaturasPorIntervaloDeDatasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObterFaturasPorIntervaloDeDatasOperationCompleted);
            }
            this.InvokeAsync("ObterFaturasPorIntervaloDeDatas", new object[] {
                        faturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest}, this.ObterFaturasPorIntervaloDeDatasOperationCompleted, userState);
        }
        
        private void OnObterFaturasPorIntervaloDeDatasOperationCompleted(object arg) {
            if ((this.ObterFaturasPorIntervaloDeDatasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObterFaturasPorIntervaloDeDatasCompleted(this, new ObterFaturasPorIntervaloDeDatasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/faturamentotransportadora/ObterFaturasPorIntervalo" +
            "DeDatasPaginado", RequestNamespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora", ResponseNamespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects", IsNullable=true)]
        public FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoResponse ObterFaturasPorIntervaloDeDatasPaginado([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")] FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest faturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest) {
            object[] results = this.Invoke("ObterFaturasPorIntervaloDeDatasPaginado", new object[] {
                        faturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest});
            return ((FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoResponse)(results[0]));
        }
        
        public void ObterFaturasPorIntervaloDeDatasPaginadoAsync(FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest faturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest) {
            this.ObterFaturasPorIntervaloDeDatasPaginadoAsync(faturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest, null);
        }
        
        public void ObterFaturasPorIntervaloDeDatasPaginadoAsync(FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest faturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest, object userState) {
            if ((this.ObterFaturasPorIntervaloDeDatasPaginadoOperationCompleted == null)) {
                this.ObterFaturasPorIntervaloDeDatasPaginadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObterFaturasPorIntervaloDeDatasPaginadoOperationCompleted);
            }
            this.InvokeAsync("ObterFaturasPorIntervaloDeDatasPaginado", new object[] {
                        faturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest}, this.ObterFaturasPorIntervaloDeDatasPaginadoOperationCompleted, userState);
        }
        
        private void OnObterFaturasPorIntervaloDeDatasPaginadoOperationCompleted(object arg) {
            if ((this.ObterFaturasPorIntervaloDeDatasPaginadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObterFaturasPorIntervaloDeDatasPaginadoCompleted(this, new ObterFaturasPorIntervaloDeDatasPaginadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/faturamentotransportadora/ObterItensFaturaPagina" +
            "do", RequestNamespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora", ResponseNamespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects", IsNullable=true)]
        public FaturamentoTransportadoraObterItensFaturaPaginadoResponse ObterItensFaturaPaginado([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")] FaturamentoTransportadoraObterItensFaturaPaginadoRequest faturamentoTransportadoraObterItensFaturaPaginadoRequest) {
            object[] results = this.Invoke("ObterItensFaturaPaginado", new object[] {
                        faturamentoTransportadoraObterItensFaturaPaginadoRequest});
            return ((FaturamentoTransportadoraObterItensFaturaPaginadoResponse)(results[0]));
        }
        
        public void ObterItensFaturaPaginadoAsync(FaturamentoTransportadoraObterItensFaturaPaginadoRequest faturamentoTransportadoraObterItensFaturaPaginadoRequest) {
            this.ObterItensFaturaPaginadoAsync(faturamentoTransportadoraObterItensFaturaPaginadoRequest, null);
        }
        
        public void ObterItensFaturaPaginadoAsync(FaturamentoTransportadoraObterItensFaturaPaginadoRequest faturamentoTransportadoraObterItensFaturaPaginadoRequest, object userState) {
            if ((this.ObterItensFaturaPaginadoOperationCompleted == null)) {
                this.ObterItensFaturaPaginadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObterItensFaturaPaginadoOperationCompleted);
            }
            this.InvokeAsync("ObterItensFaturaPaginado", new object[] {
                        faturamentoTransportadoraObterItensFaturaPaginadoRequest}, this.ObterItensFaturaPaginadoOperationCompleted, userState);
        }
        
        private void OnObterItensFaturaPaginadoOperationCompleted(object arg) {
            if ((this.ObterItensFaturaPaginadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObterItensFaturaPaginadoCompleted(this, new ObterItensFaturaPaginadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/faturamentotransportadora/ObterFaturasCredenciadoP" +
            "orIntervaloDeDatas", RequestNamespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora", ResponseNamespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects", IsNullable=true)]
        public FaturamentoCredenciadoObterFaturasPorIntervaloDeDatasResponse ObterFaturasCredenciadoPorIntervaloDeDatas([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")] FaturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest faturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest) {
            object[] results = this.Invoke("ObterFaturasCredenciadoPorIntervaloDeDatas", new object[] {
                        faturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest});
            return ((FaturamentoCredenciadoObterFaturasPorIntervaloDeDatasResponse)(results[0]));
        }
        
        public void ObterFaturasCredenciadoPorIntervaloDeDatasAsync(FaturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest faturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest) {
            this.ObterFaturasCredenciadoPorIntervaloDeDatasAsync(faturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest, null);
        }
        
        public void ObterFaturasCredenciadoPorIntervaloDeDatasAsync(FaturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest faturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest, object userState) {
            if ((this.ObterFaturasCredenciadoPorIntervaloDeDatasOperationCompleted == null)) {
                this.ObterFaturasCredenciadoPorIntervaloDeDatasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObterFaturasCredenciadoPorIntervaloDeDatasOperationCompleted);
            }
            this.InvokeAsync("ObterFaturasCredenciadoPorIntervaloDeDatas", new object[] {
                        faturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest}, this.ObterFaturasCredenciadoPorIntervaloDeDatasOperationCompleted, userState);
        }
        
        private void OnObterFaturasCredenciadoPorIntervaloDeDatasOperationCompleted(object arg) {
            if ((this.ObterFaturasCredenciadoPorIntervaloDeDatasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObterFaturasCredenciadoPorIntervaloDeDatasCompleted(this, new ObterFaturasCredenciadoPorIntervaloDeDatasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest : Request {
        
        private System.Nullable<FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequestTipoData> tipoDataField;
        
        private System.DateTime dataInicialField;
        
        private System.Nullable<System.DateTime> dataFinalField;
        
        private string[] matrizCNPJField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequestTipoData> TipoData {
            get {
                return this.tipoDataField;
            }
            set {
                this.tipoDataField = value;
            }
        }
        
        public System.DateTime DataInicial {
            get {
                return this.dataInicialField;
            }
            set {
                this.dataInicialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
            }
        }
        
        public string[] MatrizCNPJ {
            get {
                return this.matrizCNPJField;
            }
            set {
                this.matrizCNPJField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaturamentoCredenciadoObterFaturasPorIntervaloDeDatasRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaturamentoTransportadoraObterItensFaturaPaginadoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasPaginadoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaturamentoTransportadoraObterFaturasPorIntervaloDeDatasRequest))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public abstract partial class Request {
        
        private string tokenField;
        
        private string integradorField;
        
        private int versaoField;
        
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        public string Integrador {
            get {
                return this.integradorField;
            }
            set {
                this.integradorField = value;
            }
        }
        
        public int Versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoCredenciadoFaturaPagamento {
        
        private System.DateTime dataField;
        
        private decimal valorField;
        
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoCredenciadoFaturaOutro {
        
        private System.DateTime dataField;
        
        private decimal valorField;
        
        private string tipoField;
        
        private string tipoLancamentoField;
        
        private string documentoField;
        
        private string detalhesField;
        
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
        
        public string Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        public string TipoLancamento {
            get {
                return this.tipoLancamentoField;
            }
            set {
                this.tipoLancamentoField = value;
            }
        }
        
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
        
        public string Detalhes {
            get {
                return this.detalhesField;
            }
            set {
                this.detalhesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoCredenciadoFaturaItemTransacao {
        
        private string idField;
        
        private int reciboField;
        
        private System.DateTime dataField;
        
        private string documentoViagemField;
        
        private System.Nullable<decimal> quantidadeDaMercadoriaNoDesembarqueField;
        
        private System.Nullable<decimal> valorDiferencaDeFreteField;
        
        private System.Nullable<decimal> valorQuebraDeFreteField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int Recibo {
            get {
                return this.reciboField;
            }
            set {
                this.reciboField = value;
            }
        }
        
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public string DocumentoViagem {
            get {
                return this.documentoViagemField;
            }
            set {
                this.documentoViagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> QuantidadeDaMercadoriaNoDesembarque {
            get {
                return this.quantidadeDaMercadoriaNoDesembarqueField;
            }
            set {
                this.quantidadeDaMercadoriaNoDesembarqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorDiferencaDeFrete {
            get {
                return this.valorDiferencaDeFreteField;
            }
            set {
                this.valorDiferencaDeFreteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorQuebraDeFrete {
            get {
                return this.valorQuebraDeFreteField;
            }
            set {
                this.valorQuebraDeFreteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoCredenciadoFaturaItem {
        
        private string cIOTField;
        
        private FaturamentoCredenciadoFaturaItemTransacao transacaoField;
        
        private decimal adiantamentoField;
        
        private decimal livreField;
        
        private decimal estadiaField;
        
        private decimal quitacaoField;
        
        private decimal frotaField;
        
        private decimal servicoField;
        
        public string CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        public FaturamentoCredenciadoFaturaItemTransacao Transacao {
            get {
                return this.transacaoField;
            }
            set {
                this.transacaoField = value;
            }
        }
        
        public decimal Adiantamento {
            get {
                return this.adiantamentoField;
            }
            set {
                this.adiantamentoField = value;
            }
        }
        
        public decimal Livre {
            get {
                return this.livreField;
            }
            set {
                this.livreField = value;
            }
        }
        
        public decimal Estadia {
            get {
                return this.estadiaField;
            }
            set {
                this.estadiaField = value;
            }
        }
        
        public decimal Quitacao {
            get {
                return this.quitacaoField;
            }
            set {
                this.quitacaoField = value;
            }
        }
        
        public decimal Frota {
            get {
                return this.frotaField;
            }
            set {
                this.frotaField = value;
            }
        }
        
        public decimal Servico {
            get {
                return this.servicoField;
            }
            set {
                this.servicoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoCredenciadoFatura {
        
        private System.DateTime fechamentoField;
        
        private System.DateTime vencimentoField;
        
        private string credenciadoField;
        
        private long numeroField;
        
        private decimal taxaField;
        
        private decimal tarifaField;
        
        private FaturamentoTransportadoraTipoFatura tipoField;
        
        private FaturamentoTransportadoraTipoStatus statusField;
        
        private FaturamentoCredenciadoFaturaItem[] itensField;
        
        private FaturamentoCredenciadoFaturaOutro[] outrosField;
        
        private FaturamentoCredenciadoFaturaPagamento[] pagamentosField;
        
        public System.DateTime Fechamento {
            get {
                return this.fechamentoField;
            }
            set {
                this.fechamentoField = value;
            }
        }
        
        public System.DateTime Vencimento {
            get {
                return this.vencimentoField;
            }
            set {
                this.vencimentoField = value;
            }
        }
        
        public string Credenciado {
            get {
                return this.credenciadoField;
            }
            set {
                this.credenciadoField = value;
            }
        }
        
        public long Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        public decimal Taxa {
            get {
                return this.taxaField;
            }
            set {
                this.taxaField = value;
            }
        }
        
        public decimal Tarifa {
            get {
                return this.tarifaField;
            }
            set {
                this.tarifaField = value;
            }
        }
        
        public FaturamentoTransportadoraTipoFatura Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        public FaturamentoTransportadoraTipoStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public FaturamentoCredenciadoFaturaItem[] Itens {
            get {
                return this.itensField;
            }
            set {
                this.itensField = value;
            }
        }
        
        public FaturamentoCredenciadoFaturaOutro[] Outros {
            get {
                return this.outrosField;
            }
            set {
                this.outrosField = value;
            }
        }
        
        public FaturamentoCredenciadoFaturaPagamento[] Pagamentos {
            get {
                return this.pagamentosField;
            }
            set {
                this.pagamentosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoTransportadoraFaturaPagamento {
        
        private System.DateTime dataField;
        
        private decimal valorField;
        
        private decimal jurosField;
        
        private decimal multaField;
        
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
        
        public decimal Juros {
            get {
                return this.jurosField;
            }
            set {
                this.jurosField = value;
            }
        }
        
        public decimal Multa {
            get {
                return this.multaField;
            }
            set {
                this.multaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoTransportadoraFaturaOutro {
        
        private System.DateTime dataField;
        
        private decimal valorField;
        
        private string tipoField;
        
        private string tipoLancamentoField;
        
        private string documentoField;
        
        private string detalhesField;
        
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
        
        public string Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        public string TipoLancamento {
            get {
                return this.tipoLancamentoField;
            }
            set {
                this.tipoLancamentoField = value;
            }
        }
        
        public string Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
        
        public string Detalhes {
            get {
                return this.detalhesField;
            }
            set {
                this.detalhesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/faturamentotransportadora/objects")]
    public partial class FaturamentoTransportadoraFatura {
        
        private System.DateTime fechamentoField;
        
        private System.DateTime vencimentoField;
        
        private string transportadoraField;
        
        private long numeroField;
        
        private decimal taxaField;
        
        private decimal tarifaField;
        
        private FaturamentoTransportadoraTipoFatura tipoField;
        
        private FaturamentoTransportadoraTipoStatus statusField;
        
        private FaturamentoTransportadoraFaturaItem[] itensField;
        
        private FaturamentoTransportadoraFaturaOutro[] outrosField;
        
        private FaturamentoTransportadoraFaturaPagamento[] pagamentosField;
        
        public System.DateTime Fechamento {
            get {
                return this.fechamentoField;
            }
            set {
                this.fechamentoField = value;
            }
        }
        
        public System.DateTime Vencimento {
            get {
                return this.vencimentoField;
            }
            set {
                this.vencimentoField = value;
            }
        }
        
        public string Transportadora {
            get {
                return this.transportadoraField;
            }
            set {
                this.transportadoraField = value;
            }
        }
        
        public long Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        public decimal Taxa {
            get {
                return this.taxaField;
            }
            set {
                this.taxaField = value;
            }
        }
        
        public decimal Tarifa {
            get {
                return this.tarifaField;
            }
            set {
                this.tarifaField = value;
            }
        }
        
        public FaturamentoTransportadoraTipoFatura Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        public FaturamentoTransportadoraTipoStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public FaturamentoTransportadoraFaturaItem[] Itens {
            get {
                return this.itensField;
            }
            set {
                this.itensField = value;
            }
        }
        
        public FaturamentoTransportadoraFaturaOutro[] Outros {
            get {
                return this.outrosField;
            }
            set {
                this.outrosField = value;
            }
        }
        
        public FaturamentoTransportadoraFaturaPagamento[] Pagamentos {
            get {
                return this.pagamentosField;
            }
            set {
                this.pagamentosField = value;
            }
        }
    }
}
