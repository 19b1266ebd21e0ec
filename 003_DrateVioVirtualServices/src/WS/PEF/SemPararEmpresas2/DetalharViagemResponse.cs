namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalharViagemResponse {
        
        private DetalharViagemResponseRetornoMensagem retornoMensagemField;
        
        private TipoViagemType tipoViagemField;
        
        private DetalharViagemResponseDadosViagem dadosViagemField;
        
        private DetalharViagemResponseCIOT cIOTField;
        
        private DadosContratanteType dadosContratanteField;
        
        private DetalharViagemResponseTransportador transportadorField;
        
        private DetalharViagemResponseRotaViagem rotaViagemField;
        
        private DetalharViagemResponseVeiculosViagem[] veiculosViagemField;
        
        private ValePedagioViagemType valePedagioViagemField;
        
        private ArrayOfPedidoValePedagioPedidoValePedagio[] listaPedidosValePedagioField;
        
        private MotoristaViagemType[] motoristaViagemField;
        
        private EnvolvidosTransporteViagemType envolvidosTransporteViagemField;
        
        private DetalharViagemResponseValoresViagem valoresViagemField;
        
        private DetalharViagemResponseImpostosViagem impostosViagemField;
        
        private DetalharViagemResponseDadosBancarios dadosBancariosField;
        
        private ArrayOfDocumentosViagemDocumentoDocumento[] documentosViagemField;
        
        private ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] detalheProgramacaoViagemField;
        
        private DetalharViagemResponseClausulasViagem[] clausulasViagemField;
        
        private PercentualCentroCustoType[] listaCentroCustoField;
        
        /// <remarks/>
        public DetalharViagemResponseRetornoMensagem RetornoMensagem {
            get {
                return this.retornoMensagemField;
            }
            set {
                this.retornoMensagemField = value;
            }
        }
        
        /// <remarks/>
        public TipoViagemType TipoViagem {
            get {
                return this.tipoViagemField;
            }
            set {
                this.tipoViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseDadosViagem DadosViagem {
            get {
                return this.dadosViagemField;
            }
            set {
                this.dadosViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseCIOT CIOT {
            get {
                return this.cIOTField;
            }
            set {
                this.cIOTField = value;
            }
        }
        
        /// <remarks/>
        public DadosContratanteType DadosContratante {
            get {
                return this.dadosContratanteField;
            }
            set {
                this.dadosContratanteField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseRotaViagem RotaViagem {
            get {
                return this.rotaViagemField;
            }
            set {
                this.rotaViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VeiculosViagem")]
        public DetalharViagemResponseVeiculosViagem[] VeiculosViagem {
            get {
                return this.veiculosViagemField;
            }
            set {
                this.veiculosViagemField = value;
            }
        }
        
        /// <remarks/>
        public ValePedagioViagemType ValePedagioViagem {
            get {
                return this.valePedagioViagemField;
            }
            set {
                this.valePedagioViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PedidoValePedagio", IsNullable=false)]
        public ArrayOfPedidoValePedagioPedidoValePedagio[] ListaPedidosValePedagio {
            get {
                return this.listaPedidosValePedagioField;
            }
            set {
                this.listaPedidosValePedagioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MotoristaViagem")]
        public MotoristaViagemType[] MotoristaViagem {
            get {
                return this.motoristaViagemField;
            }
            set {
                this.motoristaViagemField = value;
            }
        }
        
        /// <remarks/>
        public EnvolvidosTransporteViagemType EnvolvidosTransporteViagem {
            get {
                return this.envolvidosTransporteViagemField;
            }
            set {
                this.envolvidosTransporteViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseValoresViagem ValoresViagem {
            get {
                return this.valoresViagemField;
            }
            set {
                this.valoresViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseImpostosViagem ImpostosViagem {
            get {
                return this.impostosViagemField;
            }
            set {
                this.impostosViagemField = value;
            }
        }
        
        /// <remarks/>
        public DetalharViagemResponseDadosBancarios DadosBancarios {
            get {
                return this.dadosBancariosField;
            }
            set {
                this.dadosBancariosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Documento", IsNullable=false)]
        public ArrayOfDocumentosViagemDocumentoDocumento[] DocumentosViagem {
            get {
                return this.documentosViagemField;
            }
            set {
                this.documentosViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("OperacaoViagem", IsNullable=false)]
        public ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem[] DetalheProgramacaoViagem {
            get {
                return this.detalheProgramacaoViagemField;
            }
            set {
                this.detalheProgramacaoViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ClausulasViagem")]
        public DetalharViagemResponseClausulasViagem[] ClausulasViagem {
            get {
                return this.clausulasViagemField;
            }
            set {
                this.clausulasViagemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PercentualCentroCusto", IsNullable=false)]
        public PercentualCentroCustoType[] ListaCentroCusto {
            get {
                return this.listaCentroCustoField;
            }
            set {
                this.listaCentroCustoField = value;
            }
        }
    }
}
