using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retAdicionarMotorista
	{
		public bool isSucesso { get; set; }
	}
}
