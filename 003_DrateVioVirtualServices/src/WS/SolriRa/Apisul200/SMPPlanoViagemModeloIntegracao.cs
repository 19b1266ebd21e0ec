namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class SMPPlanoViagemModeloIntegracao {
        
        private short anoSMPField;
        
        private bool anoSMPFieldSpecified;
        
        private string descricaoRotaField;
        
        private string documentoControleField;
        
        private string embarcadorField;
        
        private string localizacaoDestinoField;
        
        private string localizacaoOrigemField;
        
        private MotoristaModeloIntegracao[] motoristasField;
        
        private int numeroSMPField;
        
        private bool numeroSMPFieldSpecified;
        
        private string observacaoSMPField;
        
        private string orientacoesGeraisField;
        
        private SMPPontoModeloIntegracao[] pontosField;
        
        private SMPPlanoViagemPontoInteresseModeloIntegracao[] pontosInteresseField;
        
        private System.DateTime previsaoChegadaField;
        
        private bool previsaoChegadaFieldSpecified;
        
        private System.DateTime previsaoInicioField;
        
        private bool previsaoInicioFieldSpecified;
        
        private string tipoOperacaoField;
        
        private string transportadorField;
        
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
        public string DescricaoRota {
            get {
                return this.descricaoRotaField;
            }
            set {
                this.descricaoRotaField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Embarcador {
            get {
                return this.embarcadorField;
            }
            set {
                this.embarcadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocalizacaoDestino {
            get {
                return this.localizacaoDestinoField;
            }
            set {
                this.localizacaoDestinoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocalizacaoOrigem {
            get {
                return this.localizacaoOrigemField;
            }
            set {
                this.localizacaoOrigemField = value;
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
        public string ObservacaoSMP {
            get {
                return this.observacaoSMPField;
            }
            set {
                this.observacaoSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrientacoesGerais {
            get {
                return this.orientacoesGeraisField;
            }
            set {
                this.orientacoesGeraisField = value;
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
        public SMPPlanoViagemPontoInteresseModeloIntegracao[] PontosInteresse {
            get {
                return this.pontosInteresseField;
            }
            set {
                this.pontosInteresseField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PrevisaoChegada {
            get {
                return this.previsaoChegadaField;
            }
            set {
                this.previsaoChegadaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevisaoChegadaSpecified {
            get {
                return this.previsaoChegadaFieldSpecified;
            }
            set {
                this.previsaoChegadaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PrevisaoInicio {
            get {
                return this.previsaoInicioField;
            }
            set {
                this.previsaoInicioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevisaoInicioSpecified {
            get {
                return this.previsaoInicioFieldSpecified;
            }
            set {
                this.previsaoInicioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TipoOperacao {
            get {
                return this.tipoOperacaoField;
            }
            set {
                this.tipoOperacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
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
