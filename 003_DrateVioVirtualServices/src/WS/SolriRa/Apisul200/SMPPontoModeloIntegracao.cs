/*
 * Describes one point of an SMP trip as XML: its address, identifiers, time window, radius, and
 * the cargo, coordinate and document lists under it. Optional numbers and dates are paired with a
 * ...Specified flag, and a null string or array is left out of the message.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    
    
    // A data type of the Apisul SMP service that its other types name and the folder lacked,
    // written from its callers: only the elements a caller fills, each optional value with the
    // ...Specified flag that tells the serializer to send it.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class SMPPontoModeloIntegracao : BaseModeloIntegracao {
        
        public string Apelido { get; set; }
        
        public string CEP { get; set; }
        
        public string CNPJ { get; set; }
        
        /// <summary>
        /// Each array is written as a wrapper element with one child per entry, named after the
        /// entry's type. For example, two cargo items give a Cargas element holding two
        /// SMPPontoCargaModeloIntegracao elements.
        /// </summary>
        public SMPPontoCargaModeloIntegracao[] Cargas { get; set; }
        
        public string Cidade { get; set; }
        
        /// <summary>
        /// Assigning CodigoIBGECidade is not enough: its element is written only when
        /// CodigoIBGECidadeSpecified is also true. The same holds for every other value below that
        /// is paired with a flag.
        /// </summary>
        public int? CodigoIBGECidade { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoIBGECidadeSpecified { get; set; }
        
        public Coordenada[] Coordenadas { get; set; }
        
        public SMPPontoDocumentoSMPModeloIntegracao[] Documentos { get; set; }
        
        public string Endereco { get; set; }
        
        public string Estado { get; set; }
        
        public long? IdPontoGeografico { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdPontoGeograficoSpecified { get; set; }
        
        public long IdSMPPonto { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSMPPontoSpecified { get; set; }
        
        /// <summary>
        /// This is a byte, so only type codes 0 to 255 fit. Like IdSMPPonto it is not nullable, so
        /// once its flag is set, an unassigned value goes out as 0.
        /// </summary>
        public byte IdTipoPontoSMP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoPontoSMPSpecified { get; set; }
        
        public string Identificador { get; set; }
        
        public System.DateTime? JanelaFinal { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JanelaFinalSpecified { get; set; }
        
        public System.DateTime? JanelaInicial { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JanelaInicialSpecified { get; set; }
        
        public string Pais { get; set; }
        
        public System.DateTime? PrevisaoChegada { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevisaoChegadaSpecified { get; set; }
        
        public int? Raio { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RaioSpecified { get; set; }
        
        public string Telefone { get; set; }
        
        public int? TempoPermanencia { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TempoPermanenciaSpecified { get; set; }
    }
}
