using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	/// <summary>
	/// A route of a PagBem toll trip.
	/// </summary>
	[Serializable]
	public class retRotaPedagio
	{
		public decimal? valorPedagioTotal { get; set; }
	}
}
