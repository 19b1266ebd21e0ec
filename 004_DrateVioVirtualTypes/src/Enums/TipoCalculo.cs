/*
 * Kinds of instalment calculation, numbered 1 through 29 with no gaps and no duplicate values, so
 * each stored integer in that range names exactly one member.
 */
using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>What an instalment of a freight contract pays (pagamentoeletronicofrete_parcela.tipocalculo, by name).</summary>
	public enum TipoCalculo
	{
		/// <summary>
		/// An integer outside 1 to 29 still casts to this enum without error, but it matches no
		/// named member.
		/// </summary>
		Adiantamento = 1,
		Saldo = 2,
		ValorRestante = 3,
		AdiantamentoFrete = 4,
		AdiantamentoSemParada = 5,
		Antecipacao = 6,
		CalculoPEF = 7,
		Carga = 8,
		IRRFViagem = 9,
		RECALCULOPEF = 10,
		Receita = 11,
		Restituicao = 12,
		SestSenat = 13,
		Quitacao = 14,
		Informado = 15,
		Pedagio = 16,
		Normal = 17,
		Quebra = 18,
		ViagemValorAdiantamento = 19,
		ViagemValorQuitacao = 20,
		Net = 21,
		Diferenca = 22,
		Brute = 23,
		OutrosDebitos = 24,
		OutrosAdiantamentos = 25,
		Valor = 26,
		Taf = 27,
		Complemento = 28,
		Complemento_Pis_Cofins = 29
	}
}
