using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retRota
	{
		public bool isSucesso { get; set; }
	}
}
