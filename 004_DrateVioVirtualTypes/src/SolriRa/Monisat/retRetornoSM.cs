using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>The "return" member of Monisat's trip reply: the trip id the service gave (idSm) and its message.</summary>
	[Serializable]
	public class retRetornoSM
	{
		public string idSm { get; set; }
		public string msg { get; set; }
	}
}
