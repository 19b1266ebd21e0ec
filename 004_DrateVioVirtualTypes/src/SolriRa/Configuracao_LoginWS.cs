/*
 * Holds the credentials and endpoints for one connection: user, password, domain, several client
 * codes, a token and three URLs, plus the id of its configuration record.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	/// <summary>
	/// The login of a risk manager web service.
	/// </summary>
	[Serializable]
	public class Configuracao_LoginWS
	{
		public string ChaveOpenTech { get; set; }
		public int CodigoCliente { get; set; }
		public int CodigoClienteOpentech { get; set; }
		public int CodigoPasOpentech { get; set; }
		public string Senha { get; set; }
		/// <summary>
		/// Token is an int, so it reads 0 when not set.
		/// </summary>
		public int Token { get; set; }
		public string URL { get; set; }
		public string URLIntegracaoRota { get; set; }
		public string Usuario { get; set; }
		public string Dominio { get; set; }
		public long IdConfigGerenciadoraRisco { get; set; }
		public string URLComplementar { get; set; }
	}
}
