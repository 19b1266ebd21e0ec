using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The provider's answer to a registration: accepted when error is missing or empty.</summary>
	[Serializable]
	public class retEnviarVeiculo
	{
		public List<DrateVio.Virtual.Types.SolriRa.Trafegus.error> error { get; set; }
	}
}
