using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>The "return" member of a Monisat reply: the service's message on success.</summary>
	[Serializable]
	public class retRetorno
	{
		public string msg { get; set; }
	}
}
