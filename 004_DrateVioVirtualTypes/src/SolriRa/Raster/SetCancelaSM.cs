using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The cancelling of a monitoring request (SM) at Raster, with its reason.</summary>
	[Serializable]
	public class SetCancelaSM : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public int CodSM { get; set; }
		public string Justificativa { get; set; }
	}
}
