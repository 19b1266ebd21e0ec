/*
 * Carries the same AnoSMP and NumeroSMP pair, a short and an int, as SMPModeloIntegracao.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class CancelaSMPModeloIntegracao
	{
		public short AnoSMP { get; set; }
		public int NumeroSMP { get; set; }
	}
}
