/*
 * Raster's answer to a vehicle registration: only an error code and a message, read from XML.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retVeiculo
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retVeiculo Deserialize(string pXml)
		{
			// The XML root element must be named retVeiculo.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retVeiculo)new System.Xml.Serialization.XmlSerializer(typeof(retVeiculo)).Deserialize(lLeitor);
		}
	}
}
