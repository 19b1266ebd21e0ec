using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retAdicionarContratado
	{
		public bool isSucesso { get; set; }
	}
}
