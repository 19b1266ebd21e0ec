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
		public string DiferenciadorNumeroComposicao { get; set; }
		public string EmpresaComposicao { get; set; }
		public string FilialComposicao { get; set; }
		public string GrupoComposicao { get; set; }
		public string SerieComposicao { get; set; }
		public string TipoCalculo { get; set; }
		public string UnidadeComposicao { get; set; }
		public string UnidadeMedidaMercadoria { get; set; }
	}
}
