using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class NotaFiscal
	{
		public string CodigoOmaNaturezaMercadoria { get; set; }
		public DateTime? DtEmissaoNotaFiscal { get; set; }
		public int NumeroNotaFiscal { get; set; }
		public decimal QuantidadeMercadoriaEmbarque { get; set; }
		public string SerieNotaFiscal { get; set; }
		public int TipoDocumentoComposicao { get; set; }
		public decimal? ValorMercadoriaPorUnidade { get; set; }
		public decimal ValorTotal { get; set; }
		public int NumeroComposicao { get; set; }
	}
}
