using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retAdicionarContratoFrete
	{
		public bool isSucesso { get; set; }
	}
}
