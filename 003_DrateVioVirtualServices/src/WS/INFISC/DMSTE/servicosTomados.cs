namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public partial class servicosTomados
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("servicoTomado")]
        public servicoTomado[] servicoTomado { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dmsSemMovimento")]
        public string dmsSemMovimento { get; set; }
    }
}
