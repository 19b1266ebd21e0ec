using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of the routes registered at Raster, filtered by the fields that are set.</summary>
	[Serializable]
	public class GetRotas : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public int? CodRota { get; set; }
		public string Descricao { get; set; }
		public int? CodIBGECidadeOrigem { get; set; }
	}
}
