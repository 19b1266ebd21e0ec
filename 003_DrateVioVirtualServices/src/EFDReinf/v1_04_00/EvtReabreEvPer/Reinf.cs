/*
 * Maps the R-2098 reopening event to XML through XmlSerializer. Reinf roots it in the
 * evtReabreEvPer 1.04.00 namespace, and evtReabreEvPer carries only the event and taxpayer
 * identification. It has no indRetif or nrRecibo, unlike the R-2010 and R-2020 classes.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtReabreEvPer (R-2098), layout 1.04.00, written from the
// calls of Services.EFDReinf.v1_04_00.EFDReinf (ProcessaR2098): reopens a closed period.
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EvtReabreEvPer
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtReabreEvPer/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtReabreEvPer evtReabreEvPer { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtReabreEvPer
    {
        public ReinfEvtReabreEvPerIdeEvento ideEvento { get; set; }

        public ReinfEvtReabreEvPerIdeContri ideContri { get; set; }

        /// <summary>
        /// Serialized as the id attribute of evtReabreEvPer and left out when null.
        /// </summary>
        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtReabreEvPerIdeEvento
    {
        public string perApur { get; set; }

        /// <summary>
        /// Always written, as 0 when unset, since a uint has no Specified flag.
        /// </summary>
        public uint tpAmb { get; set; }

        public byte procEmi { get; set; }

        public string verProc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtReabreEvPerIdeContri
    {
        public byte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }
}
