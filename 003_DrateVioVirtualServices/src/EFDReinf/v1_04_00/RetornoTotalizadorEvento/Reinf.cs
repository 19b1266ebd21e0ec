/*
 * Reads one event's totals reply with XmlSerializer under the evtTotal 1.04.00 namespace.
 * ideRecRetorno gives the status and occurrences, while infoRecEv and infoTotal give the protocol,
 * event id and receipt. Elements missing from the reply leave their members null.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtTotal (retornoTotalizadorEvento), layout 1.04.00, written
// from the calls of Services.EFDReinf.v1_04_00.EFDReinf (ProcessaRetornoEnvioLoteEvento): one
// event's reply, its status, occurrences, the receipt (nrRecArqBase) and the protocol (nrProtEntr).
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.RetornoTotalizadorEvento
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtTotal/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtTotal evtTotal { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotal
    {
        public ReinfEvtTotalIdeRecRetorno ideRecRetorno { get; set; }

        public ReinfEvtTotalInfoRecEv infoRecEv { get; set; }

        public ReinfEvtTotalInfoTotal infoTotal { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalIdeRecRetorno
    {
        public TStatus ideStatus { get; set; }
    }

    /// <summary>
    /// Shares its name with the TStatus of the contributor totals but keeps cdRetorno as text, so
    /// any code deserializes without a parse error.
    /// </summary>
    [Serializable]
    public class TStatus
    {
        public string cdRetorno { get; set; }

        public string descRetorno { get; set; }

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
    public class ReinfEvtTotalInfoRecEv
    {
        public string nrProtEntr { get; set; }

        public string idEv { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtTotalInfoTotal
    {
        /// <summary>
        /// This is null when the reply has no infoTotal or no nrRecArqBase, so readers must check
        /// ReinfEvtTotal.infoTotal before using it.
        /// </summary>
        public string nrRecArqBase { get; set; }
    }
}
