/*
 * Pairs a retStatus with a retRoute, so one reply gives both a status and a routeId.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class RetornoCadastraRota
	{
		public DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais.retStatus status { get; set; }
		public DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais.retRoute route { get; set; }
	}
}
