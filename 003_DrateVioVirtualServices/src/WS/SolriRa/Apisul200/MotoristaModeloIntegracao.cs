namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class MotoristaModeloIntegracao : BaseModeloIntegracao {
        
        private bool ativoField;
        
        private bool ativoFieldSpecified;
        
        private System.Nullable<System.DateTime> dataInclusaoField;
        
        private bool dataInclusaoFieldSpecified;
        
        private int idMotoristaField;
        
        private bool idMotoristaFieldSpecified;
        
        private System.Nullable<int> idPaisField;
        
        private bool idPaisFieldSpecified;
        
        private short idTipoDocumentoField;
        
        private bool idTipoDocumentoFieldSpecified;
        
        private short idTipoMotoristaField;
        
        private bool idTipoMotoristaFieldSpecified;
        
        private string nomeField;
        
        private string numeroDocumentoField;
        
        private string sobrenomeField;
        
        /// <remarks/>
        public bool Ativo {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AtivoSpecified {
            get {
                return this.ativoFieldSpecified;
            }
            set {
                this.ativoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataInclusao {
            get {
                return this.dataInclusaoField;
            }
            set {
                this.dataInclusaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataInclusaoSpecified {
            get {
                return this.dataInclusaoFieldSpecified;
            }
            set {
                this.dataInclusaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IdMotorista {
            get {
                return this.idMotoristaField;
            }
            set {
                this.idMotoristaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdMotoristaSpecified {
            get {
                return this.idMotoristaFieldSpecified;
            }
            set {
                this.idMotoristaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdPais {
            get {
                return this.idPaisField;
            }
            set {
                this.idPaisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdPaisSpecified {
            get {
                return this.idPaisFieldSpecified;
            }
            set {
                this.idPaisFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public short IdTipoDocumento {
            get {
                return this.idTipoDocumentoField;
            }
            set {
                this.idTipoDocumentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoDocumentoSpecified {
            get {
                return this.idTipoDocumentoFieldSpecified;
            }
            set {
                this.idTipoDocumentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public short IdTipoMotorista {
            get {
                return this.idTipoMotoristaField;
            }
            set {
                this.idTipoMotoristaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoMotoristaSpecified {
            get {
                return this.idTipoMotoristaFieldSpecified;
            }
            set {
                this.idTipoMotoristaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NumeroDocumento {
            get {
                return this.numeroDocumentoField;
            }
            set {
                this.numeroDocumentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sobrenome {
            get {
                return this.sobrenomeField;
            }
            set {
                this.sobrenomeField = value;
            }
        }
    }
}
