namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo.Chamada")]
    public partial class BuscaSMPPlanoViagemModeloIntegracao {
        
        private FiltroBuscaSMPPlanoViagem[] buscaSMPPlanoViagemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Modelo.Filtro.SMPPlanoViagem" +
            "")]
        public FiltroBuscaSMPPlanoViagem[] BuscaSMPPlanoViagem {
            get {
                return this.buscaSMPPlanoViagemField;
            }
            set {
                this.buscaSMPPlanoViagemField = value;
            }
        }
    }
}
