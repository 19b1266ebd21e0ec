#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Data;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Pedido {
        
        private int cdPedidoField;
        
        private string nrPedidoField;
        
        private int cdCliField;
        
        private int cdCliSolicitanteField;
        
        private int flsituacaoField;
        
        private System.Nullable<System.DateTime> dtPrevIniField;
        
        private System.Nullable<System.DateTime> dtPrevFimField;
        
        private System.Nullable<int> cdOpCancelaField;
        
        private System.Nullable<System.DateTime> dtCancelaField;
        
        private System.Nullable<int> cdMotivoCancelaField;
        
        private string dsObsField;
        
        private int cdOpField;
        
        private PedidoProduto[] produtosField;
        
        private System.Data.DataSet retornoField;
        
        /// <remarks/>
        public int cdPedido {
            get {
                return this.cdPedidoField;
            }
            set {
                this.cdPedidoField = value;
            }
        }
        
        /// <remarks/>
        public string nrPedido {
            get {
                return this.nrPedidoField;
            }
            set {
                this.nrPedidoField = value;
            }
        }
        
        /// <remarks/>
        public int cdCli {
            get {
                return this.cdCliField;
            }
            set {
                this.cdCliField = value;
            }
        }
        
        /// <remarks/>
        public int cdCliSolicitante {
            get {
                return this.cdCliSolicitanteField;
            }
            set {
                this.cdCliSolicitanteField = value;
            }
        }
        
        /// <remarks/>
        public int flsituacao {
            get {
                return this.flsituacaoField;
            }
            set {
                this.flsituacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dtPrevIni {
            get {
                return this.dtPrevIniField;
            }
            set {
                this.dtPrevIniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dtPrevFim {
            get {
                return this.dtPrevFimField;
            }
            set {
                this.dtPrevFimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdOpCancela {
            get {
                return this.cdOpCancelaField;
            }
            set {
                this.cdOpCancelaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dtCancela {
            get {
                return this.dtCancelaField;
            }
            set {
                this.dtCancelaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdMotivoCancela {
            get {
                return this.cdMotivoCancelaField;
            }
            set {
                this.cdMotivoCancelaField = value;
            }
        }
        
        /// <remarks/>
        public string dsObs {
            get {
                return this.dsObsField;
            }
            set {
                this.dsObsField = value;
            }
        }
        
        /// <remarks/>
        public int cdOp {
            get {
                return this.cdOpField;
            }
            set {
                this.cdOpField = value;
            }
        }
        
        /// <remarks/>
        public PedidoProduto[] produtos {
            get {
                return this.produtosField;
            }
            set {
                this.produtosField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet Retorno {
            get {
                return this.retornoField;
            }
            set {
                this.retornoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CadastroVeiculo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CadastroVeiculoCompleto))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Wslog {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CadastroVeiculo : Wslog {
        
        private int cdpaisorigemField;
        
        private int cdModVeicField;
        
        private int cdTpVeicField;
        
        private int cdCorField;
        
        private int nrAnoFabField;
        
        private int cdTipoCarField;
        
        private int cdCidLicenciaField;
        
        private string nrPlacaField;
        
        private string nrFrotaField;
        
        private int cdEmpRastreaField;
        
        private string cdEnderRastrField;
        
        private int cdEmpRastrea2Field;
        
        private string cdEnderRastr2Field;
        
        private string flVinculoField;
        
        private int flTpRastGPRSField;
        
        private int flTpRastSatelitalField;
        
        private decimal vlCapPalletsField;
        
        private decimal vlTaraField;
        
        private decimal vlCapVolField;
        
        private decimal vlCapPesoField;
        
        private int[] acessoriosField;
        
        private string dtInicialToleranciaField;
        
        private string dtFinalToleranciaField;
        
        private string dtAlterToleranciaField;
        
        private int cdOpToleranciaField;
        
        /// <remarks/>
        public int cdpaisorigem {
            get {
                return this.cdpaisorigemField;
            }
            set {
                this.cdpaisorigemField = value;
            }
        }
        
        /// <remarks/>
        public int cdModVeic {
            get {
                return this.cdModVeicField;
            }
            set {
                this.cdModVeicField = value;
            }
        }
        
        /// <remarks/>
        public int cdTpVeic {
            get {
                return this.cdTpVeicField;
            }
            set {
                this.cdTpVeicField = value;
            }
        }
        
        /// <remarks/>
        public int cdCor {
            get {
                return this.cdCorField;
            }
            set {
                this.cdCorField = value;
            }
        }
        
        /// <remarks/>
        public int nrAnoFab {
            get {
                return this.nrAnoFabField;
            }
            set {
                this.nrAnoFabField = value;
            }
        }
        
        /// <remarks/>
        public int cdTipoCar {
            get {
                return this.cdTipoCarField;
            }
            set {
                this.cdTipoCarField = value;
            }
        }
        
        /// <remarks/>
        public int cdCidLicencia {
            get {
                return this.cdCidLicenciaField;
            }
            set {
                this.cdCidLicenciaField = value;
            }
        }
        
        /// <remarks/>
        public string nrPlaca {
            get {
                return this.nrPlacaField;
            }
            set {
                this.nrPlacaField = value;
            }
        }
        
        /// <remarks/>
        public string nrFrota {
            get {
                return this.nrFrotaField;
            }
            set {
                this.nrFrotaField = value;
            }
        }
        
        /// <remarks/>
        public int cdEmpRastrea {
            get {
                return this.cdEmpRastreaField;
            }
            set {
                this.cdEmpRastreaField = value;
            }
        }
        
        /// <remarks/>
        public string cdEnderRastr {
            get {
                return this.cdEnderRastrField;
            }
            set {
                this.cdEnderRastrField = value;
            }
        }
        
        /// <remarks/>
        public int cdEmpRastrea2 {
            get {
                return this.cdEmpRastrea2Field;
            }
            set {
                this.cdEmpRastrea2Field = value;
            }
        }
        
        /// <remarks/>
        public string cdEnderRastr2 {
            get {
                return this.cdEnderRastr2Field;
            }
            set {
                this.cdEnderRastr2Field = value;
            }
        }
        
        /// <remarks/>
        public string flVinculo {
            get {
                return this.flVinculoField;
            }
            set {
                this.flVinculoField = value;
            }
        }
        
        /// <remarks/>
        public int flTpRastGPRS {
            get {
                return this.flTpRastGPRSField;
            }
            set {
                this.flTpRastGPRSField = value;
            }
        }
        
        /// <remarks/>
        public int flTpRastSatelital {
            get {
                return this.flTpRastSatelitalField;
            }
            set {
                this.flTpRastSatelitalField = value;
            }
        }
        
        /// <remarks/>
        public decimal vlCapPallets {
            get {
                return this.vlCapPalletsField;
            }
            set {
                this.vlCapPalletsField = value;
            }
        }
        
        /// <remarks/>
        public decimal vlTara {
            get {
                return this.vlTaraField;
            }
            set {
                this.vlTaraField = value;
            }
        }
        
        /// <remarks/>
        public decimal vlCapVol {
            get {
                return this.vlCapVolField;
            }
            set {
                this.vlCapVolField = value;
            }
        }
        
        /// <remarks/>
        public decimal vlCapPeso {
            get {
                return this.vlCapPesoField;
            }
            set {
                this.vlCapPesoField = value;
            }
        }
        
        /// <remarks/>
        public int[] acessorios {
            get {
                return this.acessoriosField;
            }
            set {
                this.acessoriosField = value;
            }
        }
        
        /// <remarks/>
        public string dtInicialTolerancia {
            get {
                return this.dtInicialToleranciaField;
            }
            set {
                this.dtInicialToleranciaField = value;
            }
        }
        
        /// <remarks/>
        public string dtFinalTolerancia {
            get {
                return this.dtFinalToleranciaField;
            }
            set {
                this.dtFinalToleranciaField = value;
            }
        }
        
        /// <remarks/>
        public string dtAlterTolerancia {
            get {
                return this.dtAlterToleranciaField;
            }
            set {
                this.dtAlterToleranciaField = value;
            }
        }
        
        /// <remarks/>
        public int cdOpTolerancia {
            get {
                return this.cdOpToleranciaField;
            }
            set {
                this.cdOpToleranciaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CadastroVeiculoCompleto : Wslog {
        
        private CadastroVeiculo cadastroVeicRapidoField;
        
        private int cdTpCombField;
        
        private int nrAnoModField;
        
        private decimal vlOdometroField;
        
        private string nrChassiField;
        
        private string nrRenavamField;
        
        private string nrCertField;
        
        private string dtEmisField;
        
        private string dtTransfField;
        
        private int cdpaisorigemPropField;
        
        private int cdOrgaEmisRGField;
        
        private string dtExpedField;
        
        private string nrCGCCPFField;
        
        private string nrIdentField;
        
        private int cdPaisNacField;
        
        private int cdNaturalidadeField;
        
        private string dtNascField;
        
        private string dsNomeField;
        
        private string dsPaiField;
        
        private string dsMaeField;
        
        private string dsConjugeField;
        
        private string flSexoField;
        
        private int cdCidField;
        
        private string dsRuaField;
        
        private string nrRuaField;
        
        private string dsBairroField;
        
        private string dsComplRuaField;
        
        private string nrCEPField;
        
        private string nrDDD1Field;
        
        private string nrFone1Field;
        
        private string nrDDD2Field;
        
        private string nrFone2Field;
        
        private string nrDDDFaxField;
        
        private string nrFaxField;
        
        private string dsEmailField;
        
        private string dtVctoMapaField;
        
        private string dtVctoCapacitacaoField;
        
        private string dtVctoCalibragemField;
        
        private decimal nrMetaFinanceiraKmField;
        
        private decimal nrMetaFinanceiraRsField;
        
        private string nrCNPJCPFAlienadorField;
        
        private string dsNomeAlienadorField;
        
        private string anttField;
        
        private string dtValidadeRNTRCField;
        
        /// <remarks/>
        public CadastroVeiculo cadastroVeicRapido {
            get {
                return this.cadastroVeicRapidoField;
            }
            set {
                this.cadastroVeicRapidoField = value;
            }
        }
        
        /// <remarks/>
        public int cdTpComb {
            get {
                return this.cdTpCombField;
            }
            set {
                this.cdTpCombField = value;
            }
        }
        
        /// <remarks/>
        public int nrAnoMod {
            get {
                return this.nrAnoModField;
            }
            set {
                this.nrAnoModField = value;
            }
        }
        
        /// <remarks/>
        public decimal vlOdometro {
            get {
                return this.vlOdometroField;
            }
            set {
                this.vlOdometroField = value;
            }
        }
        
        /// <remarks/>
        public string nrChassi {
            get {
                return this.nrChassiField;
            }
            set {
                this.nrChassiField = value;
            }
        }
        
        /// <remarks/>
        public string nrRenavam {
            get {
                return this.nrRenavamField;
            }
            set {
                this.nrRenavamField = value;
            }
        }
        
        /// <remarks/>
        public string nrCert {
            get {
                return this.nrCertField;
            }
            set {
                this.nrCertField = value;
            }
        }
        
        /// <remarks/>
        public string dtEmis {
            get {
                return this.dtEmisField;
            }
            set {
                this.dtEmisField = value;
            }
        }
        
        /// <remarks/>
        public string dtTransf {
            get {
                return this.dtTransfField;
            }
            set {
                this.dtTransfField = value;
            }
        }
        
        /// <remarks/>
        public int cdpaisorigemProp {
            get {
                return this.cdpaisorigemPropField;
            }
            set {
                this.cdpaisorigemPropField = value;
            }
        }
        
        /// <remarks/>
        public int cdOrgaEmisRG {
            get {
                return this.cdOrgaEmisRGField;
            }
            set {
                this.cdOrgaEmisRGField = value;
            }
        }
        
        /// <remarks/>
        public string dtExped {
            get {
                return this.dtExpedField;
            }
            set {
                this.dtExpedField = value;
            }
        }
        
        /// <remarks/>
        public string nrCGCCPF {
            get {
                return this.nrCGCCPFField;
            }
            set {
                this.nrCGCCPFField = value;
            }
        }
        
        /// <remarks/>
        public string nrIdent {
            get {
                return this.nrIdentField;
            }
            set {
                this.nrIdentField = value;
            }
        }
        
        /// <remarks/>
        public int cdPaisNac {
            get {
                return this.cdPaisNacField;
            }
            set {
                this.cdPaisNacField = value;
            }
        }
        
        /// <remarks/>
        public int cdNaturalidade {
            get {
                return this.cdNaturalidadeField;
            }
            set {
                this.cdNaturalidadeField = value;
            }
        }
        
        /// <remarks/>
        public string dtNasc {
            get {
                return this.dtNascField;
            }
            set {
                this.dtNascField = value;
            }
        }
        
        /// <remarks/>
        public string dsNome {
            get {
                return this.dsNomeField;
            }
            set {
                this.dsNomeField = value;
            }
        }
        
        /// <remarks/>
        public string dsPai {
            get {
                return this.dsPaiField;
            }
            set {
                this.dsPaiField = value;
            }
        }
        
        /// <remarks/>
        public string dsMae {
            get {
                return this.dsMaeField;
            }
            set {
                this.dsMaeField = value;
            }
        }
        
        /// <remarks/>
        public string dsConjuge {
            get {
                return this.dsConjugeField;
            }
            set {
                this.dsConjugeField = value;
            }
        }
        
        /// <remarks/>
        public string flSexo {
            get {
                return this.flSexoField;
            }
            set {
                this.flSexoField = value;
            }
        }
        
        /// <remarks/>
        public int cdCid {
            get {
                return this.cdCidField;
            }
            set {
                this.cdCidField = value;
            }
        }
        
        /// <remarks/>
        public string dsRua {
            get {
                return this.dsRuaField;
            }
            set {
                this.dsRuaField = value;
            }
        }
        
        /// <remarks/>
        public string nrRua {
            get {
                return this.nrRuaField;
            }
            set {
                this.nrRuaField = value;
            }
        }
        
        /// <remarks/>
        public string dsBairro {
            get {
                return this.dsBairroField;
            }
            set {
                this.dsBairroField = value;
            }
        }
        
        /// <remarks/>
        public string dsComplRua {
            get {
                return this.dsComplRuaField;
            }
            set {
                this.dsComplRuaField = value;
            }
        }
        
        /// <remarks/>
        public string nrCEP {
            get {
                return this.nrCEPField;
            }
            set {
                this.nrCEPField = value;
            }
        }
        
        /// <remarks/>
        public string nrDDD1 {
            get {
                return this.nrDDD1Field;
            }
            set {
                this.nrDDD1Field = value;
            }
        }
        
        /// <remarks/>
        public string nrFone1 {
            get {
                return this.nrFone1Field;
            }
            set {
                this.nrFone1Field = value;
            }
        }
        
        /// <remarks/>
        public string nrDDD2 {
            get {
                return this.nrDDD2Field;
            }
            set {
                this.nrDDD2Field = value;
            }
        }
        
        /// <remarks/>
        public string nrFone2 {
            get {
                return this.nrFone2Field;
            }
            set {
                this.nrFone2Field = value;
            }
        }
        
        /// <remarks/>
        public string nrDDDFax {
            get {
                return this.nrDDDFaxField;
            }
            set {
                this.nrDDDFaxField = value;
            }
        }
        
        /// <remarks/>
        public string nrFax {
            get {
                return this.nrFaxField;
            }
            set {
                this.nrFaxField = value;
            }
        }
        
        /// <remarks/>
        public string dsEmail {
            get {
                return this.dsEmailField;
            }
            set {
                this.dsEmailField = value;
            }
        }
        
        /// <remarks/>
        public string dtVctoMapa {
            get {
                return this.dtVctoMapaField;
            }
            set {
                this.dtVctoMapaField = value;
            }
        }
        
        /// <remarks/>
        public string dtVctoCapacitacao {
            get {
                return this.dtVctoCapacitacaoField;
            }
            set {
                this.dtVctoCapacitacaoField = value;
            }
        }
        
        /// <remarks/>
        public string dtVctoCalibragem {
            get {
                return this.dtVctoCalibragemField;
            }
            set {
                this.dtVctoCalibragemField = value;
            }
        }
        
        /// <remarks/>
        public decimal nrMetaFinanceiraKm {
            get {
                return this.nrMetaFinanceiraKmField;
            }
            set {
                this.nrMetaFinanceiraKmField = value;
            }
        }
        
        /// <remarks/>
        public decimal nrMetaFinanceiraRs {
            get {
                return this.nrMetaFinanceiraRsField;
            }
            set {
                this.nrMetaFinanceiraRsField = value;
            }
        }
        
        /// <remarks/>
        public string nrCNPJCPFAlienador {
            get {
                return this.nrCNPJCPFAlienadorField;
            }
            set {
                this.nrCNPJCPFAlienadorField = value;
            }
        }
        
        /// <remarks/>
        public string dsNomeAlienador {
            get {
                return this.dsNomeAlienadorField;
            }
            set {
                this.dsNomeAlienadorField = value;
            }
        }
        
        /// <remarks/>
        public string antt {
            get {
                return this.anttField;
            }
            set {
                this.anttField = value;
            }
        }
        
        /// <remarks/>
        public string dtValidadeRNTRC {
            get {
                return this.dtValidadeRNTRCField;
            }
            set {
                this.dtValidadeRNTRCField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Container {
        
        private System.Nullable<int> cdContainerField;
        
        private string nrContainerField;
        
        private System.Nullable<int> cdTipoContainerField;
        
        private System.Nullable<int> cdPropContainerField;
        
        private System.Nullable<double> vlTaraEspecificaField;
        
        private string dsObservacaoField;
        
        private System.Data.DataSet retornoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdContainer {
            get {
                return this.cdContainerField;
            }
            set {
                this.cdContainerField = value;
            }
        }
        
        /// <remarks/>
        public string nrContainer {
            get {
                return this.nrContainerField;
            }
            set {
                this.nrContainerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdTipoContainer {
            get {
                return this.cdTipoContainerField;
            }
            set {
                this.cdTipoContainerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdPropContainer {
            get {
                return this.cdPropContainerField;
            }
            set {
                this.cdPropContainerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> vlTaraEspecifica {
            get {
                return this.vlTaraEspecificaField;
            }
            set {
                this.vlTaraEspecificaField = value;
            }
        }
        
        /// <remarks/>
        public string dsObservacao {
            get {
                return this.dsObservacaoField;
            }
            set {
                this.dsObservacaoField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet Retorno {
            get {
                return this.retornoField;
            }
            set {
                this.retornoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class sgrRetornoWsQuavito {
        
        private string mensagemField;
        
        /// <remarks/>
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PuntosQuavito {
        
        private string latitudField;
        
        private string longitudField;
        
        private string secuenciaField;
        
        /// <remarks/>
        public string latitud {
            get {
                return this.latitudField;
            }
            set {
                this.latitudField = value;
            }
        }
        
        /// <remarks/>
        public string longitud {
            get {
                return this.longitudField;
            }
            set {
                this.longitudField = value;
            }
        }
        
        /// <remarks/>
        public string secuencia {
            get {
                return this.secuenciaField;
            }
            set {
                this.secuenciaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class GeocercasQuavito {
        
        private string aliasField;
        
        private string cantidad_puntosField;
        
        private string entregaField;
        
        private string evento_entradaField;
        
        private string evento_salidaField;
        
        private string notaField;
        
        private PuntosQuavito[] puntosField;
        
        private string radioField;
        
        private string secuenciaField;
        
        private string tipoField;
        
        /// <remarks/>
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public string cantidad_puntos {
            get {
                return this.cantidad_puntosField;
            }
            set {
                this.cantidad_puntosField = value;
            }
        }
        
        /// <remarks/>
        public string entrega {
            get {
                return this.entregaField;
            }
            set {
                this.entregaField = value;
            }
        }
        
        /// <remarks/>
        public string evento_entrada {
            get {
                return this.evento_entradaField;
            }
            set {
                this.evento_entradaField = value;
            }
        }
        
        /// <remarks/>
        public string evento_salida {
            get {
                return this.evento_salidaField;
            }
            set {
                this.evento_salidaField = value;
            }
        }
        
        /// <remarks/>
        public string nota {
            get {
                return this.notaField;
            }
            set {
                this.notaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("puntos")]
        public PuntosQuavito[] puntos {
            get {
                return this.puntosField;
            }
            set {
                this.puntosField = value;
            }
        }
        
        /// <remarks/>
        public string radio {
            get {
                return this.radioField;
            }
            set {
                this.radioField = value;
            }
        }
        
        /// <remarks/>
        public string secuencia {
            get {
                return this.secuenciaField;
            }
            set {
                this.secuenciaField = value;
            }
        }
        
        /// <remarks/>
        public string tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ViajeQuavito {
        
        private string centroField;
        
        private string destinatarioField;
        
        private string distanciaField;
        
        private string dptenField;
        
        private GeocercasQuavito[] geocercasField;
        
        private string ida_vueltaField;
        
        private string motoristaField;
        
        private string movilField;
        
        private string proveedorField;
        
        private string resp_transpField;
        
        private string rutaField;
        
        private string transportadorField;
        
        private string uptenField;
        
        private string vehiculoField;
        
        private string viajeField;
        
        private string vkorgField;
        
        /// <remarks/>
        public string centro {
            get {
                return this.centroField;
            }
            set {
                this.centroField = value;
            }
        }
        
        /// <remarks/>
        public string destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
            }
        }
        
        /// <remarks/>
        public string distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        /// <remarks/>
        public string dpten {
            get {
                return this.dptenField;
            }
            set {
                this.dptenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("geocercas")]
        public GeocercasQuavito[] geocercas {
            get {
                return this.geocercasField;
            }
            set {
                this.geocercasField = value;
            }
        }
        
        /// <remarks/>
        public string ida_vuelta {
            get {
                return this.ida_vueltaField;
            }
            set {
                this.ida_vueltaField = value;
            }
        }
        
        /// <remarks/>
        public string motorista {
            get {
                return this.motoristaField;
            }
            set {
                this.motoristaField = value;
            }
        }
        
        /// <remarks/>
        public string movil {
            get {
                return this.movilField;
            }
            set {
                this.movilField = value;
            }
        }
        
        /// <remarks/>
        public string proveedor {
            get {
                return this.proveedorField;
            }
            set {
                this.proveedorField = value;
            }
        }
        
        /// <remarks/>
        public string resp_transp {
            get {
                return this.resp_transpField;
            }
            set {
                this.resp_transpField = value;
            }
        }
        
        /// <remarks/>
        public string ruta {
            get {
                return this.rutaField;
            }
            set {
                this.rutaField = value;
            }
        }
        
        /// <remarks/>
        public string transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        /// <remarks/>
        public string upten {
            get {
                return this.uptenField;
            }
            set {
                this.uptenField = value;
            }
        }
        
        /// <remarks/>
        public string vehiculo {
            get {
                return this.vehiculoField;
            }
            set {
                this.vehiculoField = value;
            }
        }
        
        /// <remarks/>
        public string viaje {
            get {
                return this.viajeField;
            }
            set {
                this.viajeField = value;
            }
        }
        
        /// <remarks/>
        public string vkorg {
            get {
                return this.vkorgField;
            }
            set {
                this.vkorgField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ArquivosAnexados {
        
        private string dsNomeArquivoField;
        
        private string dsExtensaoField;
        
        private int cdIdentificadorField;
        
        private byte[] byteArquivoField;
        
        /// <remarks/>
        public string dsNomeArquivo {
            get {
                return this.dsNomeArquivoField;
            }
            set {
                this.dsNomeArquivoField = value;
            }
        }
        
        /// <remarks/>
        public string dsExtensao {
            get {
                return this.dsExtensaoField;
            }
            set {
                this.dsExtensaoField = value;
            }
        }
        
        /// <remarks/>
        public int cdIdentificador {
            get {
                return this.cdIdentificadorField;
            }
            set {
                this.cdIdentificadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ByteArquivo {
            get {
                return this.byteArquivoField;
            }
            set {
                this.byteArquivoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class sgrDocumentoEdicao {
        
        private string nrDocField;
        
        private string nrDocTrocaField;
        
        private int qtVolumesField;
        
        private int vlPesoField;
        
        private sgrNF[] nfsField;
        
        /// <remarks/>
        public string nrDoc {
            get {
                return this.nrDocField;
            }
            set {
                this.nrDocField = value;
            }
        }
        
        /// <remarks/>
        public string nrDocTroca {
            get {
                return this.nrDocTrocaField;
            }
            set {
                this.nrDocTrocaField = value;
            }
        }
        
        /// <remarks/>
        public int qtVolumes {
            get {
                return this.qtVolumesField;
            }
            set {
                this.qtVolumesField = value;
            }
        }
        
        /// <remarks/>
        public int vlPeso {
            get {
                return this.vlPesoField;
            }
            set {
                this.vlPesoField = value;
            }
        }
        
        /// <remarks/>
        public sgrNF[] nfs {
            get {
                return this.nfsField;
            }
            set {
                this.nfsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sgrEdicaoDocumentoV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sgrEdicaoDocumentoV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sgrData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sgrData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sgrEdicaoDocumentoV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sgrEdicaoDocumentoV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sgrData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sgrData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sgrListarDocsPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sgrListarDocsPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sgrData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sgrData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sgrExcluirDocsPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sgrExcluirDocsPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sgrData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sgrData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sgrAnexarDocsPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sgrAnexarDocsPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sgrData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sgrData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sgrListarDocsVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sgrListarDocsVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sgrData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sgrData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sgrExcluirDocsVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sgrExcluirDocsVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sgrData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sgrData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sgrAnexarDocsVeicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sgrAnexarDocsVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sgrData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sgrData)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
