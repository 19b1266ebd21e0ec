using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retCalcularPedagioRota
	{
		public bool isSucesso { get; set; }
	}
}
