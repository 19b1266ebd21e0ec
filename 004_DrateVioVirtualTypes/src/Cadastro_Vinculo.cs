using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Cadastro_Vinculo
	{
		public int Funcionario { get; set; }
		public bool HasRow { get; set; }
	}
}
