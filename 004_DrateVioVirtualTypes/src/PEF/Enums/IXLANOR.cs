using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The contract's Ixlanor flag (PEF.Ixlanor): 1 marks an integration contract, for which e-frete's
	/// registration data (CEP, IBGE code, phone) may be missing.</summary>
	public enum IXLANOR
	{
		Integracao = 1
	}
}
