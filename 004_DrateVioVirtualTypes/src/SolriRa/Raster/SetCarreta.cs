using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The record of a trailer at Raster (SetCarreta), with the files of its documents.</summary>
	[Serializable]
	public class SetCarreta : DrateVio.Virtual.Types.SolriRa.Raster.Veiculo
	{
		public string TipoCarreta { get; set; }
	}
}
