/*
 * Raster's answer to creating a pre-SM: the error fields, plus a PreSM block with its code and
 * inconsistencies.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retPreSM
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retPreSM Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retPreSM)new System.Xml.Serialization.XmlSerializer(typeof(retPreSM)).Deserialize(lLeitor);
		}
		/// <summary>
		/// Null when the XML carries no PreSM element.
		/// </summary>
		public DrateVio.Virtual.Types.SolriRa.Raster.retPreSMDados PreSM { get; set; }
	}
}
