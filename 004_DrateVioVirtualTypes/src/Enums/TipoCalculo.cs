using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>What an instalment of a freight contract pays (pagamentoeletronicofrete_parcela.tipocalculo, by name).</summary>
	public enum TipoCalculo
	{
		Adiantamento = 1,
		Saldo = 2,
		ValorRestante = 3
	}
}
