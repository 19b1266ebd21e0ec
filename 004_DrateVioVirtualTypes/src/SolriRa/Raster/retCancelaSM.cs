/*
 * Raster's answer to an SM cancellation, rebuilt from its XML text by Deserialize.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retCancelaSM
	{
		public string Cancelou { get; set; }
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retCancelaSM Deserialize(string pXml)
		{
			// The XML root must be named retCancelaSM, or XmlSerializer throws an
			// InvalidOperationException.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retCancelaSM)new System.Xml.Serialization.XmlSerializer(typeof(retCancelaSM)).Deserialize(lLeitor);
		}
	}
}
