using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retConciliacaoFinanceira
	{
		public bool isSucesso { get; set; }
		public int? resultado { get; set; }
	}
}
