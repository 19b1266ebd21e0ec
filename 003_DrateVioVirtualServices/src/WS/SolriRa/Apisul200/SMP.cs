/*
 * Each of the three operations wraps its arguments in an element named after the method, posts
 * them with the SOAPAction from its attribute, and returns the single reply that Invoke
 * deserializes. The calls share no state of their own beyond what the base class holds, such as
 * Url, so they can be made in any order.
 */
using System.Web.Services.Protocols;
using DrateVio.Virtual.Types.SolriRa;

// Client of Apisul's SMP service over SOAP (the XmlSerializer types beside it), written from the
// calls of Services.SolriRa.Apisul200IxlaNor: a trip's SMP is inserted (InsereSMP), looked up
// (BuscaSMP) and cancelled (CancelaSMP) with the client's token. Apisul200IxlaNor sets Url from
// the risk manager's configuration (LoginWS.URL).
namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_ISMP", Namespace="http://tempuri.org/")]
    public class SMP : SoapHttpClientProtocol {
        
        /// <summary>
        /// The token element is written only when tokenSpecified is true, so a caller passing false
        /// sends no token at all. smp is marked nillable, so a null model still goes out as an
        /// empty element flagged xsi:nil rather than being dropped.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/ISMP/InsereSMP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoInsereSMP InsereSMP(int token, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] SMPModeloIntegracao smp) {
            object[] results = this.Invoke("InsereSMP", new object[] { token, tokenSpecified, smp });
            // Invoke puts the reply's return value first, so index 0 is the RetornoInsereSMP.
            // BuscaSMP and CancelaSMP read their replies the same way.
            return ((RetornoInsereSMP)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/ISMP/BuscaSMP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoBuscaSMP BuscaSMP(int token, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] BuscaSMPModeloIntegracao smp) {
            object[] results = this.Invoke("BuscaSMP", new object[] { token, tokenSpecified, smp });
            return ((RetornoBuscaSMP)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/ISMP/CancelaSMP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoCancelaSMP CancelaSMP(int token, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] CancelaSMPModeloIntegracao smp) {
            object[] results = this.Invoke("CancelaSMP", new object[] { token, tokenSpecified, smp });
            return ((RetornoCancelaSMP)(results[0]));
        }
    }
}
