using System;

namespace DrateVio.Virtual.Types.NFSe
{
	/// <summary>A message of an InvoiCy reply: its code (100 = done), text and documents.</summary>
	[Serializable]
	public class InvoiCyRetornoMensagemItem
	{
		public int Codigo { get; set; }
		public string Descricao { get; set; }
		[System.Xml.Serialization.XmlArrayItem("DocumentosItem")]
		public DrateVio.Virtual.Types.NFSe.InvoiCyRetornoMensagemItemDocumentosItem[] Documentos { get; set; }
	}
}
