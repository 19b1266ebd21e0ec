using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The kind of person of a registration (cadastro.tipo).</summary>
	public enum TipoCadastroVirtual
	{
		Fisica = 1,
		JuridicaEFilial = 2
	}
}
