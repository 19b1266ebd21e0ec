using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>What Raster's records of a vehicle carry (SetVeiculo, SetCarreta): plate, fleet, owner, make and registration, and the files of its documents.</summary>
	[Serializable]
	public abstract class Veiculo : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string Placa { get; set; }
		public string Frota { get; set; }
		public string CPFCNPJProprietario { get; set; }
		public int? AnoFabricacao { get; set; }
		public string Chassi { get; set; }
		public string Renavam { get; set; }
		public string Cor { get; set; }
		public string Marca { get; set; }
		public string Modelo { get; set; }
		public string UFEmplacamento { get; set; }
		public int? CodIBGECidadeEmplacamento { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Raster.Documentos> Documentos { get; set; }
	}
}
