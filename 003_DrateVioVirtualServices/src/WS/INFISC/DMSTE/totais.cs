namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public partial class totais
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("valorTotal")]
        public string valorTotal { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("valorDeducao")]
        public string valorDeducao { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("baseCalculo")]
        public string baseCalculo { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aliquota")]
        public string aliquota { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("valorISS")]
        public string valorISS { get; set; }
    }
}
