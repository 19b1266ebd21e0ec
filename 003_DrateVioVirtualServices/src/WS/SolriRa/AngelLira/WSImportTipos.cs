/*
 * XmlSerializer maps each public property to an element of the same name in the one namespace all
 * these types declare. A property renamed even in case (cnpj to Cnpj) therefore silently stops
 * binding, and reply elements that match no property are skipped rather than failing the call.
 * ValidationSoapHeader travels in the SOAP header, not the body. The Retorno subclasses add
 * nothing to their base, and the remaining classes declare no properties, so each serializes as an
 * empty element and reads back with no data.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.AngelLira {
    
    
    // Data types of the AngelLira WSImport proxy that its operations name and the folder lacked,
    // written from their callers: each holds only the elements that a caller fills or reads. Every
    // reply item derives from Retorno, which carries the status (0 accepted), the reason and the
    // code the service gives.

    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.angellira.com.br/", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class ValidationSoapHeader : System.Web.Services.Protocols.SoapHeader {
        
        /// <summary>
        /// userCod and userPwd are left out of the header when null, since XmlSerializer omits null
        /// strings.
        /// </summary>
        public string userCod { get; set; }
        
        public string userPwd { get; set; }
        
        /// <summary>
        /// A bool is always written; left unset, it goes out as false.
        /// </summary>
        public bool homologacao { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class Retorno {
        
        /// <summary>
        /// An int defaulting to 0, so a reply that lacks the status element reads the same as one
        /// that was accepted; motivo and codigo are the other indications.
        /// </summary>
        public int status { get; set; }
        
        /// <summary>
        /// Null when the reply carries no motivo element.
        /// </summary>
        public string motivo { get; set; }
        
        /// <summary>
        /// Also a non-nullable int, so a missing element reads 0.
        /// </summary>
        public int codigo { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class Cliente {
        
        /// <summary>
        /// The identifiers are strings, so leading zeros in cnpj, cpf or cep are kept as given; any
        /// of these properties left null is omitted from the request.
        /// </summary>
        public string id { get; set; }
        
        public string cnpj { get; set; }
        
        public string cpf { get; set; }
        
        public string nome { get; set; }
        
        public string fantasia { get; set; }
        
        public string endereco { get; set; }
        
        public string numero { get; set; }
        
        public string complemento { get; set; }
        
        public string bairro { get; set; }
        
        public string cidade { get; set; }
        
        public string uf { get; set; }
        
        public string cep { get; set; }
        
        /// <summary>
        /// Always written, and false unless set, since a bool has no null to omit.
        /// </summary>
        public bool isTransportador { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class Cancelamento {
        
        /// <summary>
        /// V_Carga is omitted when null; V_ProcedimentoEmbarque, an int, is always sent and goes
        /// out as 0 if unset.
        /// </summary>
        public string V_Carga { get; set; }
        
        public int V_ProcedimentoEmbarque { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoViagem : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoCliente : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoItem : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoRota : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoEntrega : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoMotorista : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoCadProduto : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoCadVeiculo : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoVeiculo : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoCadTrechoRota : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class RetornoInclusao : Retorno {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class CadProduto {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class CadVeiculo {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class CancelamentoEntrega {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class IdentificadorViagem {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class Motorista {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class TipoOcorrencia {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class TrechoRotaViagem {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class UsuarioMobile {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.angellira.com.br/")]
    public partial class WayPoint {
    }
}
