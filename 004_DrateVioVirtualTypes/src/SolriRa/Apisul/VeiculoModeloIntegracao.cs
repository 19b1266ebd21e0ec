using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class VeiculoModeloIntegracao
	{
		public short? AnoFabricacao { get; set; }
		public short? AnoModelo { get; set; }
		public short? IdCor { get; set; }
		public short? IdPerfil { get; set; }
		public int IdTipoCombustivel { get; set; }
		public byte? IdTipoFaturamento { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.RastreadorModeloIntegracao> Rastreadores { get; set; }
	}
}
