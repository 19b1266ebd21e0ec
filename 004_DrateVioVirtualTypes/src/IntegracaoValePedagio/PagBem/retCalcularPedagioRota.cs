/*
 * Wraps a PagBem reply: isSucesso flags the outcome, avisos and erros hold retMensagem lists, and
 * resultado carries the nullable pedagioTotal.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retCalcularPedagioRota
	{
		public bool isSucesso { get; set; }
		public List<DrateVio.Virtual.Types.PEF.PagBem.retMensagem> avisos { get; set; }
		public List<DrateVio.Virtual.Types.PEF.PagBem.retMensagem> erros { get; set; }
		public DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem.retCalcularPedagioRotaResultado resultado { get; set; }
	}
}
