/*
 * A plain record of one GNRE guide: barcode, numeric representation, SEFAZ number, amounts and
 * dates, plus a long iDTransmissao. Its four amounts are null when absent, while DTPagamento and
 * DtInc start at DateTime.MinValue.
 */
using System;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable]
	public class Gnre_Transmissao_Guia
	{
		public string CodigoBarras { get; set; }
		public DateTime DTPagamento { get; set; }
		public DateTime DtInc { get; set; }
		public string InformacoesComplementares { get; set; }
		public string Mensagem { get; set; }
		public string NossoNumeroSEFAZ { get; set; }
		public long NumeroControle { get; set; }
		public string RepresentacaoNumerica { get; set; }
		public decimal? ValorMulta { get; set; }
		public decimal? ValorTotal { get; set; }
		public decimal? Valormora { get; set; }
		public decimal? ValorprIncipal { get; set; }
		public long iDTransmissao { get; set; }
		public int id { get; set; }
	}
}
