namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public partial class declaracoes
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lote")]
        public lote lote { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public System.Xml.XmlElement Signature { get; set; }
    }
}
