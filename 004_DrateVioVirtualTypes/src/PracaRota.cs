using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class PracaRota
	{
		public string nomeConcessionaria { get; set; }
		public string nomePraca { get; set; }
		public string nomeRodovia { get; set; }
		public string placa { get; set; }
		public string tag { get; set; }
		public string tarifa { get; set; }
	}
}
