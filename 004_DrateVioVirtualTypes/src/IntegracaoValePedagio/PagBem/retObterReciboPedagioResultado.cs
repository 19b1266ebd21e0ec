/*
 * Holds nomeRecibo and recibo as plain strings, both null until set.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retObterReciboPedagioResultado
	{
		public string nomeRecibo { get; set; }
		public string recibo { get; set; }
	}
}
