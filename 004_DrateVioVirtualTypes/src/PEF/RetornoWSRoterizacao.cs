using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class RetornoWSRoterizacao
	{
		public bool Erro { get; set; }
		public string MensagemCompleta { get; set; }
	}
}
