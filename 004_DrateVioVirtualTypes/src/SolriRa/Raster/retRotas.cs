using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>
	/// The routes Raster gives back.
	/// </summary>
	[Serializable]
	public class retRotas
	{
		public DrateVio.Virtual.Types.SolriRa.Raster.retRotas_Rotas Rotas { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retRotas Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retRotas)new System.Xml.Serialization.XmlSerializer(typeof(retRotas)).Deserialize(lLeitor);
		}
		public int CodErro { get; set; }
		public string MsgErro { get; set; }
	}
}
