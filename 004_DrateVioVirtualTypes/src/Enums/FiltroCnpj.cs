using System;

namespace DrateVio.Virtual.Types.Enums
{
	public enum FiltroCnpj
	{
	}
}
