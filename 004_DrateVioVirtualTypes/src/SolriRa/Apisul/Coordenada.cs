/*
 * Both values are nullable decimals, so a missing latitude or longitude stays null instead of
 * becoming 0.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class Coordenada
	{
		public decimal? Latitude { get; set; }
		public decimal? Longitude { get; set; }
	}
}
