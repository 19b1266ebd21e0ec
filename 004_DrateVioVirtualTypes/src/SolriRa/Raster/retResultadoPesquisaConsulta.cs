/*
 * Raster's result for a driver or vehicle search: its situation, an optional code and the list of
 * reasons, plus the error code and message, read from XML.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retResultadoPesquisaConsulta
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }
		public string Situacao { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retResultadoPesquisaConsulta Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retResultadoPesquisaConsulta)new System.Xml.Serialization.XmlSerializer(typeof(retResultadoPesquisaConsulta)).Deserialize(lLeitor);
		}
		/// <summary>
		/// Nullable, so a missing Codigo reads as null rather than 0.
		/// </summary>
		public int? Codigo { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Raster.retJustificativa> Justificativas { get; set; }
	}
}
