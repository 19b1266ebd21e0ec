using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retConsultarCartaoPagBem
	{
		public bool isSucesso { get; set; }
	}
}
