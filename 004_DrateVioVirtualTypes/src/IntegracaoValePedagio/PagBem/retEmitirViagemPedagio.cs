using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retEmitirViagemPedagio
	{
		public bool isSucesso { get; set; }
	}
}
