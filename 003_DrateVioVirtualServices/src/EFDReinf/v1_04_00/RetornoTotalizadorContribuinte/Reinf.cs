/*
 * Reads the contributor totals reply with XmlSerializer. Reinf is the root in the evtTotalContrib
 * 1.04.00 namespace, ideRecRetorno carries the status with its occurrences, and infoTotalContrib
 * holds one repeated group per kind of total. Each group array collects the matching sibling
 * elements in document order and stays null when none appear. A child whose name or namespace
 * differs from these members is skipped and its member stays unset; only a mismatched root makes
 * deserialization throw.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtTotalContrib (retornoTotalizadorContribuinte), layout
// 1.04.00, written from the calls of Services.EFDReinf.v1_04_00.EFDReinf
// (ConsultaRetornoFechamento): the consolidated totals of a closed period, their status and
// occurrences. Amounts come as text and are parsed by the caller.
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.RetornoTotalizadorContribuinte
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtTotalContrib/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtTotalContrib evtTotalContrib { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContrib
    {
        public ReinfEvtTotalContribIdeRecRetorno ideRecRetorno { get; set; }

        public ReinfEvtTotalContribInfoTotalContrib infoTotalContrib { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContribIdeRecRetorno
    {
        /// <summary>
        /// TStatus and TRegistroOcorrencias are named types, not anonymous ones. The same names
        /// also exist in the RetornoTotalizadorEvento namespace, where cdRetorno has a different
        /// type.
        /// </summary>
        public TStatus ideStatus { get; set; }
    }

    [Serializable]
    public class TStatus
    {
        /// <summary>
        /// cdRetorno is parsed as a uint here, so a non-numeric or negative code makes
        /// deserialization throw; an absent element leaves 0.
        /// </summary>
        public uint cdRetorno { get; set; }

        public string descRetorno { get; set; }

        /// <summary>
        /// Each regOcorrs sibling becomes one entry; with no occurrences the array stays null, not
        /// empty.
        /// </summary>
        [XmlElement("regOcorrs")]
        public TRegistroOcorrencias[] regOcorrs { get; set; }
    }

    [Serializable]
    public class TRegistroOcorrencias
    {
        public string tpOcorr { get; set; }

        public string localErroAviso { get; set; }

        public string codResp { get; set; }

        public string dscResp { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContribInfoTotalContrib
    {
        /// <summary>
        /// The five arrays are filled independently. A reply may carry any subset of the groups,
        /// and the absent ones stay null.
        /// </summary>
        [XmlElement("RTom")]
        public ReinfEvtTotalContribInfoTotalContribRTom[] RTom { get; set; }

        [XmlElement("RPrest")]
        public ReinfEvtTotalContribInfoTotalContribRPrest[] RPrest { get; set; }

        [XmlElement("RRecRepAD")]
        public ReinfEvtTotalContribInfoTotalContribRRecRepAD[] RRecRepAD { get; set; }

        [XmlElement("RComl")]
        public ReinfEvtTotalContribInfoTotalContribRComl[] RComl { get; set; }

        [XmlElement("RCPRB")]
        public ReinfEvtTotalContribInfoTotalContribRCPRB[] RCPRB { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContribInfoTotalContribRTom
    {
        public string cnpjPrestador { get; set; }

        public string vlrTotalBaseRet { get; set; }

        [XmlElement("infoCRTom")]
        public ReinfEvtTotalContribInfoTotalContribRTomInfoCRTom[] infoCRTom { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContribInfoTotalContribRTomInfoCRTom
    {
        /// <summary>
        /// VlrCRTom and VlrCRTomSusp start with a capital V, unlike the vlr names in the other
        /// groups. XML names are case-sensitive, so this casing must match the reply or the amounts
        /// stay null.
        /// </summary>
        public string CRTom { get; set; }

        public string VlrCRTom { get; set; }

        public string VlrCRTomSusp { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContribInfoTotalContribRPrest
    {
        /// <summary>
        /// A byte: a value above 255 in the reply makes deserialization throw.
        /// </summary>
        public byte tpInscTomador { get; set; }

        public string nrInscTomador { get; set; }

        public string vlrTotalBaseRet { get; set; }

        public string vlrTotalRetPrinc { get; set; }

        public string vlrTotalRetAdic { get; set; }

        public string vlrTotalNRetPrinc { get; set; }

        public string vlrTotalNRetAdic { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContribInfoTotalContribRRecRepAD
    {
        public string CRRecRepAD { get; set; }

        public string vlrCRRecRepAD { get; set; }

        public string vlrCRRecRepADSusp { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContribInfoTotalContribRComl
    {
        public string CRComl { get; set; }

        public string vlrCRComl { get; set; }

        public string vlrCRComlSusp { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalContribInfoTotalContribRCPRB
    {
        public string CRCPRB { get; set; }

        public string vlrCRCPRB { get; set; }

        public string vlrCRCPRBSusp { get; set; }
    }
}
