/*
 * Holds pedagioTotal as a nullable int, so a missing total differs from zero.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retCalcularPedagioRotaResultado
	{
		public int? pedagioTotal { get; set; }
	}
}
