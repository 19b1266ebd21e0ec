using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retEmitirViagemPedagioResultado
	{
		public int idViagem { get; set; }
	}
}
