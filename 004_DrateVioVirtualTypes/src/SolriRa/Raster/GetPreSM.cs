using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of a pre-request (pre-SM) at Raster.</summary>
	[Serializable]
	public class GetPreSM : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public int CodPreSM { get; set; }
	}
}
