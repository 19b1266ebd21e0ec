/*
 * Raster's answer to a search-document request: its content, whether it was generated (Gerou), and
 * the error code and message.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retDocumentoPesquisaConsulta
	{
		public int CodErro { get; set; }
		public string Conteudo { get; set; }
		public string Gerou { get; set; }
		public string MsgErro { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retDocumentoPesquisaConsulta Deserialize(string pXml)
		{
			// Elements missing from the XML leave CodErro at 0 and the strings null.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retDocumentoPesquisaConsulta)new System.Xml.Serialization.XmlSerializer(typeof(retDocumentoPesquisaConsulta)).Deserialize(lLeitor);
		}
	}
}
