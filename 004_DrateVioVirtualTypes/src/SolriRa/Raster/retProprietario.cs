/*
 * Raster's answer to an owner registration: only an error code and a message, rebuilt from XML.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retProprietario
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retProprietario Deserialize(string pXml)
		{
			// The XML root element must be named retProprietario.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retProprietario)new System.Xml.Serialization.XmlSerializer(typeof(retProprietario)).Deserialize(lLeitor);
		}
	}
}
