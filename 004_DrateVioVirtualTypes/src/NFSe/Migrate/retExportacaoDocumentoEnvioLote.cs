using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	/// <summary>InvoiCy's answer to a download request: the protocol and when it can be asked for.</summary>
	[Serializable]
	public class retExportacaoDocumentoEnvioLote
	{
		public string ProtNumero { get; set; }
		public string ProxConsultaProtocolo { get; set; }

		/// <summary>The answer from its XML text.</summary>
		public static retExportacaoDocumentoEnvioLote Deserialize(string pXml)
		{
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retExportacaoDocumentoEnvioLote)new System.Xml.Serialization.XmlSerializer(typeof(retExportacaoDocumentoEnvioLote)).Deserialize(lLeitor);
		}
	}
}
