namespace DrateVio.Virtual.Services.WS.SimConsulta.Sincrona {
    
    
    /// <summary>Client of SimConsultas' synchronous lookups (unemployment insurance, ANTT…); Url is set by the caller.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SIMConsultasServiceSoap", Namespace="http://www.simconsultas.com.br")]
    public class SIMConsultasService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.simconsultas.com.br/ConsultaSincrona", RequestNamespace="http://www.simconsultas.com.br", ResponseNamespace="http://www.simconsultas.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataReturn ConsultaSincrona(string chaveAcesso, string tipoConsulta, string parametros) {
            object[] results = this.Invoke("ConsultaSincrona", new object[] {
                        chaveAcesso,
                        tipoConsulta,
                        parametros});
            return ((DataReturn)(results[0]));
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.simconsultas.com.br")]
    public class DataReturn {
        
        public int ErrorCode { get; set; }
        
        public string ErrorDesc { get; set; }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Row")]
        public Row[] Rows { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.simconsultas.com.br")]
    public class Row {
        
        public int Status { get; set; }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Column")]
        public Column[] Columns { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.simconsultas.com.br")]
    public class Column {
        
        public string Value { get; set; }
    }
}
