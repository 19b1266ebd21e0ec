using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retAdicionarVeiculo
	{
		public bool isSucesso { get; set; }
	}
}
