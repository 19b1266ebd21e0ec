/*
 * The request is sent bare, with SOAPAction urn:incluirSm. The viagem element itself forms the
 * envelope body, and the body's viagem_result element comes back as the reply. viagem holds the
 * trip: the token and operation, then the driver, plates, origin, and an itinerary of stops with
 * their cargo. Its nested types are anonymous, so they appear only as child elements. Value-typed
 * fields have no ...Specified partner and are always written, while null strings and arrays are
 * left out.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

// Client of Buonny's incluirSm service (SOAP 1.1), written from the calls of Services.SolriRa.Buonny:
// one operation that includes (operacao_sm I) or cancels (C) a risk management request (SM).
// Buonny sets Url from the risk manager's configuration (LoginWS.URL).
namespace DrateVio.Virtual.Services.WS.SolriRa.Buonny.Homolog {
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IncluirSmSOAP11Binding", Namespace="http://tempuri.org/")]
    public class IncluirSmSOAP11Binding : SoapHttpClientProtocol {
        
        /// <summary>
        /// With the Bare style, no wrapper named after the operation is added. The element names
        /// and namespace set on the parameter and the return are therefore exactly what the service
        /// exchanges.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:incluirSm", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("viagem_result", Namespace="http://tempuri.org/")]
        public viagem_result incluirSm([XmlElementAttribute(Namespace="http://tempuri.org/")] viagem viagem) {
            object[] results = this.Invoke("incluirSm", new object[] { viagem });
            return ((viagem_result)(results[0]));
        }
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagem {
        public viagemAutenticacao autenticacao { get; set; }
        public viagemOperacao_sm operacao_sm { get; set; }
        public string codigo_sm { get; set; }
        /// <summary>
        /// G is the only member, so tipo_pgr is always sent as G.
        /// </summary>
        public viagemTipo_pgr tipo_pgr { get; set; }
        public string rota_codigo_externo { get; set; }
        public string cnpj_cliente { get; set; }
        public string cnpj_embarcador { get; set; }
        public string cnpj_transportador { get; set; }
        public string cnpj_gerenciadora_de_risco { get; set; }
        public string pedido_cliente { get; set; }
        public string numero_liberacao { get; set; }
        public string tipo_de_transporte { get; set; }
        public string observacao { get; set; }
        public string controle_temperatura { get; set; }
        public viagemMotorista motorista { get; set; }
        /// <summary>
        /// Each plate becomes a placa child of veiculos, so two plates give a veiculos element with
        /// two placa children. The itinerario stops are written the same way, each as an alvo
        /// element.
        /// </summary>
        [XmlArrayItemAttribute("placa", IsNullable=false)]
        public string[] veiculos { get; set; }
        public viagemOrigem origem { get; set; }
        /// <summary>
        /// monitorar_retorno and data_previsao_fim are value types and always sent, as false and
        /// 0001-01-01T00:00:00 when unset. data_previsao_inicio is nullable and is written with
        /// xsi:nil when null.
        /// </summary>
        public bool monitorar_retorno { get; set; }
        public DateTime? data_previsao_inicio { get; set; }
        public DateTime data_previsao_fim { get; set; }
        [XmlArrayItemAttribute("alvo", IsNullable=false)]
        public viagemAlvo[] itinerario { get; set; }
        public viagemIscas iscas { get; set; }
        public viagemEscoltas escoltas { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagemAutenticacao {
        public string token { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public enum viagemOperacao_sm {
        I,
        C,
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public enum viagemTipo_pgr {
        G,
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagemMotorista {
        public string cpf { get; set; }
        public string nome { get; set; }
        public string telefone { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagemOrigem {
        public string codigo_externo { get; set; }
        public string descricao { get; set; }
        public string logradouro { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public string cep { get; set; }
        public string cidade { get; set; }
        public string estado { get; set; }
        /// <summary>
        /// latitude and longitude are plain decimals, so an origin or stop without coordinates
        /// sends 0 for both.
        /// </summary>
        public decimal latitude { get; set; }
        public decimal longitude { get; set; }
        public string email { get; set; }
        public string telefone { get; set; }
    }
    
    /// <summary>
    /// A stop writes every origin field first and then its own, because the serializer emits the
    /// base class's members before the derived class's.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagemAlvo : viagemOrigem {
        public string bandeira { get; set; }
        public string regiao { get; set; }
        public string tipo_parada { get; set; }
        /// <summary>
        /// The window bounds are plain strings, sent exactly as the caller formats them.
        /// previsao_de_chegada, by contrast, is a DateTime and is always sent.
        /// </summary>
        public string janela_inicio { get; set; }
        public string janela_fim { get; set; }
        public DateTime previsao_de_chegada { get; set; }
        [XmlArrayItemAttribute("carga", IsNullable=false)]
        public viagemAlvoCarga[] dados_da_carga { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagemAlvoCarga {
        public string loadplan_chassi { get; set; }
        public string nf { get; set; }
        public string serie_nf { get; set; }
        public string tipo_produto { get; set; }
        /// <summary>
        /// valor_total_nf and peso are decimals and always sent, as 0 when unset.
        /// </summary>
        public decimal valor_total_nf { get; set; }
        public string volume { get; set; }
        public decimal peso { get; set; }
    }
    
    /// <summary>
    /// viagemIscas and viagemEscoltas have no members. A non-null value is sent as an empty iscas
    /// or escoltas element, and null omits it.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagemIscas {
    }
    
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagemEscoltas {
    }
    
    /// <summary>
    /// Only codigo_sm and erro are read from the reply; any other child elements the service
    /// returns are skipped.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class viagem_result {
        public string codigo_sm { get; set; }
        public string erro { get; set; }
    }
}
