using System;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class SMPPontoCargaModeloIntegracao
	{
		public decimal ValorCarga { get; set; }
	}
}
