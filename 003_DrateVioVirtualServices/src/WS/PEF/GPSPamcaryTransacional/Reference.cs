// Generated-style SOAP client of the administrator's transactional Pamcard service, written from
// its callers (Services.Shared.Pamcard): the one operation they call, execute, and its types.
namespace DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [WebServiceBinding(Name = "WSTransacionalServiceSoapBinding", Namespace = "http://webservice.transacional.pamcard.jee.pamcary.com.br/")]
    public partial class WSTransacional : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("executeResponse", Namespace = "http://webservice.transacional.pamcard.jee.pamcary.com.br/")]
        public executeResponse execute([XmlElement("execute", Namespace = "http://webservice.transacional.pamcard.jee.pamcary.com.br/")] execute execute1)
        {
            object[] results = this.Invoke("execute", new object[] { execute1 });
            return ((executeResponse)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [XmlType(Namespace = "http://webservice.transacional.pamcard.jee.pamcary.com.br/")]
    public partial class execute
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public requestTO arg0 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [XmlType(Namespace = "http://webservice.transacional.pamcard.jee.pamcary.com.br/")]
    public partial class executeResponse
    {
        [XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public fieldTO[] @return { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [XmlType(Namespace = "http://webservice.transacional.pamcard.jee.pamcary.com.br/")]
    public partial class requestTO
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string context { get; set; }

        [XmlElement("fields", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public fieldTO[] fields { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [XmlType(Namespace = "http://webservice.transacional.pamcard.jee.pamcary.com.br/")]
    public partial class fieldTO
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string key { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public partial class executeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal executeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public executeResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((executeResponse)(this.results[0]));
            }
        }
    }
}
