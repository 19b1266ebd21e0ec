using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retEncerrarContratoFrete
	{
		public bool isSucesso { get; set; }
	}
}
