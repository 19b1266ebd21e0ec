using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Trajeto
	{
		public int Codigo { get; set; }
		public bool HasRow { get; set; }
		public string PaisDestino { get; set; }
		public string PaisOrigem { get; set; }
		public string UfDestino { get; set; }
		public string UfOrigem { get; set; }
		public string CidadeDestino { get; set; }
		public string CidadeOrigem { get; set; }
	}
}
