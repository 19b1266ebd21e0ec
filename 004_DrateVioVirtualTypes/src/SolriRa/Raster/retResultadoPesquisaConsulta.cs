using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retResultadoPesquisaConsulta
	{
		public int CodErro { get; set; }
		public string MsgErro { get; set; }
		public string Situacao { get; set; }
	}
}
