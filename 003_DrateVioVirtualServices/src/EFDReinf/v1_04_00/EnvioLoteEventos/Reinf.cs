using System;
using System.Xml;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema envioLoteEventos, layout 1.04.00, written from the calls of
// Services.EFDReinf.v1_04_00.EFDReinf (TransmiteReinf): the batch of signed events sent to
// RecepcaoLoteReinf. The namespace below is the layout's; EFDReinf.Serializador gives it another
// version for the handlers of other layouts.
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EnvioLoteEventos
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/envioLoteEventos/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfLoteEventos loteEventos { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfLoteEventos
    {
        [XmlElement("evento")]
        public TArquivoeReinf[] evento { get; set; }
    }

    /// <summary>
    /// One signed event of the batch: its root element (Any) and its id.
    /// </summary>
    [Serializable]
    public class TArquivoeReinf
    {
        [XmlAnyElement]
        public XmlElement Any { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }
}
