/*
 * Plain settable data listed by both SMPModeloIntegracao.Rastreadores and
 * VeiculoModeloIntegracao.Rastreadores; its three ids are longs that default to 0.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class RastreadorModeloIntegracao
	{
		public string EmitenteCNPJ { get; set; }
		public bool EquipamentoMovel { get; set; }
		public long IdFabricante { get; set; }
		public long IdRastreador { get; set; }
		public long IdTipoComunicacao { get; set; }
		public string Numero { get; set; }
	}
}
