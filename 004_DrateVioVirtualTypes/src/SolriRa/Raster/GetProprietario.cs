using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of a vehicle owner at Raster (GetProprietario).</summary>
	[Serializable]
	public class GetProprietario : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string CPFCNPJ { get; set; }
	}
}
