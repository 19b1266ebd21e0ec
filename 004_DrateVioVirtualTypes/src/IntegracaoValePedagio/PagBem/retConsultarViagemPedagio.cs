using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retConsultarViagemPedagio
	{
		public bool isSucesso { get; set; }
	}
}
