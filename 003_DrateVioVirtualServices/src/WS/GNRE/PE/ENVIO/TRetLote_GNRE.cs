namespace DrateVio.Virtual.Services.WS.GNRE.PE.ENVIO
{
    /// <summary>
    /// The portal's answer to a batch (schema lote_gnre_recibo): the reception status and, when
    /// the batch was accepted (code 100), the receipt number that the result is asked for with.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gnre.pe.gov.br", IsNullable=false)]
    public partial class TRetLote_GNRE
    {
        /// <remarks/>
        public TRetLote_GNRESituacaoRecepcao situacaoRecepcao { get; set; }

        /// <remarks/>
        public TRetLote_GNRERecibo recibo { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TRetLote_GNRESituacaoRecepcao
    {
        /// <remarks/>
        public string codigo { get; set; }

        /// <remarks/>
        public string descricao { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TRetLote_GNRERecibo
    {
        /// <remarks/>
        public string numero { get; set; }
    }
}
