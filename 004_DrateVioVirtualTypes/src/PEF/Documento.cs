/*
 * Plain carrier of a transport document for a freight contract; the nullable issue date and
 * per-unit value, and the NotasFiscais list, are null unless set.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class Documento
	{
		public DateTime? DtEmissaoDocumento { get; set; }
		public string NaturezaMercadoria { get; set; }
		public List<DrateVio.Virtual.Types.PEF.NotaFiscal> NotasFiscais { get; set; }
		public string NumeroSequenciaDocumento { get; set; }
		public int Peso { get; set; }
		public string SerieSigla { get; set; }
		public decimal ValorMercadoria { get; set; }
		public decimal? ValorMercadoriaPorUnidade { get; set; }
		public int Quantidade { get; set; }
		public int TipoCalculo { get; set; }
		public int TipoDocumento { get; set; }
		public int UnidadeMedidaMercadoria { get; set; }
	}
}
