using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>What a freight contract is loaded for.</summary>
	public enum TipoPEF
	{
		Frete = 1
	}
}
