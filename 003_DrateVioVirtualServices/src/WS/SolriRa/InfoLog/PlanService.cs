/*
 * Creates, updates or deletes one trip plan through a single SOAP operation. The operation takes a
 * criarPlanoViagem made of credentials, plan and itinerary, and returns a criarPlanoViagemResponse
 * that wraps a resultBean. planBean groups the header, carrier, drivers, vehicles, status and
 * values. itineraryBean holds an origin and a list of destination points, each naming a
 * relationalBean party with its address, fiscal documents and goods groups. relationalBean and
 * documentoBean are reused wherever a party or a document appears, so a change to either one
 * alters every place it is sent.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

// Client of InfoLog's PlanService, written from the calls of Services.SolriRa.InfoLog: one
// operation, criarPlanoViagem, that creates, updates or deletes (Cabecalho.NomeProcesso) a trip
// plan and answers a result (Codigo "00" when accepted). InfoLog sets Url from the risk
// manager's configuration (LoginWS.URL).
namespace DrateVio.Virtual.Services.WS.SolriRa.InfoLog {
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PlanServiceSoapBinding", Namespace="http://ws.infolog.com.br/")]
    public class PlanService : SoapHttpClientProtocol {
        
        /// <summary>
        /// With the Bare style the argument is the body element itself, and the whole reply element
        /// is read into criarPlanoViagemResponse rather than being unwrapped to its contents.
        /// </summary>
        [SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("criarPlanoViagemResponse", Namespace="http://ws.infolog.com.br/")]
        public criarPlanoViagemResponse criarPlanoViagem([XmlElementAttribute("criarPlanoViagem", Namespace="http://ws.infolog.com.br/")] criarPlanoViagem criarPlanoViagem) {
            // Invoke serializes the single argument, posts it to Url and returns the deserialized
            // reply as element 0. A SOAP fault surfaces here as a SoapException.
            object[] results = this.Invoke("criarPlanoViagem", new object[] { criarPlanoViagem });
            return ((criarPlanoViagemResponse)(results[0]));
        }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class criarPlanoViagem {
        /// <summary>
        /// Unqualified form writes this child element and every child in these beans without the
        /// service namespace, so only the root criarPlanoViagem element is namespaced.
        /// </summary>
        [XmlElementAttribute("usuario", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public userBean Usuario { get; set; }
        [XmlElementAttribute("plano", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public planBean Plano { get; set; }
        [XmlElementAttribute("itinerario", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public itineraryBean Itinerario { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class criarPlanoViagemResponse {
        /// <summary>
        /// Stays null when the reply has no resultado element, so check it before reading Codigo.
        /// </summary>
        [XmlElementAttribute("resultado", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public resultBean Resultado { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class userBean {
        [XmlElementAttribute("nome", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Nome { get; set; }
        [XmlElementAttribute("senha", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Senha { get; set; }
    }
    
    /// <summary>
    /// Every section is optional on the wire: a null property is simply left out of the plano
    /// element.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class planBean {
        [XmlElementAttribute("cabecalho", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public planHeaderBean Cabecalho { get; set; }
        [XmlElementAttribute("transportadora", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public transportBean Transportadora { get; set; }
        [XmlElementAttribute("motoristas", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public driversBean Motoristas { get; set; }
        [XmlElementAttribute("veiculos", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vehiclesBean Veiculos { get; set; }
        [XmlElementAttribute("planoStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public planoStatusBean PlanoStatus { get; set; }
        [XmlElementAttribute("planoValores", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public planValueBean PlanoValores { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class planHeaderBean {
        [XmlElementAttribute("nomeProcesso", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NomeProcesso { get; set; }
        [XmlElementAttribute("codigoOperacao", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CodigoOperacao { get; set; }
        [XmlElementAttribute("identificadorPlano", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IdentificadorPlano { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class planoStatusBean {
        [XmlElementAttribute("tipoPlano", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TipoPlano { get; set; }
        [XmlElementAttribute("tipoRastreamento", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TipoRastreamento { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class planValueBean {
        /// <summary>
        /// The totals are strings, so the digits and decimal separator go out exactly as the caller
        /// formats them; nothing here converts or checks them.
        /// </summary>
        [XmlElementAttribute("valorTotal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValorTotal { get; set; }
        [XmlElementAttribute("pesoTotal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PesoTotal { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class transportBean {
        [XmlElementAttribute("entidade", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public relationalBean Entidade { get; set; }
    }
    
    /// <summary>
    /// Describes a party with its document, names, location, street address and coordinates. It is
    /// used both for the carrier and for each itinerary point.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class relationalBean {
        [XmlElementAttribute("documento", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public documentoBean Documento { get; set; }
        [XmlElementAttribute("nome", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Nome { get; set; }
        [XmlElementAttribute("nomeFantasia", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NomeFantasia { get; set; }
        [XmlElementAttribute("pais", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Pais { get; set; }
        [XmlElementAttribute("estado", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Estado { get; set; }
        [XmlElementAttribute("cidade", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cidade { get; set; }
        [XmlElementAttribute("ibge", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Ibge { get; set; }
        [XmlElementAttribute("logradouro", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public logradouroBean Logradouro { get; set; }
        /// <summary>
        /// Latitude and longitude are also strings, so they are sent in the caller's format with no
        /// numeric check.
        /// </summary>
        [XmlElementAttribute("latitude", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Latitude { get; set; }
        [XmlElementAttribute("longitude", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Longitude { get; set; }
    }
    
    /// <summary>
    /// A type-and-number pair shared by parties and drivers, so a change here affects both.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class documentoBean {
        [XmlElementAttribute("tipo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Tipo { get; set; }
        [XmlElementAttribute("numero", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Numero { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class logradouroBean {
        [XmlElementAttribute("bairro", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bairro { get; set; }
        [XmlElementAttribute("cep", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cep { get; set; }
        [XmlElementAttribute("complemento", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Complemento { get; set; }
        [XmlElementAttribute("endereco", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Endereco { get; set; }
        [XmlElementAttribute("numero", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Numero { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class driversBean {
        /// <summary>
        /// There is only a first-driver slot, so a plan sent through this type can name at most one
        /// driver.
        /// </summary>
        [XmlElementAttribute("primeiroMotorista", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public driverBean PrimeiroMotorista { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class driverBean {
        [XmlElementAttribute("documento", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public documentoBean Documento { get; set; }
        [XmlElementAttribute("nome", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Nome { get; set; }
        [XmlElementAttribute("tipo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Tipo { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class vehiclesBean {
        [XmlElementAttribute("primeiroVeiculos", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vehicleBean PrimeiroVeiculos { get; set; }
        /// <summary>
        /// Because XmlElement is placed on an array, each trailer is a repeated carretas element
        /// directly inside veiculos, with no wrapping list element. A null or empty array writes no
        /// carretas at all.
        /// </summary>
        [XmlElementAttribute("carretas", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vehicleBean[] Carretas { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class vehicleBean {
        [XmlElementAttribute("placa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Placa { get; set; }
        [XmlElementAttribute("nomeProvedor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NomeProvedor { get; set; }
        [XmlElementAttribute("codigoDispositivo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CodigoDispositivo { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class itineraryBean {
        [XmlElementAttribute("origem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pointBean Origem { get; set; }
        /// <summary>
        /// Written as repeated destinos elements in array order with no wrapper; the origin is sent
        /// separately and is not part of this list.
        /// </summary>
        [XmlElementAttribute("destinos", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pointBean[] Destinos { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class pointBean {
        /// <summary>
        /// Ordem is an int, so XmlSerializer pairs it with OrdemSpecified: ordem is written only
        /// when OrdemSpecified is true, and reading sets it true when the element is present. A
        /// point with Ordem = 2 but OrdemSpecified left false goes out with no ordem element.
        /// </summary>
        [XmlElementAttribute("ordem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Ordem { get; set; }
        [XmlIgnoreAttribute]
        public bool OrdemSpecified { get; set; }
        [XmlElementAttribute("carga", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Carga { get; set; }
        [XmlElementAttribute("descarga", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Descarga { get; set; }
        [XmlElementAttribute("entidade", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public relationalBean Entidade { get; set; }
        /// <summary>
        /// Repeated documentos elements, one for each fiscal document, with no wrapper.
        /// </summary>
        [XmlElementAttribute("documentos", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public fiscalDocumentBean[] Documentos { get; set; }
        [XmlElementAttribute("previsaoEventos", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public previsaoEventosRoteiroBean PrevisaoEventos { get; set; }
        /// <summary>
        /// The same Specified rule as ordem applies: idRota is sent only when IdRotaSpecified is
        /// true, so setting IdRota by itself changes nothing in the request.
        /// </summary>
        [XmlElementAttribute("idRota", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long IdRota { get; set; }
        [XmlIgnoreAttribute]
        public bool IdRotaSpecified { get; set; }
        /// <summary>
        /// Repeated grupoNormaMercadorias elements, one for each goods group.
        /// </summary>
        [XmlElementAttribute("grupoNormaMercadorias", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public normaBean[] GrupoNormaMercadorias { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class fiscalDocumentBean {
        [XmlElementAttribute("tipo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Tipo { get; set; }
        [XmlElementAttribute("codigo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Codigo { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class previsaoEventosRoteiroBean {
        [XmlElementAttribute("iv", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Iv { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class normaBean {
        [XmlElementAttribute("grupoNorma", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GrupoNorma { get; set; }
        [XmlElementAttribute("codigoMercadoria", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CodigoMercadoria { get; set; }
        /// <summary>
        /// The value is sent as text, formatted by the caller.
        /// </summary>
        [XmlElementAttribute("valorMercadoria", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValorMercadoria { get; set; }
    }
    
    /// <summary>
    /// Every member is a string read from the resultado element, and each stays null when the reply
    /// leaves that element out.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(Namespace="http://ws.infolog.com.br/")]
    public class resultBean {
        [XmlElementAttribute("codigo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Codigo { get; set; }
        [XmlElementAttribute("mensagem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Mensagem { get; set; }
        [XmlElementAttribute("identificadorPlano", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IdentificadorPlano { get; set; }
        [XmlElementAttribute("idValidacaoRisco", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idValidacaoRisco { get; set; }
    }
}
