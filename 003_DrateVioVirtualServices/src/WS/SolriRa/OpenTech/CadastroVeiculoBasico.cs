namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CadastroVeiculoBasico : Wslog {
        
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
        
        private int cdEmpImobilizadorField;
        
        private string dsIdImobilizadorField;
        
        private string dsSiteField;
        
        private string dsUsuarioField;
        
        private string dsSenhaField;
        
        public CadastroVeiculo cadastroVeicRapido {
            get {
                return this.cadastroVeicRapidoField;
            }
            set {
                this.cadastroVeicRapidoField = value;
            }
        }
        
        public int cdTpComb {
            get {
                return this.cdTpCombField;
            }
            set {
                this.cdTpCombField = value;
            }
        }
        
        public int nrAnoMod {
            get {
                return this.nrAnoModField;
            }
            set {
                this.nrAnoModField = value;
            }
        }
        
        public decimal vlOdometro {
            get {
                return this.vlOdometroField;
            }
            set {
                this.vlOdometroField = value;
            }
        }
        
        public string nrChassi {
            get {
                return this.nrChassiField;
            }
            set {
                this.nrChassiField = value;
            }
        }
        
        public string nrRenavam {
            get {
                return this.nrRenavamField;
            }
            set {
                this.nrRenavamField = value;
            }
        }
        
        public string nrCert {
            get {
                return this.nrCertField;
            }
            set {
                this.nrCertField = value;
            }
        }
        
        public string dtEmis {
            get {
                return this.dtEmisField;
            }
            set {
                this.dtEmisField = value;
            }
        }
        
        public string dtTransf {
            get {
                return this.dtTransfField;
            }
            set {
                this.dtTransfField = value;
            }
        }
        
        public int cdpaisorigemProp {
            get {
                return this.cdpaisorigemPropField;
            }
            set {
                this.cdpaisorigemPropField = value;
            }
        }
        
        public int cdOrgaEmisRG {
            get {
                return this.cdOrgaEmisRGField;
            }
            set {
                this.cdOrgaEmisRGField = value;
            }
        }
        
        public string dtExped {
            get {
                return this.dtExpedField;
            }
            set {
                this.dtExpedField = value;
            }
        }
        
        public string nrCGCCPF {
            get {
                return this.nrCGCCPFField;
            }
            set {
                this.nrCGCCPFField = value;
            }
        }
        
        public string nrIdent {
            get {
                return this.nrIdentField;
            }
            set {
                this.nrIdentField = value;
            }
        }
        
        public int cdPaisNac {
            get {
                return this.cdPaisNacField;
            }
            set {
                this.cdPaisNacField = value;
            }
        }
        
        public int cdNaturalidade {
            get {
                return this.cdNaturalidadeField;
            }
            set {
                this.cdNaturalidadeField = value;
            }
        }
        
        public string dtNasc {
            get {
                return this.dtNascField;
            }
            set {
                this.dtNascField = value;
            }
        }
        
        public string dsNome {
            get {
                return this.dsNomeField;
            }
            set {
                this.dsNomeField = value;
            }
        }
        
        public string dsPai {
            get {
                return this.dsPaiField;
            }
            set {
                this.dsPaiField = value;
            }
        }
        
        public string dsMae {
            get {
                return this.dsMaeField;
            }
            set {
                this.dsMaeField = value;
            }
        }
        
        public string dsConjuge {
            get {
                return this.dsConjugeField;
            }
            set {
                this.dsConjugeField = value;
            }
        }
        
        public string flSexo {
            get {
                return this.flSexoField;
            }
            set {
                this.flSexoField = value;
            }
        }
        
        public int cdCid {
            get {
                return this.cdCidField;
            }
            set {
                this.cdCidField = value;
            }
        }
        
        public string dsRua {
            get {
                return this.dsRuaField;
            }
            set {
                this.dsRuaField = value;
            }
        }
        
        public string nrRua {
            get {
                return this.nrRuaField;
            }
            set {
                this.nrRuaField = value;
            }
        }
        
        public string dsBairro {
            get {
                return this.dsBairroField;
            }
            set {
                this.dsBairroField = value;
            }
        }
        
        public string dsComplRua {
            get {
                return this.dsComplRuaField;
            }
            set {
                this.dsComplRuaField = value;
            }
        }
        
        public string nrCEP {
            get {
                return this.nrCEPField;
            }
            set {
                this.nrCEPField = value;
            }
        }
        
        public string nrDDD1 {
            get {
                return this.nrDDD1Field;
            }
            set {
                this.nrDDD1Field = value;
            }
        }
        
        public string nrFone1 {
            get {
                return this.nrFone1Field;
            }
            set {
                this.nrFone1Field = value;
            }
        }
        
        public string nrDDD2 {
            get {
                return this.nrDDD2Field;
            }
            set {
                this.nrDDD2Field = value;
            }
        }
        
        public string nrFone2 {
            get {
                return this.nrFone2Field;
            }
            set {
                this.nrFone2Field = value;
            }
        }
        
        public string nrDDDFax {
            get {
                return this.nrDDDFaxField;
            }
            set {
                this.nrDDDFaxField = value;
            }
        }
        
        public string nrFax {
            get {
                return this.nrFaxField;
            }
            set {
                this.nrFaxField = value;
            }
        }
        
        public string dsEmail {
            get {
                return this.dsEmailField;
            }
            set {
                this.dsEmailField = value;
            }
        }
        
        public string dtVctoMapa {
            get {
                return this.dtVctoMapaField;
            }
            set {
                this.dtVctoMapaField = value;
            }
        }
        
        public string dtVctoCapacitacao {
            get {
                return this.dtVctoCapacitacaoField;
            }
            set {
                this.dtVctoCapacitacaoField = value;
            }
        }
        
        public string dtVctoCalibragem {
            get {
                return this.dtVctoCalibragemField;
            }
            set {
                this.dtVctoCalibragemField = value;
            }
        }
        
        public decimal nrMetaFinanceiraKm {
            get {
                return this.nrMetaFinanceiraKmField;
            }
            set {
                this.nrMetaFinanceiraKmField = value;
            }
        }
        
        public decimal nrMetaFinanceiraRs {
            get {
                return this.nrMetaFinanceiraRsField;
            }
            set {
                this.nrMetaFinanceiraRsField = value;
            }
        }
        
        public string nrCNPJCPFAlienador {
            get {
                return this.nrCNPJCPFAlienadorField;
            }
            set {
                this.nrCNPJCPFAlienadorField = value;
            }
        }
        
        public string dsNomeAlienador {
            get {
                return this.dsNomeAlienadorField;
            }
            set {
                this.dsNomeAlienadorField = value;
            }
        }
        
        public string antt {
            get {
                return this.anttField;
            }
            set {
                this.anttField = value;
            }
        }
        
        public string dtValidadeRNTRC {
            get {
                return this.dtValidadeRNTRCField;
            }
            set {
                this.dtValidadeRNTRCField = value;
            }
        }
        
        public int cdEmpImobilizador {
            get {
                return this.cdEmpImobilizadorField;
            }
            set {
                this.cdEmpImobilizadorField = value;
            }
        }
        
        public string dsIdImobilizador {
            get {
                return this.dsIdImobilizadorField;
            }
            set {
                this.dsIdImobilizadorField = value;
            }
        }
        
        public string dsSite {
            get {
                return this.dsSiteField;
            }
            set {
                this.dsSiteField = value;
            }
        }
        
        public string dsUsuario {
            get {
                return this.dsUsuarioField;
            }
            set {
                this.dsUsuarioField = value;
            }
        }
        
        public string dsSenha {
            get {
                return this.dsSenhaField;
            }
            set {
                this.dsSenhaField = value;
            }
        }
    }
}
