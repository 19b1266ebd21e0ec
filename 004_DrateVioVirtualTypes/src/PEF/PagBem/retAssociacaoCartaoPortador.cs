using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retAssociacaoCartaoPortador
	{
		public bool isSucesso { get; set; }
	}
}
