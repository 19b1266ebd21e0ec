/*
 * Holds a client code, user, password and URL; Configuracao uses Configuracao_LoginWS instead.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class LoginWS
	{
		public int CodigoCliente { get; set; }
		public string Senha { get; set; }
		public string URL { get; set; }
		public string Usuario { get; set; }
	}
}
