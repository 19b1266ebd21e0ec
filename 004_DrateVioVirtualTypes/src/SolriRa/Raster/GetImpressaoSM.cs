using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of the printable form of a monitoring request (SM) at Raster.</summary>
	[Serializable]
	public class GetImpressaoSM : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public int CodSM { get; set; }
	}
}
