using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of a trailer at Raster (GetCarreta).</summary>
	[Serializable]
	public class GetCarreta : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string Placa { get; set; }
	}
}
