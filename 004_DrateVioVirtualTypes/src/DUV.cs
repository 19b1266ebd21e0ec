/*
 * Holds percentage, base and value figures for INSS, IRRF and SestSenat beside a TipoDocumento and
 * integer fields such as Empresa, Filial and Serie; none is computed from another, and unlike the
 * BaseTypes classes its auto-properties raise no change calls.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class DUV
	{
		public int NumeroSequencia { get; set; }
		public decimal PercINSS { get; set; }
		public decimal PercIRRF { get; set; }
		public decimal PercSestSenat { get; set; }
		public DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }
		public decimal ValorBaseINSS { get; set; }
		public decimal ValorBaseIRRF { get; set; }
		public decimal ValorBaseSestSenat { get; set; }
		public decimal ValorINSS { get; set; }
		public decimal ValorIRRF { get; set; }
		public decimal ValorSestSenat { get; set; }
		public int DiferenciadorNumero { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int Serie { get; set; }
		public int Unidade { get; set; }
		public int SequenciaComposicao { get; set; }
	}
}
