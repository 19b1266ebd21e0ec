/*
 * Group and company GNRE settings. UtilizarBaseCalculoReduzida is a plain int, while
 * CodigoHistorico, PercentualReducaoBaseCalculo, Reduzido and ValorTipoVencimentognre are null
 * when unset.
 */
using System;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable]
	public class Gnre_Parametrizacao_Grupo_Empresa
	{
		public int UtilizarBaseCalculoReduzida { get; set; }
		public int iDTipoVencimentognre { get; set; }
		public int idtipocentrocusto { get; set; }
		public int? CodigoHistorico { get; set; }
		public decimal? PercentualReducaoBaseCalculo { get; set; }
		public int? Reduzido { get; set; }
		public int? ValorTipoVencimentognre { get; set; }
	}
}
