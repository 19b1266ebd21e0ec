namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public partial class ConsultarEquipamentoRequest {
        
        private IdentificacaoIntegracaoType identificacaoIntegracaoField;
        
        private int idClienteResponsavelField;

        private bool idClienteResponsavelFieldSpecified;
        
        private string codigoEquipamentoField;
        
        private string descricaoEquipamentoField;
        
        private string equipamentoField;
        
        private string codigoCentroCustoField;
        
        private string responsavelConsumidorField;

        private int empresaResponsavelConsumidorField;

        private bool empresaResponsavelConsumidorFieldSpecified;

        private SituacaoType situacaoField;

        private bool situacaoFieldSpecified;
        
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
        public int IdClienteResponsavel {
            get {
                return this.idClienteResponsavelField;
            }
            set {
                this.idClienteResponsavelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified {
            get {
                return this.idClienteResponsavelFieldSpecified;
            }
            set {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CodigoEquipamento {
            get {
                return this.codigoEquipamentoField;
            }
            set {
                this.codigoEquipamentoField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoEquipamento {
            get {
                return this.descricaoEquipamentoField;
            }
            set {
                this.descricaoEquipamentoField = value;
            }
        }
        
        /// <remarks/>
        public string Equipamento {
            get {
                return this.equipamentoField;
            }
            set {
                this.equipamentoField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        public string ResponsavelConsumidor {
            get {
                return this.responsavelConsumidorField;
            }
            set {
                this.responsavelConsumidorField = value;
            }
        }
        
        /// <remarks/>
        public int EmpresaResponsavelConsumidor {
            get {
                return this.empresaResponsavelConsumidorField;
            }
            set {
                this.empresaResponsavelConsumidorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpresaResponsavelConsumidorSpecified {
            get {
                return this.empresaResponsavelConsumidorFieldSpecified;
            }
            set {
                this.empresaResponsavelConsumidorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SituacaoType Situacao {
            get {
                return this.situacaoField;
            }
            set {
                this.situacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoSpecified {
            get {
                return this.situacaoFieldSpecified;
            }
            set {
                this.situacaoFieldSpecified = value;
            }
        }
    }
}
