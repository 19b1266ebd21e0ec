using System;

namespace DrateVio.Virtual.Types.Integracao
{
	[Serializable]
	public class CadastroIntegracao
	{
		public string Senha { get; set; }
		public string Usuario { get; set; }
		public int id { get; set; }
		public string token { get; set; }
	}
}
