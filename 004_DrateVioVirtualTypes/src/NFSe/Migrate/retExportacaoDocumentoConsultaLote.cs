using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	/// <summary>
	/// InvoiCy's answer to a protocol query: the documents (XML each) and, when more remain, the
	/// next protocol and when it can be asked for.
	/// </summary>
	[Serializable]
	public class retExportacaoDocumentoConsultaLote
	{
		[System.Xml.Serialization.XmlArrayItem("Documento")]
		public List<retExportacaoDocumentoConsultaLoteDocumento> DocumentosResumidos { get; set; }
		public string ProxProtocolo { get; set; }
		public string ProxConsultaProtocolo { get; set; }

		/// <summary>The answer from its XML text.</summary>
		public static retExportacaoDocumentoConsultaLote Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retExportacaoDocumentoConsultaLote)new System.Xml.Serialization.XmlSerializer(typeof(retExportacaoDocumentoConsultaLote)).Deserialize(lLeitor);
		}
	}
}
