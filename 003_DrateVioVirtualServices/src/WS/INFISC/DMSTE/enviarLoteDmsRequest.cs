namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute("enviarLoteDmsRequest", Namespace="http://ws.pc.gif.com.br/")]
    public partial class enviarLoteDmsRequest
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("declaracoes")]
        public declaracoes declaracoes { get; set; }
    }
}
