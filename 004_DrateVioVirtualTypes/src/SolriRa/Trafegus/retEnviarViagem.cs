using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The provider's answer to a trip: the accepted ones (sucesso), or its rejection (error, a list or a single value).</summary>
	[Serializable]
	public class retEnviarViagem
	{
		public List<DrateVio.Virtual.Types.SolriRa.Trafegus.viagemSucesso> sucesso { get; set; }
		public object error { get; set; }
	}
}
