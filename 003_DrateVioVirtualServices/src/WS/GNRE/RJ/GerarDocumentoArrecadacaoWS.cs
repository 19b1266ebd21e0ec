namespace DrateVio.Virtual.Services.WS.GNRE.RJ
{
    /// <summary>
    /// Client of the RJ finance secretary's GerarDocumentoArrecadacaoWS (GNRE collection documents);
    /// generated code written from its callers: only the operations they call. The Url is set by
    /// the caller.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GerarDocumentoArrecadacaoWSSoap", Namespace="http://www.openuri.org/")]
    public partial class GerarDocumentoArrecadacaoWS : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public GerarDocumentoArrecadacaoWS()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.openuri.org/consultarDados", RequestNamespace="http://www.openuri.org/", ResponseNamespace="http://www.openuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultarDadosResult", IsNullable=true)]
        public ConsultaDadosWebService consultarDados(long cnpjEmitente, bool consultaCompleta, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string idSessao)
        {
            object[] results = this.Invoke("consultarDados", new object[] { cnpjEmitente, consultaCompleta, idSessao });
            return ((ConsultaDadosWebService)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.openuri.org/enviarDados", RequestNamespace="http://www.openuri.org/", ResponseNamespace="http://www.openuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("enviarDadosResult", IsNullable=true)]
        public ChamadaDadosWebServiceRefLote enviarDados([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Emitente emitente, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] Documento[] documentos)
        {
            object[] results = this.Invoke("enviarDados", new object[] { emitente, documentos });
            return ((ChamadaDadosWebServiceRefLote)(results[0]));
        }
    }
}
