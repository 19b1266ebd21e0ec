using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>The "error" member of a Monisat reply: the rejection message and each nonconformity found.</summary>
	[Serializable]
	public class retErro
	{
		public string msg { get; set; }
		public List<string> inconformidade { get; set; }
	}
}
