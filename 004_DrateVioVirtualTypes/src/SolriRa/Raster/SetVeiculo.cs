using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The record of a tractor at Raster (SetVeiculo), with its tracker and the files of its documents.</summary>
	[Serializable]
	public class SetVeiculo : DrateVio.Virtual.Types.SolriRa.Raster.Veiculo
	{
		public string TipoVeiculo { get; set; }
		public string Tecnologia { get; set; }
		public string NumeroTerminal { get; set; }
	}
}
