using System;

namespace DrateVio.Virtual.Types
{
	/// <summary>A point a route passes through (table trajeto_percurso).</summary>
	[Serializable]
	public class Trajeto_Percurso
	{
		public int Sequencia { get; set; }
		public decimal? Latitude { get; set; }
		public decimal? Longitude { get; set; }
	}
}
