/*
 * Holds idRota as a nullable int, which keeps a missing id apart from zero.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retRotaResultado
	{
		public int? idRota { get; set; }
	}
}
