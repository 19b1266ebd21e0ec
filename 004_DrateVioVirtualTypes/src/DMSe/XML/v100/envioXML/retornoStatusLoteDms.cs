/*
 * Turns XML text rooted at retornoStatusLoteDms into an object holding mot and sit; the
 * StringReader is disposed after XmlSerializer reads it, and malformed input throws.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.envioXML
{
	[Serializable]
	public class retornoStatusLoteDms
	{
		public string mot { get; set; }
		public int sit { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retornoStatusLoteDms Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retornoStatusLoteDms)new System.Xml.Serialization.XmlSerializer(typeof(retornoStatusLoteDms)).Deserialize(lLeitor);
		}
	}
}
