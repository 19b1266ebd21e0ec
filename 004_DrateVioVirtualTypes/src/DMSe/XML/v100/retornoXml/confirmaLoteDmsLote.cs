using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.retornoXml
{
	/// <summary>Um lote da confirmação do envio: o número, o protocolo quando aceito, o motivo quando rejeitado.</summary>
	[Serializable]
	public class confirmaLoteDmsLote
	{
		public string numeroLote { get; set; }
		public long? protocolo { get; set; }
		public string motivo { get; set; }
	}
}
