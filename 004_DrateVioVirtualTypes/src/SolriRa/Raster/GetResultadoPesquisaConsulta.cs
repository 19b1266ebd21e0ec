using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of the result of the research of a driver (CPFMotorista) or of a vehicle (Placa) at Raster.</summary>
	[Serializable]
	public class GetResultadoPesquisaConsulta : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string CPFMotorista { get; set; }
		public string Placa { get; set; }
	}
}
