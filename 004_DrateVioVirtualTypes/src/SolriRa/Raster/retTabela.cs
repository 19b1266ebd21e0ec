using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>
	/// A table Raster gives back (branches, cities, vehicle types...), line by line.
	/// </summary>
	[Serializable]
	public class retTabela
	{
		public DrateVio.Virtual.Types.SolriRa.Raster.retTabela_Linhas Linhas { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retTabela Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retTabela)new System.Xml.Serialization.XmlSerializer(typeof(retTabela)).Deserialize(lLeitor);
		}
	}
}
