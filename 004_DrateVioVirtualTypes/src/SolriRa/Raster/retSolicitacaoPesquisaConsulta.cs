/*
 * Raster's answer to a search request: the search code when one was issued, or an error code and
 * message.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retSolicitacaoPesquisaConsulta
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retSolicitacaoPesquisaConsulta Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retSolicitacaoPesquisaConsulta)new System.Xml.Serialization.XmlSerializer(typeof(retSolicitacaoPesquisaConsulta)).Deserialize(lLeitor);
		}
		/// <summary>
		/// Null, not 0, when the XML carries no Codigo.
		/// </summary>
		public int? Codigo { get; set; }
	}
}
