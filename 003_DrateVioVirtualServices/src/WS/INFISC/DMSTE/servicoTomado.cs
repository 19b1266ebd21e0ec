namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public partial class servicoTomado
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prestador")]
        public prestador prestador { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("documento")]
        public documento documento { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("totais")]
        public totais totais { get; set; }
    }
}
