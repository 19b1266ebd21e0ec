using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The classification of a registration (cadastro.classificacao).</summary>
	public enum ClassificacaoCadastro
	{
		Cliente = 2
	}
}
