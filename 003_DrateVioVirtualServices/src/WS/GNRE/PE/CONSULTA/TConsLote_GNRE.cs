namespace DrateVio.Virtual.Services.WS.GNRE.PE.CONSULTA
{
    /// <summary>The query for the result of a batch, by the receipt number the portal gave it.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gnre.pe.gov.br", IsNullable=false)]
    public partial class TConsLote_GNRE
    {
        /// <remarks/>
        public TConsLote_GNREAmbiente ambiente { get; set; }

        /// <remarks/>
        public string numeroRecibo { get; set; }
    }

    /// <summary>1 production, 2 homologation.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public enum TConsLote_GNREAmbiente
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
