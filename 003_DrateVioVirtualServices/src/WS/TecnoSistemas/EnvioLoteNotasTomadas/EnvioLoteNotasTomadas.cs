namespace DrateVio.Virtual.Services.WS.TecnoSistemas.EnvioLoteNotasTomadas
{
    /// <summary>
    /// Client of the Tecnosistemas service that receives a batch of services taken (DMS-e 20.01);
    /// generated code written from its callers: only the operation they call. The Url is set by the
    /// caller from the configuration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EnvioLoteNotasTomadasSoap", Namespace="http://tempuri.org/")]
    public partial class EnvioLoteNotasTomadas : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        public EnvioLoteNotasTomadas()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string mEnvioLoteNotasTomadas(string pXml, string pParametros)
        {
            object[] results = this.Invoke("mEnvioLoteNotasTomadas", new object[] { pXml, pParametros });
            return ((string)(results[0]));
        }
    }
}
