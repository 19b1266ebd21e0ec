/*
 * Raster's answer to an SM print request: the URL of the printout, or an error.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retImpressaoSM
	{

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retImpressaoSM Deserialize(string pXml)
		{
			// An empty or malformed pXml makes XmlSerializer throw an InvalidOperationException.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retImpressaoSM)new System.Xml.Serialization.XmlSerializer(typeof(retImpressaoSM)).Deserialize(lLeitor);
		}
		public int CodErro { get; set; }
		public string MsgErro { get; set; }
		public string URL { get; set; }
	}
}
