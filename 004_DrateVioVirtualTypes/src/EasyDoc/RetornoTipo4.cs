using System;

namespace DrateVio.Virtual.Types.EasyDoc
{
	[Serializable]
	public class RetornoTipo4
	{
		public DrateVio.Virtual.Types.PEF.PagBem.retContratoFreteResultado Resultado { get; set; }
		public string Status { get; set; }
	}
}
