using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.envioXML
{
	[Serializable]
	public class retornoStatusLoteDms
	{
		public string mot { get; set; }
		public int sit { get; set; }
	}
}
