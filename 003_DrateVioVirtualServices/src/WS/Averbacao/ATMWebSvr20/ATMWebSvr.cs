namespace DrateVio.Virtual.Services.WS.Averbacao.ATMWebSvr20 {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ATMWebSvr")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    public partial class DadosSeguro {
        
        private string numeroAverbacaoField;
        
        private string cNPJSeguradoraField;
        
        private string nomeSeguradoraField;
        
        private string numApoliceField;
        
        private string tpMovField;
        
        private string tpDDRField;
        
        private string valorAverbadoField;
        
        private string ramoAverbadoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroAverbacao {
            get {
                return this.numeroAverbacaoField;
            }
            set {
                this.numeroAverbacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CNPJSeguradora {
            get {
                return this.cNPJSeguradoraField;
            }
            set {
                this.cNPJSeguradoraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NomeSeguradora {
            get {
                return this.nomeSeguradoraField;
            }
            set {
                this.nomeSeguradoraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumApolice {
            get {
                return this.numApoliceField;
            }
            set {
                this.numApoliceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TpMov {
            get {
                return this.tpMovField;
            }
            set {
                this.tpMovField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TpDDR {
            get {
                return this.tpDDRField;
            }
            set {
                this.tpDDRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValorAverbado {
            get {
                return this.valorAverbadoField;
            }
            set {
                this.valorAverbadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RamoAverbado {
            get {
                return this.ramoAverbadoField;
            }
            set {
                this.ramoAverbadoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ATMWebSvr")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    public partial class SuccessProcesso {
        
        private System.DateTime dhAverbacaoField;
        
        private string protocoloField;
        
        private DadosSeguro[] dadosSeguroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dhAverbacao {
            get {
                return this.dhAverbacaoField;
            }
            set {
                this.dhAverbacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Protocolo {
            get {
                return this.protocoloField;
            }
            set {
                this.protocoloField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DadosSeguro", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DadosSeguro[] DadosSeguro {
            get {
                return this.dadosSeguroField;
            }
            set {
                this.dadosSeguroField = value;
            }
        }
    }
}
