/*
 * Holds an integer code and its message text, used by the three MoveMais reply types shown.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class retStatus
	{
		public int code { get; set; }
		public string message { get; set; }
	}
}
