/*
 * Raster's answer to confirming a pre-SM: the SM request code it issued, or an error.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retEfetivaPreSM
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retEfetivaPreSM Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retEfetivaPreSM)new System.Xml.Serialization.XmlSerializer(typeof(retEfetivaPreSM)).Deserialize(lLeitor);
		}
		/// <summary>
		/// Declared after Deserialize, but XmlSerializer still fills it from its element.
		/// </summary>
		public string CodSolicitacao { get; set; }
	}
}
