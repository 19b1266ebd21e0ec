namespace DrateVio.Virtual.Services.WS.NFe.RetAutorizacao
{
    /// <summary>SOAP header of the NfeRetAutorizacao service: the state (cUF) and the layout version (versaoDados) of the message in the body.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", IsNullable=false)]
    public partial class nfeCabecMsg : System.Web.Services.Protocols.SoapHeader
    {
        /// <remarks/>
        public string cUF { get; set; }

        /// <remarks/>
        public string versaoDados { get; set; }
    }
}
