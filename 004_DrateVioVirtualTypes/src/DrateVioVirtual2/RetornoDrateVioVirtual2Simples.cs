using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	[Serializable]
	public class RetornoDrateVioVirtual2Simples
	{
		public string DescricaoRetorno { get; set; }
		public bool Sucesso { get; set; }
	}
}
