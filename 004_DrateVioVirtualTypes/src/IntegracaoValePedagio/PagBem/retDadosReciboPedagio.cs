using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	/// <summary>
	/// The receipt data of a PagBem toll trip.
	/// </summary>
	[Serializable]
	public class retDadosReciboPedagio
	{
		public int? contrato { get; set; }
		public decimal? valorTotalPedagio { get; set; }
		public System.Collections.Generic.List<retDadosReciboPedagioRota> rotas { get; set; }
	}
}
