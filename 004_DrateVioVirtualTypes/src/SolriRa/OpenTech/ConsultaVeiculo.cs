/*
 * Keys a vehicle lookup by country of origin and plate.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class ConsultaVeiculo
	{
		public int CdPaisOrigem { get; set; }
		public string NrPlaca { get; set; }
	}
}
