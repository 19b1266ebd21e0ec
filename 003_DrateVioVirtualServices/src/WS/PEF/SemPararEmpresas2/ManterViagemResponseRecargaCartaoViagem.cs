#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ManterViagemResponseRecargaCartaoViagem {
        
        private ManterViagemResponseRecargaCartaoViagemCondicaoLiberacao condicaoLiberacaoField;
        
        private System.DateTime dataAgendamentoField;
        
        private bool dataAgendamentoFieldSpecified;
        
        private ManterViagemResponseRecargaCartaoViagemCombustivelCartaoCaminhoneiro combustivelCartaoCaminhoneiroField;
        
        private ManterViagemResponseRecargaCartaoViagemTipoRecargaCartao tipoRecargaCartaoField;
        
        private int validadeField;
        
        private decimal valorOperacaoField;
        
        public ManterViagemResponseRecargaCartaoViagemCondicaoLiberacao CondicaoLiberacao {
            get {
                return this.condicaoLiberacaoField;
            }
            set {
                this.condicaoLiberacaoField = value;
            }
        }
        
        public System.DateTime DataAgendamento {
            get {
                return this.dataAgendamentoField;
            }
            set {
                this.dataAgendamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataAgendamentoSpecified {
            get {
                return this.dataAgendamentoFieldSpecified;
            }
            set {
                this.dataAgendamentoFieldSpecified = value;
            }
        }
        
        public ManterViagemResponseRecargaCartaoViagemCombustivelCartaoCaminhoneiro CombustivelCartaoCaminhoneiro {
            get {
                return this.combustivelCartaoCaminhoneiroField;
            }
            set {
                this.combustivelCartaoCaminhoneiroField = value;
            }
        }
        
        public ManterViagemResponseRecargaCartaoViagemTipoRecargaCartao TipoRecargaCartao {
            get {
                return this.tipoRecargaCartaoField;
            }
            set {
                this.tipoRecargaCartaoField = value;
            }
        }
        
        public int Validade {
            get {
                return this.validadeField;
            }
            set {
                this.validadeField = value;
            }
        }
        
        public decimal ValorOperacao {
            get {
                return this.valorOperacaoField;
            }
            set {
                this.valorOperacaoField = value;
            }
        }
    }
}

#pragma warning restore 1591
