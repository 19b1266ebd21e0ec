using System;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable]
	public class RetornoFncGeraContaapagarGnre
	{
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
	}
}
