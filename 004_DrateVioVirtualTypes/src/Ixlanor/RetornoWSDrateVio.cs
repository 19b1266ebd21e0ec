using System;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable]
	public class RetornoWSDrateVio
	{
		public int empresa { get; set; }
		public int grupo { get; set; }
		public string mensagem { get; set; }
		public long numerolote { get; set; }
		public bool sucesso { get; set; }
		public string uf { get; set; }
	}
}
