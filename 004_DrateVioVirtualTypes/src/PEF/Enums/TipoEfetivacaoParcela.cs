using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>How an instalment is carried out at the administrator.</summary>
	public enum TipoEfetivacaoParcela
	{
		Programacao = 1
	}
}
