/*
 * Holds one route as a Descricao and a Codigo, both strings.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class Rota
	{
		public string Descricao { get; set; }
		public string Codigo { get; set; }
	}
}
