/*
 * Keys a driver lookup by country of origin and document number.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class ConsultaMotorista
	{
		public int CdPaisOrigem { get; set; }
		public string NrDocumento { get; set; }
	}
}
