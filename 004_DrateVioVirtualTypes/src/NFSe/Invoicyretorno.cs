using System;

namespace DrateVio.Virtual.Types.NFSe
{
	/// <summary>The reply of an InvoiCy service (recepcao, exportardocumentos): its messages.</summary>
	[Serializable]
	public class Invoicyretorno
	{
		[System.Xml.Serialization.XmlArrayItem("MensagemItem")]
		public DrateVio.Virtual.Types.NFSe.InvoiCyRetornoMensagemItem[] Mensagem { get; set; }
	}
}
