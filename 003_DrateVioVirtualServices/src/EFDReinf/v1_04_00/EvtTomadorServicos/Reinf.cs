/*
 * Maps one R-2010 event to XML through XmlSerializer, mirroring the R-2020 classes with the roles
 * swapped. Here the establishment or work (ideEstabObra) is the taker, and idePrestServ names the
 * provider by CNPJ. Nested classes become elements named after the property that holds them,
 * written in declaration order inside the evtTomadorServicos 1.04.00 namespace, so reordering
 * properties changes the document. Value-type fields are always written, while null strings or
 * arrays are omitted.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtTomadorServicos (R-2010), layout 1.04.00, written from the
// calls of Services.EFDReinf.v1_04_00.EFDReinf (ProcessaR2010): services taken from one provider
// by an establishment or work, with its invoices and their service types.
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EvtTomadorServicos
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtTomadorServicos/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtServTom evtServTom { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServTom
    {
        public ReinfEvtServTomIdeEvento ideEvento { get; set; }

        public ReinfEvtServTomIdeContri ideContri { get; set; }

        public ReinfEvtServTomInfoServTom infoServTom { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServTomIdeEvento
    {
        public byte indRetif { get; set; }

        public string nrRecibo { get; set; }

        public string perApur { get; set; }

        public uint tpAmb { get; set; }

        public byte procEmi { get; set; }

        public string verProc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServTomIdeContri
    {
        public byte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServTomInfoServTom
    {
        public ReinfEvtServTomInfoServTomIdeEstabObra ideEstabObra { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServTomInfoServTomIdeEstabObra
    {
        /// <summary>
        /// tpInscEstab is a byte here, whereas its R-2020 counterpart tpInscEstabPrest is a uint;
        /// both are written as plain digits.
        /// </summary>
        public byte tpInscEstab { get; set; }

        public string nrInscEstab { get; set; }

        /// <summary>
        /// indObra sits on the establishment level here, while R-2020 carries it on the taker.
        /// </summary>
        public byte indObra { get; set; }

        public ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServ idePrestServ { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServ
    {
        /// <summary>
        /// Only a CNPJ is modeled for the provider, with no inscription-type field beside it.
        /// </summary>
        public string cnpjPrestador { get; set; }

        public string vlrTotalBruto { get; set; }

        public string vlrTotalBaseRet { get; set; }

        public string vlrTotalRetPrinc { get; set; }

        public string vlrTotalRetAdic { get; set; }

        public string vlrTotalNRetPrinc { get; set; }

        public string vlrTotalNRetAdic { get; set; }

        /// <summary>
        /// indCPRB comes after the totals and before the invoices. As a byte it is always written,
        /// as 0 when unset.
        /// </summary>
        public byte indCPRB { get; set; }

        /// <summary>
        /// Each invoice becomes its own nfs element after indCPRB; a null or empty array writes no
        /// nfs at all.
        /// </summary>
        [XmlElement("nfs")]
        public ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfs[] nfs { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfs
    {
        public string serie { get; set; }

        public string numDocto { get; set; }

        /// <summary>
        /// Only the date part is written (yyyy-MM-dd). A DateTime left at its default writes
        /// 0001-01-01.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime dtEmissaoNF { get; set; }

        public string vlrBruto { get; set; }

        public string obs { get; set; }

        [XmlElement("infoTpServ")]
        public ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfsInfoTpServ[] infoTpServ { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfsInfoTpServ
    {
        /// <summary>
        /// All service-type amounts are text written verbatim, so formatting and rounding are
        /// settled by whoever sets them.
        /// </summary>
        public string tpServico { get; set; }

        public string vlrBaseRet { get; set; }

        public string vlrRetencao { get; set; }

        public string vlrRetSub { get; set; }

        public string vlrNRetPrinc { get; set; }

        public string vlrServicos15 { get; set; }

        public string vlrServicos20 { get; set; }

        public string vlrServicos25 { get; set; }

        public string vlrAdicional { get; set; }

        public string vlrNRetAdic { get; set; }
    }
}
