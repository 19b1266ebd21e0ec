/*
 * Holds the situacaoPedagio text, a nullable trip id, and a route whose valorPedagioTotal may be
 * null.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retConsultarViagemPedagioResultado
	{
		public string situacaoPedagio { get; set; }
		public int? idViagem { get; set; }
		public DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem.retRotaPedagio rota { get; set; }
	}
}
