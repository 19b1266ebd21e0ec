using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The kind of the payee's bank account.</summary>
	public enum TipoContaDepositoFrete
	{
		NaoInformado = 0,
		ContaCorrente = 1,
		ContaPoupanca = 2,
		EmBranco = NaoInformado
	}
}
