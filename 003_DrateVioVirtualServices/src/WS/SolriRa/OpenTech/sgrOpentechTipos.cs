/*
 * Holds the XML-serializable data classes exchanged through the sgrOpentech proxy, all placed by
 * XmlType in one XML namespace. XmlSerializer writes each public read-write property as an element
 * named after it, so renaming a property changes the wire element and breaks the match with the
 * service. Pessoa and Veiculo add nothing of their own and carry whatever Wslog defines.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    
    // Data types of the sgrOpentech proxy that its operations name and the folder lacked, written
    // from their callers: each holds only the elements that a caller fills or reads.

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Pessoa : Wslog {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Veiculo : Wslog {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrProduto {
        
        /// <summary>
        /// An int with no Specified companion is written on every serialization, so an unset cdprod
        /// goes out as 0. When the element is absent on reading, the property keeps 0.
        /// </summary>
        public int cdprod { get; set; }
        
        /// <summary>
        /// A decimal is written in invariant form with a dot and no grouping, so 1234.5m goes out
        /// as 1234.5 whatever the thread's culture.
        /// </summary>
        public decimal valor { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrRefPessoais {
        
        /// <summary>
        /// The three int members here are always written, 0 if unset, while string members left
        /// null are left out of the XML entirely.
        /// </summary>
        public int cdRefPes { get; set; }
        
        public string strNome { get; set; }
        
        public int numTpRelacionamento { get; set; }
        
        public int numEndCidade { get; set; }
        
        public string strEndRua { get; set; }
        
        public string strEndNumero { get; set; }
        
        public string strEndComplemento { get; set; }
        
        public string strEndBairro { get; set; }
        
        public string strEndCEP { get; set; }
        
        /// <summary>
        /// Phones and area codes are strings, so a leading zero survives: a DDD of "011" stays
        /// "011", where an int would send 11.
        /// </summary>
        public string strFone1 { get; set; }
        
        public string strFone2 { get; set; }
        
        public string strDDD1 { get; set; }
        
        public string strDDD2 { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrSensorTemperatura {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrVeiculo {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrDocumentoAE {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrDocumentoProdutos {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrDocumentoProdutosSeq {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Programacao {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Cavalo {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Carreta {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Motorista {
    }
}
