/*
 * Gathers one integration setup: int switches for what is sent or searched, the environment, the
 * risk account id, the nested login, the GerenciadoraRisco chosen and the layout version.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class Configuracao
	{
		/// <summary>
		/// These switches are plain ints, not bools, so an unset one reads 0.
		/// </summary>
		public int AutorizacaoSMPAtravesEventoAprovacao { get; set; }
		public string EmailRetornoPesquisa { get; set; }
		public int EnviarAnexosCadastroMotoristaVeiculo { get; set; }
		public int EnviarCadastroMotoristaVeiculo { get; set; }
		public int EnviarCadastroTrajeto { get; set; }
		public int TipoPesquisaMotorista { get; set; }
		public int TipoPesquisaVeiculo { get; set; }
		public int UtilizarPesquisaMotorista { get; set; }
		public int UtilizarPesquisaVeiculo { get; set; }
		public DrateVio.Virtual.Types.Enums.Ambiente AmbienteIntegracao { get; set; }
		public long IdContaGerenciadoraRisco { get; set; }
		/// <summary>
		/// This is the Configuracao_LoginWS type, not the separate LoginWS class, and it stays null
		/// until assigned.
		/// </summary>
		public DrateVio.Virtual.Types.SolriRa.Configuracao_LoginWS LoginWS { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco GerenciadoraRisco { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Enums.VersaoLayout VersaoLayout { get; set; }
	}
}
