namespace DrateVio.Virtual.Services.WS.PEF.DbTrans {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarRotasRequestFiltroConsultaRota {
        
        private string nomeRotaField;
        
        private ConsultarRotasRequestFiltroConsultaRotaOrigemRota origemRotaField;
        
        private ConsultarRotasRequestFiltroConsultaRotaDestinoRota destinoRotaField;

        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }

        public ConsultarRotasRequestFiltroConsultaRotaOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }

        public ConsultarRotasRequestFiltroConsultaRotaDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
    }
}
