using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class RetornoWSTag
	{
		public bool Erro { get; set; }
		public string MensagemCompleta { get; set; }
	}
}
