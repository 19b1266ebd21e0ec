using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The tie of a driver to the company (cadastro_vinculo.funcionario).</summary>
	public enum VinculoFuncionario
	{
		Empregado = 1,
		Terceiro = 2,
		Cautonado = 3
	}
}
