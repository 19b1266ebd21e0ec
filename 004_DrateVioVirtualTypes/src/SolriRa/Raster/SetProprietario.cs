using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The record of a vehicle owner at Raster (SetProprietario).</summary>
	[Serializable]
	public class SetProprietario : DrateVio.Virtual.Types.SolriRa.Raster.Pessoa
	{
		public string CPFCNPJ { get; set; }
	}
}
