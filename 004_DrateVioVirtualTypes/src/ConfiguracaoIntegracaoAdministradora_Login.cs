/*
 * Holds the ID, Senha and Usuario that ConfiguracaoIntegracao.Login carries.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class ConfiguracaoIntegracaoAdministradora_Login
	{
		public string ID { get; set; }
		public string Senha { get; set; }
		public string Usuario { get; set; }
	}
}
