using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2.Enums
{
	public enum SituacaoProcessamento
	{
		Exception
	}
}
