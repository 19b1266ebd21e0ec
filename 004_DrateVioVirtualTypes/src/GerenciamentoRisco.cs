using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciamentoRisco
	{
		public bool HasRow { get; set; }
		public long Sequencia { get; set; }
		public int SituacaoPreGerenciamentoRisco { get; set; }
	}
}
