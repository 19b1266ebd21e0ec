/*
 * Deserializes XML text rooted at confirmaLoteDms into mensagem plus two confirmaLoteDmsLotes
 * holders, lotesAceitos and lotesRejeitados, each carrying one lote; an absent holder element
 * leaves that property null.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.retornoXml
{
	[Serializable]
	public class confirmaLoteDms
	{
		public string mensagem { get; set; }
		public confirmaLoteDmsLotes lotesAceitos { get; set; }
		public confirmaLoteDmsLotes lotesRejeitados { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static confirmaLoteDms Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (confirmaLoteDms)new System.Xml.Serialization.XmlSerializer(typeof(confirmaLoteDms)).Deserialize(lLeitor);
		}
	}
}
