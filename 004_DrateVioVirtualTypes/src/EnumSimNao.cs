using System;

namespace DrateVio.Virtual.Types
{
	/// <summary>A yes/no flag stored as a number (1 yes), as cadastro_cartao.ativoinativo.</summary>
	public enum EnumSimNao
	{
		Sim = 1
	}
}
