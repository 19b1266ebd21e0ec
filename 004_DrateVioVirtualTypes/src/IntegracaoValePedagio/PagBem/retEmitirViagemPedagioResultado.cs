/*
 * Pairs a non-nullable idViagem, which reads zero when unset, with the receipt data.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retEmitirViagemPedagioResultado
	{
		public int idViagem { get; set; }
		public DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem.retDadosReciboPedagio dadosReciboPedagio { get; set; }
	}
}
