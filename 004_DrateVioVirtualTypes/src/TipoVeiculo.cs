using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class TipoVeiculo
	{
		public bool HasRow { get; set; }
		public int? Padrao { get; set; }
		public int Tipo { get; set; }
		public int Tracao { get; set; }
	}
}
