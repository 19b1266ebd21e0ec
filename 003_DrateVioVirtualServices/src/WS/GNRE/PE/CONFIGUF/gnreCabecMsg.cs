namespace DrateVio.Virtual.Services.WS.GNRE.PE.CONFIGUF
{
    /// <summary>SOAP header of the GnreConfigUF service: the version of the layout sent in the body.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br/webservice/GnreConfigUF")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gnre.pe.gov.br/webservice/GnreConfigUF", IsNullable=false)]
    public partial class gnreCabecMsg : System.Web.Services.Protocols.SoapHeader
    {
        /// <remarks/>
        public string versaoDados { get; set; }
    }
}
