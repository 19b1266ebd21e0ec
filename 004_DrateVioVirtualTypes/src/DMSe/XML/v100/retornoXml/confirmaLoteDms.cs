using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.retornoXml
{
	[Serializable]
	public class confirmaLoteDms
	{
		public string mensagem { get; set; }
	}
}
