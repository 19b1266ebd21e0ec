namespace DrateVio.Virtual.Services.WS.MDFe.Recepcao
{
    /// <summary>SOAP header of the MDFeRecepcao service: the state (cUF) and the layout version (versaoDados) of the message in the body.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcao")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcao", IsNullable=false)]
    public partial class mdfeCabecMsg : System.Web.Services.Protocols.SoapHeader
    {
        /// <remarks/>
        public string cUF { get; set; }

        /// <remarks/>
        public string versaoDados { get; set; }
    }
}
