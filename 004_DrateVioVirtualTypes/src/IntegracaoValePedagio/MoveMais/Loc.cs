using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class Loc
	{
		public int lat { get; set; }
		public int lng { get; set; }
	}
}
