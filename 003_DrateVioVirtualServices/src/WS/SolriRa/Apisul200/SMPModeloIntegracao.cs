namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class SMPModeloIntegracao : BaseModeloIntegracao {
        
        private short anoSMPField;
        
        private bool anoSMPFieldSpecified;
        
        private string cNPJEmbarcadorField;
        
        private string cNPJTransportadoraField;
        
        private System.DateTime dataInicioViagemField;
        
        private bool dataInicioViagemFieldSpecified;
        
        private string documentoControleField;
        
        private int idEmitenteEmbarcadorField;
        
        private bool idEmitenteEmbarcadorFieldSpecified;
        
        private int idEmitenteTransportadoraField;
        
        private bool idEmitenteTransportadoraFieldSpecified;
        
        private System.Nullable<int> idRotaField;
        
        private bool idRotaFieldSpecified;
        
        private long idSMPField;
        
        private bool idSMPFieldSpecified;
        
        private short idTipoOperacaoField;
        
        private bool idTipoOperacaoFieldSpecified;
        
        private string manifestoField;
        
        private MotoristaModeloIntegracao[] motoristasField;
        
        private string nomeRotaField;
        
        private string nomeSolicitanteField;
        
        private int numeroSMPField;
        
        private bool numeroSMPFieldSpecified;
        
        private string observacaoField;
        
        private SMPPontoModeloIntegracao[] pontosField;
        
        private RastreadorModeloIntegracao[] rastreadoresField;
        
        private string statusField;
        
        private VeiculoModeloIntegracao[] veiculosField;
        
        /// <remarks/>
        public short AnoSMP {
            get {
                return this.anoSMPField;
            }
            set {
                this.anoSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnoSMPSpecified {
            get {
                return this.anoSMPFieldSpecified;
            }
            set {
                this.anoSMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJEmbarcador {
            get {
                return this.cNPJEmbarcadorField;
            }
            set {
                this.cNPJEmbarcadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJTransportadora {
            get {
                return this.cNPJTransportadoraField;
            }
            set {
                this.cNPJTransportadoraField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataInicioViagem {
            get {
                return this.dataInicioViagemField;
            }
            set {
                this.dataInicioViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataInicioViagemSpecified {
            get {
                return this.dataInicioViagemFieldSpecified;
            }
            set {
                this.dataInicioViagemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoControle {
            get {
                return this.documentoControleField;
            }
            set {
                this.documentoControleField = value;
            }
        }
        
        /// <remarks/>
        public int IdEmitenteEmbarcador {
            get {
                return this.idEmitenteEmbarcadorField;
            }
            set {
                this.idEmitenteEmbarcadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdEmitenteEmbarcadorSpecified {
            get {
                return this.idEmitenteEmbarcadorFieldSpecified;
            }
            set {
                this.idEmitenteEmbarcadorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IdEmitenteTransportadora {
            get {
                return this.idEmitenteTransportadoraField;
            }
            set {
                this.idEmitenteTransportadoraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdEmitenteTransportadoraSpecified {
            get {
                return this.idEmitenteTransportadoraFieldSpecified;
            }
            set {
                this.idEmitenteTransportadoraFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdRota {
            get {
                return this.idRotaField;
            }
            set {
                this.idRotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdRotaSpecified {
            get {
                return this.idRotaFieldSpecified;
            }
            set {
                this.idRotaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long IdSMP {
            get {
                return this.idSMPField;
            }
            set {
                this.idSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSMPSpecified {
            get {
                return this.idSMPFieldSpecified;
            }
            set {
                this.idSMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public short IdTipoOperacao {
            get {
                return this.idTipoOperacaoField;
            }
            set {
                this.idTipoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoOperacaoSpecified {
            get {
                return this.idTipoOperacaoFieldSpecified;
            }
            set {
                this.idTipoOperacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Manifesto {
            get {
                return this.manifestoField;
            }
            set {
                this.manifestoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public MotoristaModeloIntegracao[] Motoristas {
            get {
                return this.motoristasField;
            }
            set {
                this.motoristasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomeSolicitante {
            get {
                return this.nomeSolicitanteField;
            }
            set {
                this.nomeSolicitanteField = value;
            }
        }
        
        /// <remarks/>
        public int NumeroSMP {
            get {
                return this.numeroSMPField;
            }
            set {
                this.numeroSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumeroSMPSpecified {
            get {
                return this.numeroSMPFieldSpecified;
            }
            set {
                this.numeroSMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SMPPontoModeloIntegracao[] Pontos {
            get {
                return this.pontosField;
            }
            set {
                this.pontosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public RastreadorModeloIntegracao[] Rastreadores {
            get {
                return this.rastreadoresField;
            }
            set {
                this.rastreadoresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public VeiculoModeloIntegracao[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
    }
}
