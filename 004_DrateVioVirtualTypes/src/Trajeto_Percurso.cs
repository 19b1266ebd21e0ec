using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Trajeto_Percurso
	{
		public int? Latitude { get; set; }
		public int? Longitude { get; set; }
	}
}
