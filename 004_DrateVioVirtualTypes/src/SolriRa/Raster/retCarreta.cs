/*
 * Raster's answer to a trailer registration: only an error code and a message.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retCarreta
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retCarreta Deserialize(string pXml)
		{
			// A null pXml throws in the StringReader constructor, before any parsing.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retCarreta)new System.Xml.Serialization.XmlSerializer(typeof(retCarreta)).Deserialize(lLeitor);
		}
	}
}
