/*
 * Raster's answer to a driver registration: only an error code and a message, read from XML.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retMotorista
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retMotorista Deserialize(string pXml)
		{
			// CodErro stays 0 when the XML has no such element.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retMotorista)new System.Xml.Serialization.XmlSerializer(typeof(retMotorista)).Deserialize(lLeitor);
		}
	}
}
