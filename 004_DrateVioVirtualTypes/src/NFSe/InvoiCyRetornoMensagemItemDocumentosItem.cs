using System;

namespace DrateVio.Virtual.Types.NFSe
{
	/// <summary>A document of an InvoiCy reply message: XML text of one or more Documento elements.</summary>
	[Serializable]
	public class InvoiCyRetornoMensagemItemDocumentosItem
	{
		public string Documento { get; set; }
	}
}
