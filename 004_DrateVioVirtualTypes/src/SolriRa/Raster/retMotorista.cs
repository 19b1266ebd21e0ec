using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retMotorista
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }
	}
}
