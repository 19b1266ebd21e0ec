using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_Configuracao
	{
		public string ChaveAcessoopentech { get; set; }
		public string TokenPlataforma { get; set; }
		public DateTime ValidadeTokenPlataforma { get; set; }
		public int id { get; set; }
		public string SenhaGerenciadoraRisco { get; set; }
		public string UsuarioGerenciadoraRisco { get; set; }
		public int idGerenciadoraRisco { get; set; }
	}
}
