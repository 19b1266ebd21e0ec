using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	/// <summary>A document of a protocol query's answer: its number and XML (Base64).</summary>
	[Serializable]
	public class retExportacaoDocumentoConsultaLoteDocumento
	{
		public string DocNumero { get; set; }
		public string DocXML { get; set; }
	}
}
