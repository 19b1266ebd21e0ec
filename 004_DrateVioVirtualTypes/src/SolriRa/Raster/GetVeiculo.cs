using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of a tractor at Raster (GetVeiculo).</summary>
	[Serializable]
	public class GetVeiculo : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string Placa { get; set; }
	}
}
