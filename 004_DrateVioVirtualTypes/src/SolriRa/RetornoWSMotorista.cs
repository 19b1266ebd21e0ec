/*
 * Outcome of a driver query at a risk manager: its codes for the person, profession, situation and
 * answer, the query and expiry dates, a message and the send situation.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoWSMotorista
	{
		public int CodigoPesquisa { get; set; }
		public int CodigoPessoaFisicaGerenciadoraRisco { get; set; }
		public int CodigoProfissaoGerenciadoraRisco { get; set; }
		public int CodigoRetornoGerenciadoraRisco { get; set; }
		public int CodigoSituacaoPessoaFisicaGerenciadoraRisco { get; set; }
		/// <summary>
		/// DateTime is not nullable, so an unset date reads as DateTime.MinValue.
		/// </summary>
		public DateTime DataConsultaGerenciadoraRisco { get; set; }
		public DateTime DataExpericaoGerenciadoraRisco { get; set; }
		public string DescricaoSituacaoPessoaFisicaGerenciadoraRisco { get; set; }
		public bool EfetuarPesquisa { get; set; }
		public string Mensagem { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
