using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	/// <summary>One route of a PagBem toll receipt: its SemParar trip number and toll total.</summary>
	[Serializable]
	public class retDadosReciboPedagioRota
	{
		public long? numeroViagemSemParar { get; set; }
		public decimal? valorTotalPedagioRota { get; set; }
	}
}
