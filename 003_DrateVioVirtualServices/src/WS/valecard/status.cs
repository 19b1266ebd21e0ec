// Enumeration of the Valecard client services proxy that centroResultadoCliente and tipoFrotaCliente
// name and the generated code lacked. No line reads or sets one of its values, so its codes are
// not known and none is listed.
namespace DrateVio.Virtual.Services.WS.valecard
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public enum status
    {
    }
}
