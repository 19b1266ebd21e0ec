namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    
    
    // A data type of the Apisul SMP service that its other types name and the folder lacked,
    // written from its callers: only the elements a caller fills, each optional value with the
    // ...Specified flag that tells the serializer to send it.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class Coordenada {
        
        public decimal? Latitude { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatitudeSpecified { get; set; }
        
        public decimal? Longitude { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeSpecified { get; set; }
    }
}
