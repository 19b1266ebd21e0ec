namespace DrateVio.Virtual.Services.WS.Averbacao.ATMWebSvr20 {
    
    
    /// <summary>Client of AT&amp;M's insurance registration service (averbação); Url is set by the caller.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ATMWebSvrSoap", Namespace="urn:ATMWebSvr")]
    public partial class ATMWebSvr : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:ATMWebSvr#averbaCTe", RequestNamespace="urn:ATMWebSvr", ResponseNamespace="urn:ATMWebSvr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Response")]
        public Retorno averbaCTe(string usuario, string senha, string codatm, string xmlCTe) {
            object[] results = this.Invoke("averbaCTe", new object[] {
                        usuario,
                        senha,
                        codatm,
                        xmlCTe});
            return ((Retorno)(results[0]));
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ATMWebSvr")]
    [System.SerializableAttribute()]
    public partial class Retorno {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SuccessProcesso Averbado { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Erro", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ErrorProcesso[] Erros { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ATMWebSvr")]
    [System.SerializableAttribute()]
    public partial class ErrorProcesso {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Codigo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Descricao { get; set; }
    }
}
