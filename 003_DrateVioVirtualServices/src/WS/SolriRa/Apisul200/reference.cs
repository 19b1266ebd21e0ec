namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Negocio.Integracao.Modelo.REST.PreSMP" +
        "")]
    public class PreSMPVeiculoModeloIntegracao : BaseModeloIntegracao {
        
        private string aNTTField;
        
        private int? alturaField;
        
        private bool alturaFieldSpecified;
        
        private short? anoFabricacaoField;
        
        private bool anoFabricacaoFieldSpecified;
        
        private short? anoModeloField;
        
        private bool anoModeloFieldSpecified;
        
        private bool? autonomoField;
        
        private bool autonomoFieldSpecified;
        
        private int? capacidadeField;
        
        private bool capacidadeFieldSpecified;
        
        private string chassiField;
        
        private bool? emblemadoField;
        
        private bool emblemadoFieldSpecified;
        
        private string emitenteCNPJField;
        
        private string frotaField;
        
        private short? idCorField;
        
        private bool idCorFieldSpecified;
        
        private short? idPerfilField;
        
        private bool idPerfilFieldSpecified;
        
        private short? idTipoClassificacaoField;
        
        private bool idTipoClassificacaoFieldSpecified;
        
        private short? idTipoCombustivelField;
        
        private bool idTipoCombustivelFieldSpecified;
        
        private byte? idTipoFaturamentoField;
        
        private bool idTipoFaturamentoFieldSpecified;
        
        private int? larguraField;
        
        private bool larguraFieldSpecified;
        
        private string marcaField;
        
        private string modeloField;
        
        private string observacaoField;
        
        private string placaField;
        
        private int? profundidadeField;
        
        private bool profundidadeFieldSpecified;
        
        private string renavamField;
        
        private string tipoVeiculoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ANTT {
            get {
                return this.aNTTField;
            }
            set {
                this.aNTTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Altura {
            get {
                return this.alturaField;
            }
            set {
                this.alturaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlturaSpecified {
            get {
                return this.alturaFieldSpecified;
            }
            set {
                this.alturaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public short? AnoFabricacao {
            get {
                return this.anoFabricacaoField;
            }
            set {
                this.anoFabricacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnoFabricacaoSpecified {
            get {
                return this.anoFabricacaoFieldSpecified;
            }
            set {
                this.anoFabricacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public short? AnoModelo {
            get {
                return this.anoModeloField;
            }
            set {
                this.anoModeloField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnoModeloSpecified {
            get {
                return this.anoModeloFieldSpecified;
            }
            set {
                this.anoModeloFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? Autonomo {
            get {
                return this.autonomoField;
            }
            set {
                this.autonomoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutonomoSpecified {
            get {
                return this.autonomoFieldSpecified;
            }
            set {
                this.autonomoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Capacidade {
            get {
                return this.capacidadeField;
            }
            set {
                this.capacidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapacidadeSpecified {
            get {
                return this.capacidadeFieldSpecified;
            }
            set {
                this.capacidadeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Chassi {
            get {
                return this.chassiField;
            }
            set {
                this.chassiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? Emblemado {
            get {
                return this.emblemadoField;
            }
            set {
                this.emblemadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmblemadoSpecified {
            get {
                return this.emblemadoFieldSpecified;
            }
            set {
                this.emblemadoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EmitenteCNPJ {
            get {
                return this.emitenteCNPJField;
            }
            set {
                this.emitenteCNPJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Frota {
            get {
                return this.frotaField;
            }
            set {
                this.frotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public short? IdCor {
            get {
                return this.idCorField;
            }
            set {
                this.idCorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdCorSpecified {
            get {
                return this.idCorFieldSpecified;
            }
            set {
                this.idCorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public short? IdPerfil {
            get {
                return this.idPerfilField;
            }
            set {
                this.idPerfilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdPerfilSpecified {
            get {
                return this.idPerfilFieldSpecified;
            }
            set {
                this.idPerfilFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public short? IdTipoClassificacao {
            get {
                return this.idTipoClassificacaoField;
            }
            set {
                this.idTipoClassificacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoClassificacaoSpecified {
            get {
                return this.idTipoClassificacaoFieldSpecified;
            }
            set {
                this.idTipoClassificacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public short? IdTipoCombustivel {
            get {
                return this.idTipoCombustivelField;
            }
            set {
                this.idTipoCombustivelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoCombustivelSpecified {
            get {
                return this.idTipoCombustivelFieldSpecified;
            }
            set {
                this.idTipoCombustivelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public byte? IdTipoFaturamento {
            get {
                return this.idTipoFaturamentoField;
            }
            set {
                this.idTipoFaturamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoFaturamentoSpecified {
            get {
                return this.idTipoFaturamentoFieldSpecified;
            }
            set {
                this.idTipoFaturamentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Largura {
            get {
                return this.larguraField;
            }
            set {
                this.larguraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LarguraSpecified {
            get {
                return this.larguraFieldSpecified;
            }
            set {
                this.larguraFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Marca {
            get {
                return this.marcaField;
            }
            set {
                this.marcaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Profundidade {
            get {
                return this.profundidadeField;
            }
            set {
                this.profundidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProfundidadeSpecified {
            get {
                return this.profundidadeFieldSpecified;
            }
            set {
                this.profundidadeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Renavam {
            get {
                return this.renavamField;
            }
            set {
                this.renavamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TipoVeiculo {
            get {
                return this.tipoVeiculoField;
            }
            set {
                this.tipoVeiculoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Negocio.Integracao.Modelo.REST.PreSMP" +
        "")]
    public class PreSMPRastreadorModeloIntegracao : BaseModeloIntegracao {
        
        private string emitenteCNPJField;
        
        private bool equipamentoMovelField;
        
        private bool equipamentoMovelFieldSpecified;

        private int idFabricanteField;
        
        private bool idFabricanteFieldSpecified;
        
        private byte idTipoComunicacaoField;
        
        private bool idTipoComunicacaoFieldSpecified;
        
        private string numeroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EmitenteCNPJ {
            get {
                return this.emitenteCNPJField;
            }
            set {
                this.emitenteCNPJField = value;
            }
        }
        
        /// <remarks/>
        public bool EquipamentoMovel {
            get {
                return this.equipamentoMovelField;
            }
            set {
                this.equipamentoMovelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EquipamentoMovelSpecified {
            get {
                return this.equipamentoMovelFieldSpecified;
            }
            set {
                this.equipamentoMovelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IdFabricante {
            get {
                return this.idFabricanteField;
            }
            set {
                this.idFabricanteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdFabricanteSpecified {
            get {
                return this.idFabricanteFieldSpecified;
            }
            set {
                this.idFabricanteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public byte IdTipoComunicacao {
            get {
                return this.idTipoComunicacaoField;
            }
            set {
                this.idTipoComunicacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoComunicacaoSpecified {
            get {
                return this.idTipoComunicacaoFieldSpecified;
            }
            set {
                this.idTipoComunicacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Negocio.Integracao.Modelo.REST.PreSMP" +
        "")]
    public class PreSMPPontoCargaModeloIntegracao : BaseModeloIntegracao {
        
        private string cNPJRemetenteField;
        
        private string projetoField;
        
        private string tipoCargaField;
        
        private decimal valorCargaField;
        
        private bool valorCargaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJRemetente {
            get {
                return this.cNPJRemetenteField;
            }
            set {
                this.cNPJRemetenteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Projeto {
            get {
                return this.projetoField;
            }
            set {
                this.projetoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TipoCarga {
            get {
                return this.tipoCargaField;
            }
            set {
                this.tipoCargaField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorCarga {
            get {
                return this.valorCargaField;
            }
            set {
                this.valorCargaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCargaSpecified {
            get {
                return this.valorCargaFieldSpecified;
            }
            set {
                this.valorCargaFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Negocio.Integracao.Modelo.REST.PreSMP" +
        "")]
    public class PreSMPPontoModeloIntegracao : BaseModeloIntegracao {
        
        private string apelidoField;
        
        private string apelidoRotaField;
        
        private string cEPField;
        
        private string cNPJField;
        
        private PreSMPPontoCargaModeloIntegracao[] cargasField;
        
        private string cidadeField;
        
        private int? codigoIBGECidadeField;
        
        private bool codigoIBGECidadeFieldSpecified;
        
        private Coordenada[] coordenadasField;
        
        private string enderecoField;
        
        private string estadoField;
        
        private byte idTipoPontoSMPField;
        
        private bool idTipoPontoSMPFieldSpecified;
        
        private string identificadorField;
        
        private System.Nullable<System.DateTime> janelaFinalField;
        
        private bool janelaFinalFieldSpecified;
        
        private System.Nullable<System.DateTime> janelaInicialField;
        
        private bool janelaInicialFieldSpecified;
        
        private string nomeRotaField;
        
        private string paisField;
        
        private System.Nullable<System.DateTime> previsaoChegadaField;
        
        private bool previsaoChegadaFieldSpecified;
        
        private int? raioField;
        
        private bool raioFieldSpecified;
        
        private string telefoneField;
        
        private int? tempoPermanenciaField;
        
        private bool tempoPermanenciaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Apelido {
            get {
                return this.apelidoField;
            }
            set {
                this.apelidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ApelidoRota {
            get {
                return this.apelidoRotaField;
            }
            set {
                this.apelidoRotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public PreSMPPontoCargaModeloIntegracao[] Cargas {
            get {
                return this.cargasField;
            }
            set {
                this.cargasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? CodigoIBGECidade {
            get {
                return this.codigoIBGECidadeField;
            }
            set {
                this.codigoIBGECidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoIBGECidadeSpecified {
            get {
                return this.codigoIBGECidadeFieldSpecified;
            }
            set {
                this.codigoIBGECidadeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
        public Coordenada[] Coordenadas {
            get {
                return this.coordenadasField;
            }
            set {
                this.coordenadasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public byte IdTipoPontoSMP {
            get {
                return this.idTipoPontoSMPField;
            }
            set {
                this.idTipoPontoSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoPontoSMPSpecified {
            get {
                return this.idTipoPontoSMPFieldSpecified;
            }
            set {
                this.idTipoPontoSMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Identificador {
            get {
                return this.identificadorField;
            }
            set {
                this.identificadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> JanelaFinal {
            get {
                return this.janelaFinalField;
            }
            set {
                this.janelaFinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JanelaFinalSpecified {
            get {
                return this.janelaFinalFieldSpecified;
            }
            set {
                this.janelaFinalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> JanelaInicial {
            get {
                return this.janelaInicialField;
            }
            set {
                this.janelaInicialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JanelaInicialSpecified {
            get {
                return this.janelaInicialFieldSpecified;
            }
            set {
                this.janelaInicialFieldSpecified = value;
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
        public string Pais {
            get {
                return this.paisField;
            }
            set {
                this.paisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoChegada {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Raio {
            get {
                return this.raioField;
            }
            set {
                this.raioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RaioSpecified {
            get {
                return this.raioFieldSpecified;
            }
            set {
                this.raioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? TempoPermanencia {
            get {
                return this.tempoPermanenciaField;
            }
            set {
                this.tempoPermanenciaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TempoPermanenciaSpecified {
            get {
                return this.tempoPermanenciaFieldSpecified;
            }
            set {
                this.tempoPermanenciaFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Negocio.Integracao.Modelo.REST.PreSMP" +
        "")]
    public class PreSMPMotoristaModeloIntegracao : BaseModeloIntegracao {
        
        private short idTipoDocumentoField;
        
        private bool idTipoDocumentoFieldSpecified;
        
        private short idTipoMotoristaField;
        
        private bool idTipoMotoristaFieldSpecified;
        
        private string nomeField;
        
        private string numeroDocumentoField;
        
        private string sobrenomeField;
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Negocio.Integracao.Modelo.REST.PreSMP" +
        "")]
    public class PreSMPModeloIntegracao : BaseModeloIntegracao {
        
        private string cNPJEmbarcadorField;
        
        private string cNPJTransportadoraField;
        
        private System.DateTime dataInicioViagemField;
        
        private bool dataInicioViagemFieldSpecified;
        
        private string documentoControleField;
        
        private short idTipoOperacaoField;
        
        private bool idTipoOperacaoFieldSpecified;
        
        private PreSMPMotoristaModeloIntegracao[] motoristasField;
        
        private string nomeRotaField;
        
        private string observacaoField;
        
        private PreSMPPontoModeloIntegracao[] pontosField;
        
        private PreSMPRastreadorModeloIntegracao[] rastreadoresField;
        
        private PreSMPVeiculoModeloIntegracao[] veiculosField;
        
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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public PreSMPMotoristaModeloIntegracao[] Motoristas {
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
        public PreSMPPontoModeloIntegracao[] Pontos {
            get {
                return this.pontosField;
            }
            set {
                this.pontosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public PreSMPRastreadorModeloIntegracao[] Rastreadores {
            get {
                return this.rastreadoresField;
            }
            set {
                this.rastreadoresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public PreSMPVeiculoModeloIntegracao[] Veiculos {
            get {
                return this.veiculosField;
            }
            set {
                this.veiculosField = value;
            }
        }
    }
}
