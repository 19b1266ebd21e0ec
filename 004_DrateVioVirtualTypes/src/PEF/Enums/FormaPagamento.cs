using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>How an instalment reaches the payee: into the bank account associated with it, or otherwise (card).</summary>
	public enum FormaPagamento
	{
		ContaBancariaAssociada = 1,
		Cartao = 2,
		DepositoEmConta = ContaBancariaAssociada,
		CreditoEmConta = ContaBancariaAssociada,
		DadosBancarios = ContaBancariaAssociada
	}
}
