using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Cadastro_Continua
	{
		public string CategoriaCarteiraHabilitacao { get; set; }
		public bool HasRow { get; set; }
		public string NumeroRegistroCarteiraHabilitacao { get; set; }
		public string NumeroPIS { get; set; }
	}
}
