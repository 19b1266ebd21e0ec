using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of a driver at Raster (GetMotorista).</summary>
	[Serializable]
	public class GetMotorista : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string CPF { get; set; }
	}
}
