using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>What a freight contract is loaded for by a registration step.</summary>
	public enum TipoCadastroPEF
	{
		CadastroViagem = 1
	}
}
