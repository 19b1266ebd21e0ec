/*
 * XmlSerializer classes for R-2099: the Reinf root holds one evtFechaEvPer with an id attribute
 * and four groups, the period and environment, the contributor, the person responsible and the
 * closing flags. Each flag is its own two-member enum, so the XML text is the member name, S or N.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtFechamento (R-2099), layout 1.04.00, written from the calls
// of Services.EFDReinf.v1_04_00.EFDReinf (ProcessaR2099): closes a period, with the person
// responsible and, per kind of event, whether the period holds any (S) or not (N).
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EvtFechamento
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtFechamento/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtFechaEvPer evtFechaEvPer { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtFechaEvPer
    {
        public ReinfEvtFechaEvPerIdeEvento ideEvento { get; set; }

        public ReinfEvtFechaEvPerIdeContri ideContri { get; set; }

        public ReinfEvtFechaEvPerIdeRespInf ideRespInf { get; set; }

        public ReinfEvtFechaEvPerInfoFech infoFech { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtFechaEvPerIdeEvento
    {
        /// <summary>
        /// perApur sits in ideEvento here, not in a data group as in the exclusion event, and is
        /// written as given, with no date check.
        /// </summary>
        public string perApur { get; set; }

        public uint tpAmb { get; set; }

        public byte procEmi { get; set; }

        public string verProc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtFechaEvPerIdeContri
    {
        public byte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtFechaEvPerIdeRespInf
    {
        public string nmResp { get; set; }

        public string cpfResp { get; set; }

        public string telefone { get; set; }

        public string email { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtFechaEvPerInfoFech
    {
        /// <summary>
        /// Enums are value types and cannot be null, so all six flags are always written; one never
        /// set holds its first member, S, so a fresh infoFech claims events of every kind.
        /// </summary>
        public ReinfEvtFechaEvPerInfoFechEvtServTm evtServTm { get; set; }

        public ReinfEvtFechaEvPerInfoFechEvtServPr evtServPr { get; set; }

        public ReinfEvtFechaEvPerInfoFechEvtAssDespRec evtAssDespRec { get; set; }

        public ReinfEvtFechaEvPerInfoFechEvtAssDespRep evtAssDespRep { get; set; }

        public ReinfEvtFechaEvPerInfoFechEvtComProd evtComProd { get; set; }

        public ReinfEvtFechaEvPerInfoFechEvtCPRB evtCPRB { get; set; }

        /// <summary>
        /// A string, unlike the flags: left null it is omitted, and any text set is written as is.
        /// </summary>
        public string compSemMovto { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ReinfEvtFechaEvPerInfoFechEvtServTm
    {
        /// <summary>
        /// Member names are the XML text; renaming or reordering S and N changes what is written or
        /// what an unset flag defaults to.
        /// </summary>
        S,
        N,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ReinfEvtFechaEvPerInfoFechEvtServPr
    {
        S,
        N,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ReinfEvtFechaEvPerInfoFechEvtAssDespRec
    {
        S,
        N,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ReinfEvtFechaEvPerInfoFechEvtAssDespRep
    {
        S,
        N,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ReinfEvtFechaEvPerInfoFechEvtComProd
    {
        S,
        N,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ReinfEvtFechaEvPerInfoFechEvtCPRB
    {
        S,
        N,
    }
}
