namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarConsumidorPessoaResponse {
        
        private ConsultarConsumidorPessoaResponseRetornoMensagem retornoMensagemField;

        private ConsumidoresType[] listaConsumidorField;
        
        /// <remarks/>
        public ConsultarConsumidorPessoaResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Consumidores", IsNullable=false)]
        public ConsumidoresType[] ListaConsumidor {
            get {
                return this.listaConsumidorField;
            }
            set {
                this.listaConsumidorField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarConsumidorPessoaResponseRetornoMensagem {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private ConsultarConsumidorPessoaResponseRetornoMensagemStatusRetorno statusRetornoField;

        private ExcecaoType excecaoField;
        
        /// <remarks/>
        public IdentificacaoIntegracaoType IdentificacaoIntegracao {
            get {
                return this.identificacaoIntegracaoField;
            }
            set {
                this.identificacaoIntegracaoField = value;
            }
        }
        
        /// <remarks/>
        public ConsultarConsumidorPessoaResponseRetornoMensagemStatusRetorno StatusRetorno {
            get {
                return this.statusRetornoField;
            }
            set {
                this.statusRetornoField = value;
            }
        }
        
        /// <remarks/>
        public ExcecaoType Excecao {
            get {
                return this.excecaoField;
            }
            set {
                this.excecaoField = value;
            }
        }
    }
}
