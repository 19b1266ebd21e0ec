using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	[Serializable]
	public class RetornoValePedagioProcessarTransmitir
	{
		public bool erro { get; set; }
	}
}
