/*
 * Request envelope with a header, data items and information text; each element of Dados is
 * written as a DadosItem XML element.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class InvoiCy
	{
		public DrateVio.Virtual.Types.NFSe.InvoiCyRecepcaoCabecalho Cabecalho { get; set; }
		[System.Xml.Serialization.XmlArrayItem("DadosItem")]
		public DrateVio.Virtual.Types.NFSe.InvoiCyRecepcaoDadosItem[] Dados { get; set; }
		public DrateVio.Virtual.Types.NFSe.InvoiCyRecepcaoInformacoes Informacoes { get; set; }
	}
}
