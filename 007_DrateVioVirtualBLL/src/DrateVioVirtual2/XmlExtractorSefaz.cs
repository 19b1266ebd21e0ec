using System;
using System.Xml;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// Values read from the XML exchanged with the authorities (the first of each, at any depth), and
    /// the elements added to the NF-e requests built here.
    /// </summary>
    public static class XmlExtractorSefaz
    {
        internal const string NamespaceNFe = "http://www.portalfiscal.inf.br/nfe";

        /// <summary>Acrescenta a pPai o elemento pNome (namespace da NF-e) com o texto pValor, quando dado.</summary>
        internal static XmlElement Filho(XmlElement pPai, string pNome, string pValor)
        {
            XmlElement lFilho = pPai.OwnerDocument.CreateElement(pNome, NamespaceNFe);
            if (pValor != null)
                lFilho.InnerText = pValor;
            pPai.AppendChild(lFilho);
            return lFilho;
        }

        /// <summary>O texto (aparado) do filho pNome de pNo; vazio quando não há.</summary>
        internal static string Valor(XmlNode pNo, string pNome)
        {
            XmlNode lFilho = pNo.SelectSingleNode("*[local-name()='" + pNome + "']");
            return lFilho == null ? string.Empty : lFilho.InnerText.Trim();
        }

        /// <summary>The status of the event answered (retEvento's cStat, else the first cStat); null when there is none.</summary>
        public static int? ExtrairCodigoStatus(string pXml)
        {
            string lStatus = Valor(pXml, "//*[local-name()='infEvento']/*[local-name()='cStat']") ?? Valor(pXml, "//*[local-name()='cStat']");
            return lStatus == null ? (int?)null : Convert.ToInt32(lStatus);
        }

        public static string ExtrairMotivo(string pXml)
        {
            return Valor(pXml, "//*[local-name()='infEvento']/*[local-name()='xMotivo']") ?? Valor(pXml, "//*[local-name()='xMotivo']");
        }

        public static long? ExtrairNumeroProtocolo(string pXml)
        {
            string lProtocolo = Valor(pXml, "//*[local-name()='nProt']");
            return string.IsNullOrEmpty(lProtocolo) ? (long?)null : Convert.ToInt64(lProtocolo);
        }

        /// <summary>When the event was issued (dhEvento of the XML sent); null when it has none.</summary>
        public static DateTime? ExtrairDhEvento(XmlDocument pXml)
        {
            string lData = pXml == null ? null : Valor(pXml.OuterXml, "//*[local-name()='dhEvento']");
            return lData == null ? (DateTime?)null : DateTime.Parse(lData, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string Valor(string pXml, string pCaminho)
        {
            if (string.IsNullOrEmpty(pXml))
                return null;
            var lXml = new XmlDocument();
            lXml.LoadXml(pXml);
            XmlNode lNo = lXml.SelectSingleNode(pCaminho);
            return lNo == null ? null : lNo.InnerText;
        }
    }
}
