using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retConsultarContratoFreteCliente
	{
		public bool isSucesso { get; set; }
	}
}
