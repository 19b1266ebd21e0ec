using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Cadastro_Cartao
	{
		public string Numero { get; set; }
	}
}
