using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.retornoXml
{
	/// <summary>Os lotes aceitos ou rejeitados na confirmação do envio.</summary>
	[Serializable]
	public class confirmaLoteDmsLotes
	{
		public confirmaLoteDmsLote lote { get; set; }
	}
}
