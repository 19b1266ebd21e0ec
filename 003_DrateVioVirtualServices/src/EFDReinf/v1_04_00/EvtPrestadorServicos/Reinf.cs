/*
 * Maps one R-2020 event to XML through XmlSerializer. Reinf is the root in the
 * evtPrestadorServicos 1.04.00 namespace, and each nested class becomes the element named by the
 * property that holds it. The tree runs evtServPrest, infoServPrest, ideEstabPrest, ideTomador,
 * nfs and then infoTpServ. Properties are written in declaration order, which is the order the
 * schema checks, so moving one changes the document. Value-type fields are always written, while
 * null strings and null arrays are left out.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtPrestadorServicos (R-2020), layout 1.04.00, written from
// the calls of Services.EFDReinf.v1_04_00.EFDReinf (ProcessaR2020): services provided by an
// establishment to one taker, with its invoices and their service types.
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EvtPrestadorServicos
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtPrestadorServicos/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtServPrest evtServPrest { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServPrest
    {
        public ReinfEvtServPrestIdeEvento ideEvento { get; set; }

        public ReinfEvtServPrestIdeContri ideContri { get; set; }

        public ReinfEvtServPrestInfoServPrest infoServPrest { get; set; }

        /// <summary>
        /// Written as an attribute of evtServPrest, not as a child element; a null id leaves the
        /// attribute out.
        /// </summary>
        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServPrestIdeEvento
    {
        /// <summary>
        /// As a byte, the value must fit 0 to 255. It pairs with nrRecibo, which, being a string,
        /// is left out when null.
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
    public class ReinfEvtServPrestIdeContri
    {
        public byte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServPrestInfoServPrest
    {
        public ReinfEvtServPrestInfoServPrestIdeEstabPrest ideEstabPrest { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServPrestInfoServPrestIdeEstabPrest
    {
        /// <summary>
        /// Unlike tpInscTomador, this field is a uint. Both serialize as plain decimal digits, so
        /// the difference shows only in the range each accepts.
        /// </summary>
        public uint tpInscEstabPrest { get; set; }

        public string nrInscEstabPrest { get; set; }

        public ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomador ideTomador { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomador
    {
        public byte tpInscTomador { get; set; }

        public string nrInscTomador { get; set; }

        public byte indObra { get; set; }

        /// <summary>
        /// The totals are strings, so their number format (decimal separator, places) comes from
        /// whoever fills them; the serializer writes the text unchanged.
        /// </summary>
        public string vlrTotalBruto { get; set; }

        public string vlrTotalBaseRet { get; set; }

        public string vlrTotalRetPrinc { get; set; }

        public string vlrTotalRetAdic { get; set; }

        public string vlrTotalNRetPrinc { get; set; }

        public string vlrTotalNRetAdic { get; set; }

        /// <summary>
        /// Each invoice is written as its own nfs sibling under ideTomador, with no wrapping
        /// element; a null or empty array writes none.
        /// </summary>
        [XmlElement("nfs")]
        public ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfs[] nfs { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfs
    {
        public string serie { get; set; }

        public string numDocto { get; set; }

        /// <summary>
        /// DataType date makes the serializer write only the yyyy-MM-dd part, dropping the time of
        /// day.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime dtEmissaoNF { get; set; }

        public string vlrBruto { get; set; }

        public string obs { get; set; }

        /// <summary>
        /// The repeated infoTpServ elements follow the invoice's other fields inside each nfs.
        /// </summary>
        [XmlElement("infoTpServ")]
        public ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfsInfoTpServ[] infoTpServ { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfsInfoTpServ
    {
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
