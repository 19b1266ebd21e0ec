using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retObterReciboPedagio
	{
		public bool isSucesso { get; set; }
	}
}
