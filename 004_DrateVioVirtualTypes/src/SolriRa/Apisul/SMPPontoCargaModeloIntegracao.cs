/*
 * Plain settable data for one entry of SMPPontoModeloIntegracao.Cargas; ValorCarga is a decimal
 * that defaults to 0.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class SMPPontoCargaModeloIntegracao
	{
		public decimal ValorCarga { get; set; }
		public string CNPJRemetente { get; set; }
		public string Projeto { get; set; }
		public string TipoCarga { get; set; }
	}
}
