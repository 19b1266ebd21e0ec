using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's reply to a trip (cadastroSm.php): return carries the trip id, error the rejection.</summary>
	[Serializable]
	public class retCadastroSM
	{
		public retRetornoSM @return { get; set; }
		public retErro error { get; set; }
	}
}
