namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <summary>Situação do documento tomado: N normal, C cancelado.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public enum TStatus
    {
        /// <remarks/>
        N,

        /// <remarks/>
        C
    }
}
