using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v400.retornoXml
{
	/// <summary>A crítica de um documento do lote: número, situação e motivo.</summary>
	[Serializable]
	public class ServicoTomado
	{
		public string documento { get; set; }
		public string sit { get; set; }
		public string mot { get; set; }
	}
}
