/*
 * An invoice of the cargo: its number, series, issue date, quantities and values, and the
 * composition keys it belongs to.
 */
using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class NotaFiscal
	{
		public string CodigoOmaNaturezaMercadoria { get; set; }
		/// <summary>
		/// Nullable, so a missing issue date is kept apart from a real one.
		/// </summary>
		public DateTime? DtEmissaoNotaFiscal { get; set; }
		public int NumeroNotaFiscal { get; set; }
		public decimal QuantidadeMercadoriaEmbarque { get; set; }
		public string SerieNotaFiscal { get; set; }
		public int TipoDocumentoComposicao { get; set; }
		public decimal? ValorMercadoriaPorUnidade { get; set; }
		public decimal ValorTotal { get; set; }
		public int NumeroComposicao { get; set; }
		public int DiferenciadorNumeroComposicao { get; set; }
		public int EmpresaComposicao { get; set; }
		public int FilialComposicao { get; set; }
		public int GrupoComposicao { get; set; }
		public int SerieComposicao { get; set; }
		/// <summary>
		/// A plain int, so this class does not limit it to TipoCalculoPEF's 1 to 3.
		/// </summary>
		public int TipoCalculo { get; set; }
		public int UnidadeComposicao { get; set; }
		/// <summary>
		/// A plain int holding a UnidadeMedidaPesoMercadoria value, 1 or 2, unchecked here.
		/// </summary>
		public int UnidadeMedidaMercadoria { get; set; }
	}
}
