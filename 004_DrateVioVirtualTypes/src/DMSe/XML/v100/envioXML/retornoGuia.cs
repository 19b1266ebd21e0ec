/*
 * Reads XML text into guia, mot and sit through XmlSerializer; the root element must be
 * retornoGuia, and non-integer sit text makes Deserialize throw.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.envioXML
{
	[Serializable]
	public class retornoGuia
	{
		public string guia { get; set; }
		public string mot { get; set; }
		public int sit { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retornoGuia Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retornoGuia)new System.Xml.Serialization.XmlSerializer(typeof(retornoGuia)).Deserialize(lLeitor);
		}
	}
}
