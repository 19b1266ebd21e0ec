namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public partial class lote
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("numeroLote")]
        public string numeroLote { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dhTrans")]
        public string dhTrans { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("imRemetente")]
        public string imRemetente { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("imTomador")]
        public string imTomador { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("competencia")]
        public string competencia { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("servicosTomados")]
        public servicosTomados servicosTomados { get; set; }
    }
}
