using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The request of a research of a driver (CPFMotorista) or of a vehicle (Placa) at Raster.</summary>
	[Serializable]
	public class SetSolicitacaoPesquisaConsulta : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string CNPJSolicitante { get; set; }
		public string CPFMotorista { get; set; }
		public string Placa { get; set; }
	}
}
