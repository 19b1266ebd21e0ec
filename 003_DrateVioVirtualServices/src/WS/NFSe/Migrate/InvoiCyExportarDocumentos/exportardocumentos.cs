using DrateVio.Virtual.Types.NFSe;

namespace DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyExportarDocumentos
{
    /// <summary>
    /// Client of Migrate's InvoiCy exportardocumentos service (one Execute: the InvoiCy envelope in, the
    /// Invoicyretorno messages out; the envelope types are Types.NFSe's); generated code written
    /// from its callers: only the operation they call. The Url is set by the caller.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="exportardocumentosSoapBinding", Namespace="InvoiCy")]
    public partial class exportardocumentos : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public exportardocumentos()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("InvoiCyaction/AEXPORTARDOCUMENTOS.Execute", RequestElementName="exportardocumentos.Execute", RequestNamespace="InvoiCy", ResponseElementName="exportardocumentos.ExecuteResponse", ResponseNamespace="InvoiCy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoicyretorno")]
        public Invoicyretorno Execute(InvoiCy Invoicyrecebedados)
        {
            object[] results = this.Invoke("Execute", new object[] { Invoicyrecebedados });
            return ((Invoicyretorno)(results[0]));
        }
    }
}
