/*
 * One row of a Raster table: its code and description, and an optional technology, IBGE code,
 * country and state.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retTabelaLinha
	{
		public string CodTecnologia { get; set; }
		public string Codigo { get; set; }
		public int? CodigoIBGE { get; set; }
		public string Descricao { get; set; }
		public string Pais { get; set; }
		public string UF { get; set; }
	}
}
