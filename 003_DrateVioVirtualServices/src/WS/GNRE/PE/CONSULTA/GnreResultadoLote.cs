using System.Xml;

namespace DrateVio.Virtual.Services.WS.GNRE.PE.CONSULTA
{
    /// <summary>
    /// Client of the GNRE portal's GnreResultadoLote service (SOAP 1.1, document/literal, bare): the body is the
    /// XML the caller builds, the answer the XML the portal returns; the header gnreCabecMsg
    /// carries the layout version. Generated code written from its callers: only the operation
    /// they call. Its address is the appSetting "GnreResultadoLote.Url"; Url may also be set by the caller.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GnreResultadoLoteSoap", Namespace="http://www.gnre.pe.gov.br/webservice/GnreResultadoLote")]
    public partial class GnreResultadoLote : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public gnreCabecMsg gnreCabecMsgValue;

        /// <remarks/>
        public GnreResultadoLote()
        {
            string lUrl = System.Configuration.ConfigurationManager.AppSettings["GnreResultadoLote.Url"];
            if (lUrl != null)
                this.Url = lUrl;
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gnreCabecMsgValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gnre.pe.gov.br/webservice/GnreResultadoLote/consultar", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("gnreRespostaMsg", Namespace="http://www.gnre.pe.gov.br/webservice/GnreResultadoLote")]
        public XmlNode consultar([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.gnre.pe.gov.br/webservice/GnreResultadoLote")] XmlNode gnreDadosMsg)
        {
            object[] results = this.Invoke("consultar", new object[] { gnreDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }
}
