using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retLiberarViagemContratoFrete
	{
		public bool isSucesso { get; set; }
	}
}
