using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The turning of a pre-request (pre-SM) into a monitoring request (SM) at Raster.</summary>
	[Serializable]
	public class SetEfetivaPreSM : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public int CodPreSM { get; set; }
		public string CNPJTransportadora { get; set; }
		public string NumeroControle { get; set; }
	}
}
