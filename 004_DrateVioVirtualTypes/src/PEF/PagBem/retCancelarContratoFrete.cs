using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retCancelarContratoFrete
	{
		public bool isSucesso { get; set; }
	}
}
