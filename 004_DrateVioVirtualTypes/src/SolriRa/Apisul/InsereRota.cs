using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	/// <summary>A route as Apisul's insereRota receives it (JSON): its name, the carrier and the route's course.</summary>
	[Serializable]
	public class InsereRota
	{
		public string Nome { get; set; }
		public string CNPJTransportadora { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.Coordenada> Coordenadas { get; set; }
	}
}
