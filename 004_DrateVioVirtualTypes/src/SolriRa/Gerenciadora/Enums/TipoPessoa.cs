using System;

namespace DrateVio.Virtual.Types.SolriRa.Gerenciadora.Enums
{
	/// <summary>A person's kind as cadastro.tipo holds it: 1 a natural person (CPF), 2 a company (CNPJ).</summary>
	public enum TipoPessoa
	{
		Fisica = 1,
		Juridica = 2
	}
}
