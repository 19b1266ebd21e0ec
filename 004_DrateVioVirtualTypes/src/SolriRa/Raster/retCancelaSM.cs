using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retCancelaSM
	{
		public string Cancelou { get; set; }
		public int CodErro { get; set; }
		public string MsgErro { get; set; }
	}
}
