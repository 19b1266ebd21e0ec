// Generated-style SOAP client of the administrator's older Pamcard service, written from its
// callers (Services.Shared.Pamcard): the one operation they call, execute, and its types.
namespace DrateVio.Virtual.Services.WS.PEF.GPSPamcary
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [WebServiceBinding(Name = "WSPamcardServiceSoapBinding", Namespace = "http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class WSPamcardService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("", RequestNamespace = "http://webservice.pamcard.jee.pamcary.com.br", ResponseNamespace = "http://webservice.pamcard.jee.pamcary.com.br", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ResponseTO execute([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] RequestTO arg0)
        {
            object[] results = this.Invoke("execute", new object[] { arg0 });
            return ((ResponseTO)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [XmlType(Namespace = "http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class RequestTO
    {
        [XmlElement(DataType = "base64Binary", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] certificate { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string context { get; set; }

        [XmlElement("fields", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FieldTO[] fields { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [XmlType(Namespace = "http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class ResponseTO
    {
        [XmlElement("fields", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FieldTO[] fields { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [XmlType(Namespace = "http://webservice.pamcard.jee.pamcary.com.br")]
    public partial class FieldTO
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string key { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public partial class executeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal executeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ResponseTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ResponseTO)(this.results[0]));
            }
        }
    }
}
