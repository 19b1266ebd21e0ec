/*
 * XmlSerializer classes for the R-9000 exclusion: the Reinf root holds one evtExclusao, whose id
 * is an attribute and whose children name the environment, the contributor and the excluded event.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtExclusao (R-9000), layout 1.04.00, written from the calls
// of Services.EFDReinf.v1_04_00.EFDReinf (ProcessaR9000): excludes an event sent before, named
// by its kind, receipt and period.
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EvtExclusao
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtExclusao/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtExclusao evtExclusao { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtExclusao
    {
        public ReinfEvtExclusaoIdeEvento ideEvento { get; set; }

        public ReinfEvtExclusaoIdeContri ideContri { get; set; }

        public ReinfEvtExclusaoInfoExclusao infoExclusao { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtExclusaoIdeEvento
    {
        /// <summary>
        /// tpAmb is uint and procEmi byte; both are value types, so each is always written, as 0
        /// when never set.
        /// </summary>
        public uint tpAmb { get; set; }

        public byte procEmi { get; set; }

        public string verProc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtExclusaoIdeContri
    {
        public byte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtExclusaoInfoExclusao
    {
        /// <summary>
        /// All three are strings, so the serializer writes them as given, with no check of their
        /// format, and leaves out any that is null.
        /// </summary>
        public string tpEvento { get; set; }

        public string nrRecEvt { get; set; }

        public string perApur { get; set; }
    }
}
