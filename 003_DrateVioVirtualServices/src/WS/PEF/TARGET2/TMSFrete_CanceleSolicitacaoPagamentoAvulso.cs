namespace DrateVio.Virtual.Services.WS.PEF.TARGET2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CancelamentoSolicitacaoPagamentoAvulsoCartaoResponse {
        
        private ErroResponse erroField;
        
        private int idTransacaoCartaoField;
        
        private bool idTransacaoCartaoFieldSpecified;
        
        private string mensagemRetornoField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ErroResponse Erro {
            get {
                return this.erroField;
            }
            set {
                this.erroField = value;
            }
        }
        
        public int IdTransacaoCartao {
            get {
                return this.idTransacaoCartaoField;
            }
            set {
                this.idTransacaoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTransacaoCartaoSpecified {
            get {
                return this.idTransacaoCartaoFieldSpecified;
            }
            set {
                this.idTransacaoCartaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MensagemRetorno {
            get {
                return this.mensagemRetornoField;
            }
            set {
                this.mensagemRetornoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CancelamentoSolicitacaoPagamentoAvulsoCartaoRequest {
        
        private int idTransacaoCartaoField;
        
        private bool idTransacaoCartaoFieldSpecified;
        
        public int IdTransacaoCartao {
            get {
                return this.idTransacaoCartaoField;
            }
            set {
                this.idTransacaoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTransacaoCartaoSpecified {
            get {
                return this.idTransacaoCartaoFieldSpecified;
            }
            set {
                this.idTransacaoCartaoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class PagamentoAvulsoCartaoManualmenteResponse {
        
        private ErroResponse erroField;
        
        private int idTransacaoCartaoField;
        
        private bool idTransacaoCartaoFieldSpecified;
        
        private string mensagemRetornoField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ErroResponse Erro {
            get {
                return this.erroField;
            }
            set {
                this.erroField = value;
            }
        }
        
        public int IdTransacaoCartao {
            get {
                return this.idTransacaoCartaoField;
            }
            set {
                this.idTransacaoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTransacaoCartaoSpecified {
            get {
                return this.idTransacaoCartaoFieldSpecified;
            }
            set {
                this.idTransacaoCartaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MensagemRetorno {
            get {
                return this.mensagemRetornoField;
            }
            set {
                this.mensagemRetornoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class PagamentoAvulsoCartaoManualmenteRequest {
        
        private int idTransacaoCartaoField;
        
        private bool idTransacaoCartaoFieldSpecified;
        
        public int IdTransacaoCartao {
            get {
                return this.idTransacaoCartaoField;
            }
            set {
                this.idTransacaoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTransacaoCartaoSpecified {
            get {
                return this.idTransacaoCartaoFieldSpecified;
            }
            set {
                this.idTransacaoCartaoFieldSpecified = value;
            }
        }
    }
}
namespace DrateVio.Virtual.Services.WS.PEF.TARGET2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RealizarPagamentoAvulsoCartaoManualmenteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RealizarPagamentoAvulsoCartaoManualmenteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PagamentoAvulsoCartaoManualmenteResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagamentoAvulsoCartaoManualmenteResponse)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelarSolicitacaoPagamentoAvulsoCartaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelarSolicitacaoPagamentoAvulsoCartaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CancelamentoSolicitacaoPagamentoAvulsoCartaoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CancelamentoSolicitacaoPagamentoAvulsoCartaoResponse)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RealizarPagamentoCombustivelAvulsoCartaoManualmenteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RealizarPagamentoCombustivelAvulsoCartaoManualmenteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PagamentoCombustivelAvulsoCartaoManualmenteResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagamentoCombustivelAvulsoCartaoManualmenteResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelarSolicitacaoPagamentoCombustivelAvulsoCartaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelarSolicitacaoPagamentoCombustivelAvulsoCartaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CancelamentoSolicitacaoPagamentoCombustivelAvulsoCartaoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CancelamentoSolicitacaoPagamentoCombustivelAvulsoCartaoResponse)(this.results[0]));
            }
        }
    }
}
