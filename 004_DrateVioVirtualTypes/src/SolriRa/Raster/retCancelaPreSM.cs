/*
 * Raster's answer to a pre-SM cancellation, rebuilt from its XML text by Deserialize.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retCancelaPreSM
	{
		public string Cancelou { get; set; }
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retCancelaPreSM Deserialize(string pXml)
		{
			// Elements missing from the XML keep their defaults: CodErro 0, Cancelou and MsgErro
			// null.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retCancelaPreSM)new System.Xml.Serialization.XmlSerializer(typeof(retCancelaPreSM)).Deserialize(lLeitor);
		}
	}
}
