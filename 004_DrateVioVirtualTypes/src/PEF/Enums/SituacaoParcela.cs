using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The situation of an instalment that an administrator's operation sets.</summary>
	public enum SituacaoParcela
	{
		Pagamento = 1
	}
}
