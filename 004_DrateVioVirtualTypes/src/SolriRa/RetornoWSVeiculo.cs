/*
 * Outcome of a vehicle query at a risk manager: its vehicle, situation and answer codes, the query
 * and expiry dates, a message and the send situation.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoWSVeiculo
	{
		public int CodigoPesquisa { get; set; }
		public int CodigoRetornoGerenciadoraRisco { get; set; }
		public int CodigoSituacaoVeiculoGerenciadoraRisco { get; set; }
		public int CodigoVeiculoGerenciadoraRisco { get; set; }
		/// <summary>
		/// Unset dates read as DateTime.MinValue, because they are not nullable.
		/// </summary>
		public DateTime DataConsultaGerenciadoraRisco { get; set; }
		public DateTime DataExpericaoGerenciadoraRisco { get; set; }
		public string DescricaoSituacaoVeiculoGerenciadoraRisco { get; set; }
		public bool EfetuarPesquisa { get; set; }
		public string Mensagem { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
