/*
 * Wrapper that holds the list of routes of a retRotas.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retRotas_Rotas
	{
		public List<DrateVio.Virtual.Types.SolriRa.Raster.Rota> Rota { get; set; }
	}
}
