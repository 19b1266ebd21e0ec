using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The cancelling of a pre-request (pre-SM) at Raster.</summary>
	[Serializable]
	public class SetCancelaPreSM : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public int CodPreSM { get; set; }
	}
}
