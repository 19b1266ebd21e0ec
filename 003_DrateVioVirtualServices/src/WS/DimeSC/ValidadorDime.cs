namespace DrateVio.Virtual.Services.br.gov.sc.sef.sathomologa.webservices {
    
    
    /// <summary>
    /// Client of Santa Catarina's DIME validator (SEF/SC). Its address is the appSetting
    /// "ValidadorDime.Url"; Url may also be set by the caller.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ValidadorDimeSoap", Namespace="http://webservices.sathomologa.sef.sc.gov.br/")]
    public partial class ValidadorDime : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ValidadorDime() {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["ValidadorDime.Url"];
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.sathomologa.sef.sc.gov.br/ValidarDime", RequestNamespace="http://webservices.sathomologa.sef.sc.gov.br/", ResponseNamespace="http://webservices.sathomologa.sef.sc.gov.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DtoRetorno ValidarDime(string arquivo, string senha) {
            object[] results = this.Invoke("ValidarDime", new object[] {
                        arquivo,
                        senha});
            return ((DtoRetorno)(results[0]));
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.sathomologa.sef.sc.gov.br/")]
    [System.SerializableAttribute()]
    public partial class DtoRetorno {
        
        public int Status { get; set; }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DtoErro")]
        public DtoErro[] Erros { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.sathomologa.sef.sc.gov.br/")]
    [System.SerializableAttribute()]
    public partial class DtoErro {
        
        public int Linha { get; set; }
        
        public string Mensagem { get; set; }
    }
}
