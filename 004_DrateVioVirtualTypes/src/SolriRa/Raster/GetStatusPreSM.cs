using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of the state of a pre-request (pre-SM) at Raster.</summary>
	[Serializable]
	public class GetStatusPreSM : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public int CodPreSM { get; set; }
	}
}
