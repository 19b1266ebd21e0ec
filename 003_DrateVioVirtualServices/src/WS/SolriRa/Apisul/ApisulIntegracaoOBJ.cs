/*
 * Each proxy method passes its arguments to Invoke in parameter order. The runtime writes them as
 * a wrapped literal request under the service namespace and attaches the LOGINValue header, and
 * the first value of the reply is cast to that operation's result type. Trip and cancellation
 * bodies are raw XML that these types only carry through, while tracker and vehicle requests are
 * typed objects. Replies are typed trees in which ERROS and AVISOS hold EVENTO items, each of
 * whose text is a whole message.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

// Client of Apisul's integration service (layout 1.00), written from the calls of
// Services.SolriRa.Apisul: trips (SetSMPNovo) and their cancellation (CancelSMP) sent as the XML
// files that BLL.SolriRa.SolriRa generates, trackers (SetTecnologia) and vehicles (SetVeiculo).
// The LOGIN header carries the client's credentials; Apisul sets Url from the risk manager's
// configuration (LoginWS.URL).
namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul {
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ApisulIntegracaoOBJSoap", Namespace="http://tempuri.org/")]
    public class ApisulIntegracaoOBJ : SoapHttpClientProtocol {
        
        /// <summary>
        /// Read at each call by the four SoapHeader attributes that name it, so one proxy instance
        /// carries one set of credentials, and changing the value between calls changes what the
        /// next call sends.
        /// </summary>
        public LOGIN LOGINValue { get; set; }
        
        [SoapHeaderAttribute("LOGINValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/SetSMPNovo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SetSMPNovoResult SetSMPNovo(string CD_CLIENTE, objSMP objSMP) {
            // Invoke pairs values with this method's parameters by position, so the array must
            // keep their declared order.
            object[] results = this.Invoke("SetSMPNovo", new object[] { CD_CLIENTE, objSMP });
            // In the wrapped style the response holds a single return value in slot 0; if the
            // reply leaves it out, the cast passes null through.
            return ((SetSMPNovoResult)(results[0]));
        }
        
        [SoapHeaderAttribute("LOGINValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/CancelSMP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public CancelSMPResult CancelSMP(string CD_CLIENTE, objCancel objCancel) {
            // This CD_CLIENTE is a string in the body, separate from the decimal CD_CLIENTE in the
            // LOGIN header; both are sent.
            object[] results = this.Invoke("CancelSMP", new object[] { CD_CLIENTE, objCancel });
            return ((CancelSMPResult)(results[0]));
        }
        
        [SoapHeaderAttribute("LOGINValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/SetTecnologia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SetTecnologiaResult SetTecnologia(objSetTecnologia objSetTecnologia) {
            // There is no CD_CLIENTE argument here, so the header's decimal CD_CLIENTE is the only
            // client code in the message.
            object[] results = this.Invoke("SetTecnologia", new object[] { objSetTecnologia });
            return ((SetTecnologiaResult)(results[0]));
        }
        
        [SoapHeaderAttribute("LOGINValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/SetVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SetVeiculoResult SetVeiculo(objSetVeiculo objSetVeiculo) {
            object[] results = this.Invoke("SetVeiculo", new object[] { objSetVeiculo });
            return ((SetVeiculoResult)(results[0]));
        }
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class LOGIN : SoapHeader {
        /// <summary>
        /// A decimal, so CD_CLIENTE is always written, as 0 if unset; DS_USUARIO and DS_SENHA are
        /// omitted when null.
        /// </summary>
        public decimal CD_CLIENTE { get; set; }
        public string DS_USUARIO { get; set; }
        public string DS_SENHA { get; set; }
    }
    
    /// <summary>The trip file (layout 1.00) as generated, sent on as it stands.</summary>
    [Serializable]
    [XmlRootAttribute("objSMP", Namespace="", IsNullable=false)]
    public class objSMP {
        /// <summary>
        /// Every attribute of the generated root is carried over as it stands.
        /// </summary>
        [XmlAnyAttributeAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
        /// <summary>
        /// Every child element of the trip file is kept as an XmlElement and written back
        /// unchanged, so the file's content, not this class, decides what is sent; nothing is
        /// checked against a schema here.
        /// </summary>
        [XmlAnyElementAttribute]
        public XmlElement[] Any { get; set; }
    }
    
    /// <summary>The cancellation file (layout 1.00) as generated, sent on as it stands.</summary>
    [Serializable]
    [XmlRootAttribute("objCancel", Namespace="", IsNullable=false)]
    public class objCancel {
        [XmlAnyAttributeAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
        [XmlAnyElementAttribute]
        public XmlElement[] Any { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class objSetTecnologia {
        /// <summary>
        /// Left null, TECNOLOGIA is omitted and the request carries no tracker.
        /// </summary>
        public objSetTecnologiaTECNOLOGIA TECNOLOGIA { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class objSetTecnologiaTECNOLOGIA {
        /// <summary>
        /// An int, always sent and 0 when unset; NU_IDENTIFICADOR is a string, so leading zeros
        /// survive and null omits it.
        /// </summary>
        public int CD_FABRICANTE { get; set; }
        public string NU_IDENTIFICADOR { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class objSetVeiculo {
        public objSetVeiculoVEICULO VEICULO { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class objSetVeiculoVEICULO {
        public decimal CD_CIDADE { get; set; }
    }
    
    /// <summary>An event (error or warning) of a reply: its text.</summary>
    [Serializable]
    public class EventoApisul {
        /// <summary>
        /// The event element's text content becomes Value; child elements inside an event are not
        /// read into it.
        /// </summary>
        [XmlTextAttribute]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// There is one subclass per operation and list, so each keeps its own XML type name; all of
    /// them read their text through the shared base.
    /// </summary>
    [Serializable] public class SetSMPNovoResultERROSEVENTO : EventoApisul { }
    [Serializable] public class SetTecnologiaResultERROSEVENTO : EventoApisul { }
    [Serializable] public class SetTecnologiaResultAVISOSEVENTO : EventoApisul { }
    [Serializable] public class SetVeiculoResultERROSEVENTO : EventoApisul { }
    [Serializable] public class SetVeiculoResultAVISOSEVENTO : EventoApisul { }
    [Serializable] public class CancelSMPResultERROSEVENTO : EventoApisul { }
    [Serializable] public class CancelSMPResultAVISOSEVENTO : EventoApisul { }
    
    [Serializable]
    public class SetSMPNovoResultERROS {
        /// <summary>
        /// EVENTO elements repeat directly under ERROS, with no wrapper element between them.
        /// </summary>
        [XmlElementAttribute("EVENTO")]
        public SetSMPNovoResultERROSEVENTO[] EVENTO { get; set; }
    }
    
    [Serializable]
    public class SetTecnologiaResultERROS {
        [XmlElementAttribute("EVENTO")]
        public SetTecnologiaResultERROSEVENTO[] EVENTO { get; set; }
    }
    
    [Serializable]
    public class SetTecnologiaResultAVISOS {
        [XmlElementAttribute("EVENTO")]
        public SetTecnologiaResultAVISOSEVENTO[] EVENTO { get; set; }
    }
    
    [Serializable]
    public class SetVeiculoResultERROS {
        [XmlElementAttribute("EVENTO")]
        public SetVeiculoResultERROSEVENTO[] EVENTO { get; set; }
    }
    
    [Serializable]
    public class SetVeiculoResultAVISOS {
        [XmlElementAttribute("EVENTO")]
        public SetVeiculoResultAVISOSEVENTO[] EVENTO { get; set; }
    }
    
    [Serializable]
    public class CancelSMPResultERROS {
        [XmlElementAttribute("EVENTO")]
        public CancelSMPResultERROSEVENTO[] EVENTO { get; set; }
    }
    
    [Serializable]
    public class CancelSMPResultAVISOS {
        [XmlElementAttribute("EVENTO")]
        public CancelSMPResultAVISOSEVENTO[] EVENTO { get; set; }
    }
    
    /// <summary>One message that Apisul gives about a trip: whether it was saved (DS_SALVO "S").</summary>
    [Serializable]
    public class ArrayOfAPISUL_RETORNOSetSMPNovoVIAGENSVIAGEMRETORNOSRETORNORETORNO {
        public string CD_RESULTADO { get; set; }
        public string DS_MENSAGEM { get; set; }
        public string DS_SALVO { get; set; }
    }
    
    [Serializable]
    public class SetSMPNovoResultVIAGEM {
        public string NU_SMP { get; set; }
        public string NU_ANO_SMP { get; set; }
        /// <summary>
        /// A wrapped list: a RETORNOS element holding RETORNO items.
        /// </summary>
        [XmlArrayItemAttribute("RETORNO", IsNullable=false)]
        public ArrayOfAPISUL_RETORNOSetSMPNovoVIAGENSVIAGEMRETORNOSRETORNORETORNO[] RETORNOS { get; set; }
    }
    
    [Serializable]
    public class CancelSMPResultVIAGEM {
        /// <summary>
        /// Cancellation replies reuse the trip message type but carry no trip number.
        /// </summary>
        [XmlArrayItemAttribute("RETORNO", IsNullable=false)]
        public ArrayOfAPISUL_RETORNOSetSMPNovoVIAGENSVIAGEMRETORNOSRETORNORETORNO[] RETORNOS { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SetSMPNovoResult {
        [XmlArrayItemAttribute("VIAGEM", IsNullable=false)]
        public SetSMPNovoResultVIAGEM[] VIAGENS { get; set; }
        /// <summary>
        /// Null when the reply has no ERROS element, so test it before reading EVENTO; VIAGENS and
        /// ERROS can both be present.
        /// </summary>
        public SetSMPNovoResultERROS ERROS { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CancelSMPResult {
        [XmlArrayItemAttribute("VIAGEM", IsNullable=false)]
        public CancelSMPResultVIAGEM[] VIAGENS { get; set; }
        public CancelSMPResultERROS ERROS { get; set; }
        public CancelSMPResultAVISOS AVISOS { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SetTecnologiaResult {
        /// <summary>
        /// Only ERROS and AVISOS come back; there is no per-item result to inspect.
        /// </summary>
        public SetTecnologiaResultERROS ERROS { get; set; }
        public SetTecnologiaResultAVISOS AVISOS { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SetVeiculoResult {
        public SetVeiculoResultERROS ERROS { get; set; }
        public SetVeiculoResultAVISOS AVISOS { get; set; }
    }
}
