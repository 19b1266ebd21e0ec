using System;

namespace DrateVio.Virtual.Types.NFSe
{
	/// <summary>
	/// A document that InvoiCy returns: its RPS number, situation (code and text), protocol,
	/// access key, the PDF and XML in Base64 when asked for, and the NFS-e the city issued.
	/// </summary>
	[Serializable]
	public class Documento
	{
		public string DocNumero { get; set; }
		public string DocSitCodigo { get; set; }
		public string DocSitDescricao { get; set; }
		public string DocProtocolo { get; set; }
		public string DocChaAccesso { get; set; }
		public string DocPDF { get; set; }
		public string DocXML { get; set; }
		public DrateVio.Virtual.Types.NFSe.DocumentoNFSe NFSe { get; set; }
	}
}
