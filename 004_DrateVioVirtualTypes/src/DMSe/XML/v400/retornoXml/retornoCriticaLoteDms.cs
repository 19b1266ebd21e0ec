using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v400.retornoXml
{
	[Serializable]
	public class retornoCriticaLoteDms
	{
		public string sit { get; set; }
		public string mot { get; set; }
	}
}
