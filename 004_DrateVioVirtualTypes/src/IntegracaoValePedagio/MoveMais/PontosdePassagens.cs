/*
 * Wraps a single Loc, so each waypoint nests its coordinates under loc.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class PontosdePassagens
	{
		public DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais.Loc loc { get; set; }
	}
}
