/*
 * XmlSerializer classes for R-2060: the Reinf root holds one evtCPRB with an id attribute, the
 * event identity, the contributor and one establishment, which carries totals and a list of
 * activity codes, each with its own list of adjustments.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtInfoCPRB (R-2060), layout 1.04.00, written from the calls of
// Services.EFDReinf.v1_04_00.EFDReinf (ProcessaR2060): the contribution on gross revenue of one
// establishment, per economic activity, with its adjustments.
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EvtInfoCPRB
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtInfoCPRB/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtCPRB evtCPRB { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtCPRB
    {
        public ReinfEvtCPRBIdeEvento ideEvento { get; set; }

        public ReinfEvtCPRBIdeContri ideContri { get; set; }

        public ReinfEvtCPRBInfoCPRB infoCPRB { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtCPRBIdeEvento
    {
        /// <summary>
        /// indRetif is a byte and always written; nrRecibo, a string, is left out when null.
        /// </summary>
        public byte indRetif { get; set; }

        public string nrRecibo { get; set; }

        public string perApur { get; set; }

        public uint tpAmb { get; set; }

        public byte procEmi { get; set; }

        public string verProc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtCPRBIdeContri
    {
        public byte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtCPRBInfoCPRB
    {
        public ReinfEvtCPRBInfoCPRBIdeEstab ideEstab { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtCPRBInfoCPRBIdeEstab
    {
        public uint tpInscEstab { get; set; }

        public string nrInscEstab { get; set; }

        /// <summary>
        /// Amounts are strings, so the serializer writes them as given: their decimal format is set
        /// wherever they are filled, not here.
        /// </summary>
        public string vlrRecBrutaTotal { get; set; }

        public string vlrCPApurTotal { get; set; }

        public string vlrCPRBSuspTotal { get; set; }

        /// <summary>
        /// XmlElement on an array writes one tipoCod element per item straight under ideEstab, with
        /// no wrapper; a null or empty array writes none.
        /// </summary>
        [XmlElement("tipoCod")]
        public ReinfEvtCPRBInfoCPRBIdeEstabTipoCod[] tipoCod { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtCPRBInfoCPRBIdeEstabTipoCod
    {
        public string codAtivEcon { get; set; }

        public string vlrRecBrutaAtiv { get; set; }

        public string vlrExcRecBruta { get; set; }

        public string vlrAdicRecBruta { get; set; }

        public string vlrBcCPRB { get; set; }

        public string vlrCPRBapur { get; set; }

        /// <summary>
        /// Same repeated-element layout as tipoCod, one tipoAjuste per item inside its activity
        /// code.
        /// </summary>
        [XmlElement("tipoAjuste")]
        public ReinfEvtCPRBInfoCPRBIdeEstabTipoCodTipoAjuste[] tipoAjuste { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtCPRBInfoCPRBIdeEstabTipoCodTipoAjuste
    {
        /// <summary>
        /// tpAjuste, a byte, is always written, 0 when unset; the other fields, strings including
        /// the date, are omitted when null.
        /// </summary>
        public byte tpAjuste { get; set; }

        public string codAjuste { get; set; }

        public string vlrAjuste { get; set; }

        public string descAjuste { get; set; }

        public string dtAjuste { get; set; }
    }
}
