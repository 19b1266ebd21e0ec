namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    
    
    // A data type of the Apisul SMP service that its other types name and the folder lacked,
    // written from its callers: only the elements a caller fills, each optional value with the
    // ...Specified flag that tells the serializer to send it.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class SMPPontoDocumentoSMPModeloIntegracao : BaseModeloIntegracao {
        
        public string Documento { get; set; }
        
        public long IdTipoDocumentoSMP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoDocumentoSMPSpecified { get; set; }
        
        public SMPPontoDocumentoSMPModeloIntegracao[] ListDocumentoSMP { get; set; }
        
        public decimal Valor { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorSpecified { get; set; }
    }
}
