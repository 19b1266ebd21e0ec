namespace DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk {
    
    
    // An enumeration of the BrasilRisk service that its types name and the folder lacked. No
    // caller sets or reads one of its values, so it holds none.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum Gris {
    }
}
