/*
 * Holds a decimal latitude and longitude pair as one serializable point.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class Loc
	{
		public decimal lat { get; set; }
		public decimal lng { get; set; }
	}
}
