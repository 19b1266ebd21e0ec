/*
 * Holds the platform settings: user and password, a token with its expiry, homologation and
 * production URLs, an on/off switch, a manager configuration id and the Ambiente enum value to
 * use.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class Configuracao
	{
		public DateTime DataValidadeToken { get; set; }
		public string Senha { get; set; }
		public string Token { get; set; }
		public string UrlHomologacao { get; set; }
		public string UrlProducao { get; set; }
		public string Usuario { get; set; }
		public bool UtilizarPlataforma { get; set; }
		public int IdGerenciadoraConfiguracao { get; set; }
		public DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao { get; set; }
	}
}
