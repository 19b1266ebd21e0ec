/*
 * Wrapper that holds the rows of a retTabela as a list.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retTabela_Linhas
	{
		public List<DrateVio.Virtual.Types.SolriRa.Raster.retTabelaLinha> Linha { get; set; }
	}
}
