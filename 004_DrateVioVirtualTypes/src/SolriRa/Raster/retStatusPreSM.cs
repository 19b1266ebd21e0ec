/*
 * Raster's answer to a pre-SM status query; only the error code and message are mapped.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retStatusPreSM
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retStatusPreSM Deserialize(string pXml)
		{
			// A null pXml throws in StringReader.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retStatusPreSM)new System.Xml.Serialization.XmlSerializer(typeof(retStatusPreSM)).Deserialize(lLeitor);
		}
	}
}
