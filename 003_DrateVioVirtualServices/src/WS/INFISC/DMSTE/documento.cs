namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public partial class documento
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("especie")]
        public string especie { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serie")]
        public string serie { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("numero")]
        public string numero { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dataEmissao")]
        public string dataEmissao { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("status")]
        public TStatus status { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("codigoMunicipioTributacao")]
        public string codigoMunicipioTributacao { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tipoISS")]
        public TtipoISS tipoISS { get; set; }
    }
}
