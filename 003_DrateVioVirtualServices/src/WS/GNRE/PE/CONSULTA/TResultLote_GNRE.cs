namespace DrateVio.Virtual.Services.WS.GNRE.PE.CONSULTA
{
    /// <summary>
    /// The result of a layout 1.00 batch: the processing status (400/401 in progress, 402 done)
    /// and the result as fixed-width text lines (1 a guide, 2 a rejection).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gnre.pe.gov.br", IsNullable=false)]
    public partial class TResultLote_GNRE
    {
        /// <remarks/>
        public TResultLote_GNRESituacaoProcess situacaoProcess { get; set; }

        /// <remarks/>
        public string resultado { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TResultLote_GNRESituacaoProcess
    {
        /// <remarks/>
        public string codigo { get; set; }

        /// <remarks/>
        public string descricao { get; set; }
    }
}
