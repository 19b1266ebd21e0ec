using System;

namespace DrateVio.Virtual.Types.Enums.PEF
{
	/// <summary>Whether the contract sends its cargo composition to the administrator when the CIOT is made
	/// (PEF.EnviarComposicaoAdministradora: 1 yes, 2 no).</summary>
	public enum EnviaComponentesGeraCIOT
	{
		Sim = 1,
		Nao = 2
	}
}
