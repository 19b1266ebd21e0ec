using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retConsultarContratoFrete
	{
		public bool isSucesso { get; set; }
	}
}
