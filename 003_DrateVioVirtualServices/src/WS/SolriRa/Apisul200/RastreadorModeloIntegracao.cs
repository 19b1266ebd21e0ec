namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    
    
    // A data type of the Apisul SMP service that its other types name and the folder lacked,
    // written from its callers: only the elements a caller fills, each optional value with the
    // ...Specified flag that tells the serializer to send it.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class RastreadorModeloIntegracao : BaseModeloIntegracao {
        
        public string EmitenteCNPJ { get; set; }
        
        public bool EquipamentoMovel { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EquipamentoMovelSpecified { get; set; }
        
        public long IdFabricante { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdFabricanteSpecified { get; set; }
        
        public long IdRastreador { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdRastreadorSpecified { get; set; }
        
        public long IdTipoComunicacao { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoComunicacaoSpecified { get; set; }
        
        public string Numero { get; set; }
    }
}
