namespace DrateVio.Virtual.Services.WS.valecard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adcservices.valecard.com.br/clientservices")]
    public partial class relatorioViagemEventosTxt {
        
        private string bairroFinalField;
        
        private string bairroInicioField;
        
        private string cidadeFinalField;
        
        private string cidadeInicioField;
        
        private long clienteIdField;

        private bool clienteIdFieldSpecified;
        
        private System.DateTime dataHoraBrFinalField;

        private bool dataHoraBrFinalFieldSpecified;
        
        private string dataHoraBrFinalStringField;
        
        private System.DateTime dataHoraBrInicioField;

        private bool dataHoraBrInicioFieldSpecified;
        
        private string dataHoraBrInicioStringField;
        
        private decimal distanciaPercorridaField;

        private bool distanciaPercorridaFieldSpecified;
        
        private string enderecoObtidoFinalField;
        
        private string enderecoObtidoInicialField;
        
        private string estadoFinalField;
        
        private string estadoInicioField;
        
        private long eventoFinalIdField;

        private bool eventoFinalIdFieldSpecified;
        
        private long eventoInicialIdField;

        private bool eventoInicialIdFieldSpecified;
        
        private decimal hodometroFinalField;

        private bool hodometroFinalFieldSpecified;
        
        private decimal hodometroInicialField;

        private bool hodometroInicialFieldSpecified;
        
        private string horaFinalField;
        
        private string horaInicialField;
        
        private bool horasConsecultivasField;

        private bool horasConsecultivasFieldSpecified;
        
        private long idField;

        private bool idFieldSpecified;
        
        private string latitudeFinalField;
        
        private string latitudeInicialField;
        
        private string logradouroFinalField;
        
        private string logradouroInicioField;
        
        private string longitudeFinalField;
        
        private string longitudeInicialField;
        
        private string modeloVeiculoField;
        
        private string motoristaField;
        
        private string numeroFrotaField;
        
        private string placaField;
        
        private string placaVeiculoField;
        
        private string referenciaFinalField;
        
        private string referenciaInicialField;
        
        private string tempoDecorridoField;
        
        private string tipoFrotaField;
        
        private long usuarioTerceiroIdField;

        private bool usuarioTerceiroIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bairroFinal {
            get {
                return this.bairroFinalField;
            }
            set {
                this.bairroFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bairroInicio {
            get {
                return this.bairroInicioField;
            }
            set {
                this.bairroInicioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cidadeFinal {
            get {
                return this.cidadeFinalField;
            }
            set {
                this.cidadeFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cidadeInicio {
            get {
                return this.cidadeInicioField;
            }
            set {
                this.cidadeInicioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long clienteId {
            get {
                return this.clienteIdField;
            }
            set {
                this.clienteIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clienteIdSpecified {
            get {
                return this.clienteIdFieldSpecified;
            }
            set {
                this.clienteIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataHoraBrFinal {
            get {
                return this.dataHoraBrFinalField;
            }
            set {
                this.dataHoraBrFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataHoraBrFinalSpecified {
            get {
                return this.dataHoraBrFinalFieldSpecified;
            }
            set {
                this.dataHoraBrFinalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataHoraBrFinalString {
            get {
                return this.dataHoraBrFinalStringField;
            }
            set {
                this.dataHoraBrFinalStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataHoraBrInicio {
            get {
                return this.dataHoraBrInicioField;
            }
            set {
                this.dataHoraBrInicioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataHoraBrInicioSpecified {
            get {
                return this.dataHoraBrInicioFieldSpecified;
            }
            set {
                this.dataHoraBrInicioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataHoraBrInicioString {
            get {
                return this.dataHoraBrInicioStringField;
            }
            set {
                this.dataHoraBrInicioStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal distanciaPercorrida {
            get {
                return this.distanciaPercorridaField;
            }
            set {
                this.distanciaPercorridaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distanciaPercorridaSpecified {
            get {
                return this.distanciaPercorridaFieldSpecified;
            }
            set {
                this.distanciaPercorridaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string enderecoObtidoFinal {
            get {
                return this.enderecoObtidoFinalField;
            }
            set {
                this.enderecoObtidoFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string enderecoObtidoInicial {
            get {
                return this.enderecoObtidoInicialField;
            }
            set {
                this.enderecoObtidoInicialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estadoFinal {
            get {
                return this.estadoFinalField;
            }
            set {
                this.estadoFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estadoInicio {
            get {
                return this.estadoInicioField;
            }
            set {
                this.estadoInicioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long eventoFinalId {
            get {
                return this.eventoFinalIdField;
            }
            set {
                this.eventoFinalIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventoFinalIdSpecified {
            get {
                return this.eventoFinalIdFieldSpecified;
            }
            set {
                this.eventoFinalIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long eventoInicialId {
            get {
                return this.eventoInicialIdField;
            }
            set {
                this.eventoInicialIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventoInicialIdSpecified {
            get {
                return this.eventoInicialIdFieldSpecified;
            }
            set {
                this.eventoInicialIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hodometroFinal {
            get {
                return this.hodometroFinalField;
            }
            set {
                this.hodometroFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hodometroFinalSpecified {
            get {
                return this.hodometroFinalFieldSpecified;
            }
            set {
                this.hodometroFinalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hodometroInicial {
            get {
                return this.hodometroInicialField;
            }
            set {
                this.hodometroInicialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hodometroInicialSpecified {
            get {
                return this.hodometroInicialFieldSpecified;
            }
            set {
                this.hodometroInicialFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string horaFinal {
            get {
                return this.horaFinalField;
            }
            set {
                this.horaFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string horaInicial {
            get {
                return this.horaInicialField;
            }
            set {
                this.horaInicialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool horasConsecultivas {
            get {
                return this.horasConsecultivasField;
            }
            set {
                this.horasConsecultivasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool horasConsecultivasSpecified {
            get {
                return this.horasConsecultivasFieldSpecified;
            }
            set {
                this.horasConsecultivasFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string latitudeFinal {
            get {
                return this.latitudeFinalField;
            }
            set {
                this.latitudeFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string latitudeInicial {
            get {
                return this.latitudeInicialField;
            }
            set {
                this.latitudeInicialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string logradouroFinal {
            get {
                return this.logradouroFinalField;
            }
            set {
                this.logradouroFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string logradouroInicio {
            get {
                return this.logradouroInicioField;
            }
            set {
                this.logradouroInicioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string longitudeFinal {
            get {
                return this.longitudeFinalField;
            }
            set {
                this.longitudeFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string longitudeInicial {
            get {
                return this.longitudeInicialField;
            }
            set {
                this.longitudeInicialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeloVeiculo {
            get {
                return this.modeloVeiculoField;
            }
            set {
                this.modeloVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string motorista {
            get {
                return this.motoristaField;
            }
            set {
                this.motoristaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroFrota {
            get {
                return this.numeroFrotaField;
            }
            set {
                this.numeroFrotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string referenciaFinal {
            get {
                return this.referenciaFinalField;
            }
            set {
                this.referenciaFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string referenciaInicial {
            get {
                return this.referenciaInicialField;
            }
            set {
                this.referenciaInicialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tempoDecorrido {
            get {
                return this.tempoDecorridoField;
            }
            set {
                this.tempoDecorridoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoFrota {
            get {
                return this.tipoFrotaField;
            }
            set {
                this.tipoFrotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long usuarioTerceiroId {
            get {
                return this.usuarioTerceiroIdField;
            }
            set {
                this.usuarioTerceiroIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usuarioTerceiroIdSpecified {
            get {
                return this.usuarioTerceiroIdFieldSpecified;
            }
            set {
                this.usuarioTerceiroIdFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adcservices.valecard.com.br/clientservices")]
    public partial class relatorioViagemFiltrosWsdl {
        private string dataFinalField;

        private string dataInicialField;

        private string horaFinalField;

        private string horaInicialField;

        private string horasConsecultivasField;

        private string modeloVeiculoField;

        private string numeroFrotaField;

        private string placaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataInicial {
            get {
                return this.dataInicialField;
            }
            set {
                this.dataInicialField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string horaFinal {
            get {
                return this.horaFinalField;
            }
            set {
                this.horaFinalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string horaInicial {
            get {
                return this.horaInicialField;
            }
            set {
                this.horaInicialField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string horasConsecultivas {
            get {
                return this.horasConsecultivasField;
            }
            set {
                this.horasConsecultivasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeloVeiculo {
            get {
                return this.modeloVeiculoField;
            }
            set {
                this.modeloVeiculoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroFrota {
            get {
                return this.numeroFrotaField;
            }
            set {
                this.numeroFrotaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
    }
}
