using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoBuscaSMP
	{
		public bool TransacaoOk { get; set; }
	}
}
