namespace DrateVio.Virtual.Services.WS.NFe.ConsultaDestinatario
{
    /// <summary>SOAP header of the NfeConsultaDest service: the state (cUF) and the layout version (versaoDados) of the message in the body.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest", IsNullable=false)]
    public partial class nfeCabecMsg : System.Web.Services.Protocols.SoapHeader
    {
        /// <remarks/>
        public string cUF { get; set; }

        /// <remarks/>
        public string versaoDados { get; set; }
    }
}
