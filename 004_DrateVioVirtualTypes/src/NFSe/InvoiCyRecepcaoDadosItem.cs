/*
 * One data item that pairs a document string with a parameters string.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class InvoiCyRecepcaoDadosItem
	{
		public string Documento { get; set; }
		public string Parametros { get; set; }
	}
}
