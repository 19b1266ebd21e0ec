/*
 * Holds one integer routeId, which reads zero when it is not set.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class retRoute
	{
		public int routeId { get; set; }
	}
}
